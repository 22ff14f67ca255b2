/*
 * Defines protobuf notification and broadcast messages about team membership, each implementing
 * Google.Protobuf.IMessage by hand with the same WriteTo, CalculateSize and MergeFrom pattern.
 * Defaults are not written, sizes count a one-byte tag plus the encoded value, and MergeFrom
 * resets state before reading tags until ReadTag returns 0. Messages holding nested
 * Struct_Player_In_Team_Status or Struct_Player_Entity_Property objects hand the old ones to
 * MessagePool.Recycle before reading. Repeated fields go through static FieldCodec instances whose
 * tag sets the wire form. Each Parser creates instances through MessagePool.Instance.Fetch, so a
 * parsed message may be a reused object.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    /// <summary>
    /// Carries a player UUID as field 1 and a name as field 2; each is left out of the output when
    /// it holds its default.
    /// </summary>
    [System.Serializable]
    public class Notify_Other_Player_Invite_To_Join_The_Team_32100 : Google.Protobuf.IMessage
    {
        private long playerUUID_;
        public long PlayerUUID
        {
            get { return playerUUID_; }
            set
            {
                playerUUID_ = value;
            }
        }

        private string playerName_ = "";
        public string PlayerName
        {
            get { return playerName_; }
            set
            {
                // CheckNotNull rejects null with ArgumentNullException, so the empty-string
                // default is the only no-name value and PlayerName.Length never meets null.
                playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tag 8 is (1 << 3) | 0, field 1 as a varint; negative UUIDs encode as ten-byte
            // varints.
            if (PlayerUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(PlayerUUID);
            }
            if (PlayerName.Length != 0)
            {
                // Tag 18 is (2 << 3) | 2, field 2 as length-prefixed UTF-8.
                output.WriteRawTag(18);
                output.WriteString(PlayerName);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerUUID != 0L)
            {
                // One byte for the tag plus the varint: PlayerUUID 1 adds 2, and PlayerUUID -1
                // adds 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
            }
            if (PlayerName.Length != 0)
            {
                // ComputeStringSize counts the length prefix and the UTF-8 bytes, so the name
                // "abc" adds 1 + 1 + 3 = 5.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Reset first, because the parser may return a pooled instance that still holds an
            // earlier UUID or name.
            playerUUID_ = 0L;
            playerName_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            PlayerUUID = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            PlayerName = input.ReadString();
                            break;
                        }
                    default:
                        {
                            // Unknown or mismatched tags are skipped, so extra fields from the
                            // sender do not fail the parse.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Parsed instances come from MessagePool.Fetch rather than from new.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Invite_To_Join_The_Team_32100> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Invite_To_Join_The_Team_32100>(() => (Notify_Other_Player_Invite_To_Join_The_Team_32100)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Invite_To_Join_The_Team_32100)));
        public static Google.Protobuf.MessageParser<Notify_Other_Player_Invite_To_Join_The_Team_32100> Parser { get { return _parser; } }

    }

    /// <summary>
    /// Same layout as the invite notification: UUID as field 1 and name as field 2, with identical
    /// tags, sizes and reset behaviour.
    /// </summary>
    [System.Serializable]
    public class Notify_Other_Player_Apply_To_Join_The_Team_32101 : Google.Protobuf.IMessage
    {
        private long playerUUID_;
        public long PlayerUUID
        {
            get { return playerUUID_; }
            set
            {
                playerUUID_ = value;
            }
        }

        private string playerName_ = "";
        public string PlayerName
        {
            get { return playerName_; }
            set
            {
                playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PlayerUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(PlayerUUID);
            }
            if (PlayerName.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(PlayerName);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerUUID != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
            }
            if (PlayerName.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            playerUUID_ = 0L;
            // Same reset as the invite message, for the same pooled-instance reason.
            playerName_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            PlayerUUID = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            PlayerName = input.ReadString();
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Apply_To_Join_The_Team_32101> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Apply_To_Join_The_Team_32101>(() => (Notify_Other_Player_Apply_To_Join_The_Team_32101)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Apply_To_Join_The_Team_32101)));
        public static Google.Protobuf.MessageParser<Notify_Other_Player_Apply_To_Join_The_Team_32101> Parser { get { return _parser; } }

    }

    /// <summary>
    /// Holds a chat room id as field 1, a SelfStatus embedded message as field 2 and a repeated
    /// Struct_Player_In_Team_Status list as field 3.
    /// </summary>
    [System.Serializable]
    public class Notify_Self_Enter_Team_32102 : Google.Protobuf.IMessage
    {
        private long chatRoomID_;
        public long ChatRoomID
        {
            get { return chatRoomID_; }
            set
            {
                chatRoomID_ = value;
            }
        }

        private Google.Protobuf.Collections.RepeatedField<Struct_Player_In_Team_Status> otherPlayerStatus_ = new Google.Protobuf.Collections.RepeatedField<Struct_Player_In_Team_Status>();
        public Google.Protobuf.Collections.RepeatedField<Struct_Player_In_Team_Status> OtherPlayerStatus
        {
            get { return otherPlayerStatus_; }
            // The setter swaps the whole list object; MergeFrom recycles only the elements of
            // whichever list it holds when it runs.
            set
            {
                otherPlayerStatus_ = value;
            }
        }

        /// <summary>
        /// Null means field 2 is absent; WriteTo and CalculateSize test the backing field for this.
        /// </summary>
        private Struct_Player_In_Team_Status selfStatus_;
        public Struct_Player_In_Team_Status SelfStatus
        {
            get { return selfStatus_; }
            set
            {
                selfStatus_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ChatRoomID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(ChatRoomID);
            }
            // Tag 18 is field 2, length-delimited; WriteMessage writes the nested size and then
            // the nested bytes. A non-null status whose fields are all default still costs two
            // bytes: the tag and a zero length.
            if (selfStatus_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(SelfStatus);
            }
            // RepeatedField.WriteTo emits each element with codec tag 26, which is (3 << 3) | 2;
            // an empty list writes nothing.
            otherPlayerStatus_.WriteTo(output, _repeated_otherPlayerStatus_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            if (ChatRoomID != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ChatRoomID);
            }
            if (selfStatus_ != null)
            {
                // ComputeMessageSize includes the nested length prefix, so a 10-byte nested status
                // adds 1 + 1 + 10 = 12.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SelfStatus);
            }
            // The codec's tag is counted once per element, matching what WriteTo emits.
            size += otherPlayerStatus_.CalculateSize(_repeated_otherPlayerStatus_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            chatRoomID_ = 0L;
            // A nested object from an earlier parse goes back to the pool before the reference is
            // dropped, so the pool can hand it out again.
            if (selfStatus_ != null)
            {
                MessagePool.Instance.Recycle(selfStatus_);
            }
            selfStatus_ = null;
            // Every element of the old list is recycled before Clear, for the same reason.
            for (int i = 0; i < otherPlayerStatus_.Count; i++)
            {
                MessagePool.Instance.Recycle(otherPlayerStatus_[i]);
            }
            otherPlayerStatus_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            ChatRoomID = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            // If field 2 appears more than once, later occurrences are read into
                            // the same object rather than a new one.
                            if (selfStatus_ == null)
                            {
                                selfStatus_ = new Struct_Player_In_Team_Status();
                            }
                            input.ReadMessage(selfStatus_);
                            break;
                        }
                    case 26:
                        {
                            // AddEntriesFrom reads one element per tag-26 occurrence with
                            // Struct_Player_In_Team_Status.Parser and appends it, so occurrences
                            // accumulate in stream order.
                            otherPlayerStatus_.AddEntriesFrom(input, _repeated_otherPlayerStatus_codec);
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Notify_Self_Enter_Team_32102> _parser = new Google.Protobuf.MessageParser<Notify_Self_Enter_Team_32102>(() => (Notify_Self_Enter_Team_32102)MessagePool.Instance.Fetch(typeof(Notify_Self_Enter_Team_32102)));
        /// <summary>
        /// Tag 26 ties the list to field 3; it has to agree with case 26 in MergeFrom or the list
        /// is skipped on read.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<Struct_Player_In_Team_Status> _repeated_otherPlayerStatus_codec = Google.Protobuf.FieldCodec.ForMessage(26, Struct_Player_In_Team_Status.Parser);

        public static Google.Protobuf.MessageParser<Notify_Self_Enter_Team_32102> Parser { get { return _parser; } }

    }
    /// <summary>
    /// Has no fields: WriteTo writes nothing, CalculateSize is 0, and MergeFrom skips every
    /// incoming field.
    /// </summary>
    [System.Serializable]
    public class Notify_Self_Leave_Team_32103 : Google.Protobuf.IMessage
    {

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                input.SkipLastField();
            }
        }

        private static readonly Google.Protobuf.MessageParser<Notify_Self_Leave_Team_32103> _parser = new Google.Protobuf.MessageParser<Notify_Self_Leave_Team_32103>(() => (Notify_Self_Leave_Team_32103)MessagePool.Instance.Fetch(typeof(Notify_Self_Leave_Team_32103)));

        public static Google.Protobuf.MessageParser<Notify_Self_Leave_Team_32103> Parser { get { return _parser; } }
    }

    /// <summary>
    /// A single repeated Struct_Player_In_Team_Status list as field 1, with tag 10 being (1
    /// &lt;&lt; 3) | 2.
    /// </summary>
    [System.Serializable]
    public class Notify_Other_Player_Enter_Team_32104 : Google.Protobuf.IMessage
    {
        private Google.Protobuf.Collections.RepeatedField<Struct_Player_In_Team_Status> enteredPlayerStatus_ = new Google.Protobuf.Collections.RepeatedField<Struct_Player_In_Team_Status>();
        public Google.Protobuf.Collections.RepeatedField<Struct_Player_In_Team_Status> EnteredPlayerStatus
        {
            get { return enteredPlayerStatus_; }
            set
            {
                enteredPlayerStatus_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            enteredPlayerStatus_.WriteTo(output, _repeated_enteredPlayerStatus_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += enteredPlayerStatus_.CalculateSize(_repeated_enteredPlayerStatus_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Old elements go back to MessagePool before Clear, so a reused message does not drop
            // them when the list is refilled.
            for (int i = 0; i < enteredPlayerStatus_.Count; i++)
            {
                MessagePool.Instance.Recycle(enteredPlayerStatus_[i]);
            }
            enteredPlayerStatus_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        {
                            enteredPlayerStatus_.AddEntriesFrom(input, _repeated_enteredPlayerStatus_codec);
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Enter_Team_32104> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Enter_Team_32104>(() => (Notify_Other_Player_Enter_Team_32104)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Enter_Team_32104)));
        /// <summary>
        /// Each element is written as its own tag 10, a length and the nested bytes.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<Struct_Player_In_Team_Status> _repeated_enteredPlayerStatus_codec = Google.Protobuf.FieldCodec.ForMessage(10, Struct_Player_In_Team_Status.Parser);

        public static Google.Protobuf.MessageParser<Notify_Other_Player_Enter_Team_32104> Parser { get { return _parser; } }

    }

    /// <summary>
    /// Repeated int64 player UUIDs as field 1.
    /// </summary>
    [System.Serializable]
    public class Notify_Other_Player_Leave_Team_32105 : Google.Protobuf.IMessage
    {
        private Google.Protobuf.Collections.RepeatedField<long> leavedPlayerUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();
        public Google.Protobuf.Collections.RepeatedField<long> LeavedPlayerUUID
        {
            get { return leavedPlayerUUID_; }
            set
            {
                leavedPlayerUUID_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // With codec tag 10, RepeatedField writes the UUIDs packed: one tag, one length, then
            // the varints back to back. Example: UUIDs 1 and 2 give the bytes 10, 2, 1, 2.
            leavedPlayerUUID_.WriteTo(output, _repeated_leavedPlayerUUID_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            // Counts the same packed form, so the two-UUID example is 4 bytes; an empty list
            // counts 0 and writes nothing.
            size += leavedPlayerUUID_.CalculateSize(_repeated_leavedPlayerUUID_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Only longs are held, so clearing is enough and nothing goes back to MessagePool.
            leavedPlayerUUID_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Tag 8 is the unpacked form, one varint per tag, and 10 is the packed form;
                    // AddEntriesFrom accepts both, so either encoding from the sender parses.
                    case 8:
                    case 10:
                        {
                            leavedPlayerUUID_.AddEntriesFrom(input, _repeated_leavedPlayerUUID_codec);
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Leave_Team_32105> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Leave_Team_32105>(() => (Notify_Other_Player_Leave_Team_32105)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Leave_Team_32105)));
        private static readonly Google.Protobuf.FieldCodec<long> _repeated_leavedPlayerUUID_codec = Google.Protobuf.FieldCodec.ForInt64(10);

        public static Google.Protobuf.MessageParser<Notify_Other_Player_Leave_Team_32105> Parser { get { return _parser; } }

    }
    /// <summary>
    /// UUID of the changed player as field 1 and a Struct_Player_Entity_Property as embedded field
    /// 2.
    /// </summary>
    [System.Serializable]
    public class Notify_Attribute_Changes_Of_Entity_In_The_Team_32106 : Google.Protobuf.IMessage
    {
        private long changedPlayerUUID_;
        public long ChangedPlayerUUID
        {
            get { return changedPlayerUUID_; }
            set
            {
                changedPlayerUUID_ = value;
            }
        }

        private Struct_Player_Entity_Property changedPlayerStatus_;
        public Struct_Player_Entity_Property ChangedPlayerStatus
        {
            get { return changedPlayerStatus_; }
            set
            {
                changedPlayerStatus_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ChangedPlayerUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(ChangedPlayerUUID);
            }
            // Written whenever the reference is non-null, even if every nested field holds its
            // default.
            if (changedPlayerStatus_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(ChangedPlayerStatus);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (ChangedPlayerUUID != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ChangedPlayerUUID);
            }
            if (changedPlayerStatus_ != null)
            {
                // One tag byte, plus the length prefix and nested size that ComputeMessageSize
                // returns.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ChangedPlayerStatus);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            changedPlayerUUID_ = 0L;
            // The pooled nested object is returned before the reset, so a reused outer message
            // does not carry it into the new parse.
            if (changedPlayerStatus_ != null)
            {
                MessagePool.Instance.Recycle(changedPlayerStatus_);
            }
            changedPlayerStatus_ = null;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            ChangedPlayerUUID = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            // Created only on the first occurrence; later field-2 entries are read
                            // into the same object.
                            if (changedPlayerStatus_ == null)
                            {
                                changedPlayerStatus_ = new Struct_Player_Entity_Property();
                            }
                            input.ReadMessage(changedPlayerStatus_);
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Notify_Attribute_Changes_Of_Entity_In_The_Team_32106> _parser = new Google.Protobuf.MessageParser<Notify_Attribute_Changes_Of_Entity_In_The_Team_32106>(() => (Notify_Attribute_Changes_Of_Entity_In_The_Team_32106)MessagePool.Instance.Fetch(typeof(Notify_Attribute_Changes_Of_Entity_In_The_Team_32106)));

        public static Google.Protobuf.MessageParser<Notify_Attribute_Changes_Of_Entity_In_The_Team_32106> Parser { get { return _parser; } }

    }

    /// <summary>
    /// Repeated int64 UUIDs as field 1, written packed with tag 10 and read in packed or unpacked
    /// form.
    /// </summary>
    [System.Serializable]
    public class Brocast_Other_Player_Enter_Team_32150 : Google.Protobuf.IMessage
    {
        private Google.Protobuf.Collections.RepeatedField<long> enteredPlayersUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();
        public Google.Protobuf.Collections.RepeatedField<long> EnteredPlayersUUID
        {
            get { return enteredPlayersUUID_; }
            set
            {
                enteredPlayersUUID_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            enteredPlayersUUID_.WriteTo(output, _repeated_enteredPlayersUUID_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += enteredPlayersUUID_.CalculateSize(_repeated_enteredPlayersUUID_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Clear drops the earlier UUIDs; otherwise a pooled instance would append to its
            // previous list.
            enteredPlayersUUID_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // As in the leave notification, 8 is unpacked and 10 is packed for field 1.
                    case 8:
                    case 10:
                        {
                            enteredPlayersUUID_.AddEntriesFrom(input, _repeated_enteredPlayersUUID_codec);
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Brocast_Other_Player_Enter_Team_32150> _parser = new Google.Protobuf.MessageParser<Brocast_Other_Player_Enter_Team_32150>(() => (Brocast_Other_Player_Enter_Team_32150)MessagePool.Instance.Fetch(typeof(Brocast_Other_Player_Enter_Team_32150)));
        private static readonly Google.Protobuf.FieldCodec<long> _repeated_enteredPlayersUUID_codec = Google.Protobuf.FieldCodec.ForInt64(10);

        public static Google.Protobuf.MessageParser<Brocast_Other_Player_Enter_Team_32150> Parser { get { return _parser; } }

    }
    /// <summary>
    /// Unlike the other UUID lists here, this one uses field 2: packed tag 18 is (2 &lt;&lt; 3) |
    /// 2, and unpacked tag 16 is (2 &lt;&lt; 3) | 0.
    /// </summary>
    [System.Serializable]
    public class Brocast_Other_Player_Leave_Team_32151 : Google.Protobuf.IMessage
    {
        private Google.Protobuf.Collections.RepeatedField<long> leavedPlayersUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();
        public Google.Protobuf.Collections.RepeatedField<long> LeavedPlayersUUID
        {
            get { return leavedPlayersUUID_; }
            set
            {
                leavedPlayersUUID_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            leavedPlayersUUID_.WriteTo(output, _repeated_leavedPlayersUUID_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += leavedPlayersUUID_.CalculateSize(_repeated_leavedPlayersUUID_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            leavedPlayersUUID_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // 16 and 18 are the unpacked and packed forms of field 2; tags 8 or 10 from a
                    // sender that used field 1 fall to SkipLastField and leave the list empty.
                    case 16:
                    case 18:
                        {
                            leavedPlayersUUID_.AddEntriesFrom(input, _repeated_leavedPlayersUUID_codec);
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Brocast_Other_Player_Leave_Team_32151> _parser = new Google.Protobuf.MessageParser<Brocast_Other_Player_Leave_Team_32151>(() => (Brocast_Other_Player_Leave_Team_32151)MessagePool.Instance.Fetch(typeof(Brocast_Other_Player_Leave_Team_32151)));
        /// <summary>
        /// Codec tag 18 has to agree with the cases in MergeFrom; changing one without the other
        /// stops the list from being read.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<long> _repeated_leavedPlayersUUID_codec = Google.Protobuf.FieldCodec.ForInt64(18);

        public static Google.Protobuf.MessageParser<Brocast_Other_Player_Leave_Team_32151> Parser { get { return _parser; } }

    }
}
