/*
 * Carries three lists of 64-bit ids as protobuf fields 1, 2 and 3, exposed as LeavedAllFriend,
 * LeavedAllFriendRequest and LeavedAllFriendInBlacklist. Instances come from MessagePool through
 * the static parser. MergeFrom empties all three lists and refills them from the input. WriteTo
 * and CalculateSize share the same codecs, so the computed size matches the bytes written.
 */
namespace ETHotfix
{
    public class Notify_Friend_Leave_20152: Google.Protobuf.IMessage
    {

        /// <summary>
        /// The lists start empty, and every method dereferences them directly, so the setters must
        /// not be given null.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<long> leavedAllFriend_ = new Google.Protobuf.Collections.RepeatedField<long>();

        private Google.Protobuf.Collections.RepeatedField<long> leavedAllFriendRequest_ = new Google.Protobuf.Collections.RepeatedField<long>();

        private Google.Protobuf.Collections.RepeatedField<long> leavedAllFriendInBlacklist_ = new Google.Protobuf.Collections.RepeatedField<long>();

        public static Google.Protobuf.MessageParser<Notify_Friend_Leave_20152> Parser { get { return _parser; } }

        private static readonly Google.Protobuf.MessageParser<ETHotfix.Notify_Friend_Leave_20152> _parser = new Google.Protobuf.MessageParser<ETHotfix.Notify_Friend_Leave_20152>(() => { return (Notify_Friend_Leave_20152)MessagePool.Instance.Fetch(typeof(Notify_Friend_Leave_20152)); });

        /// <summary>
        /// ForInt64 with tag 10 (field 1, wire type 2) writes the list packed: one tag, one length,
        /// then every id as a varint. For ids 5 and 300 that is 1 tag byte, 1 length byte, then 1 +
        /// 2 value bytes, 5 bytes in all.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<long> _repeated_leavedAllFriend_codec = Google.Protobuf.FieldCodec.ForInt64(10u);

        private static readonly Google.Protobuf.FieldCodec<long> _repeated_leavedAllFriendRequest_codec = Google.Protobuf.FieldCodec.ForInt64(18u);

        private static readonly Google.Protobuf.FieldCodec<long> _repeated_leavedAllFriendInBlacklist_codec = Google.Protobuf.FieldCodec.ForInt64(26u);

        public Google.Protobuf.Collections.RepeatedField<long> LeavedAllFriend { get { return leavedAllFriend_; } set { leavedAllFriend_ = value; } }

        public Google.Protobuf.Collections.RepeatedField<long> LeavedAllFriendRequest { get { return leavedAllFriendRequest_; } set { leavedAllFriendRequest_ = value; } }

        public Google.Protobuf.Collections.RepeatedField<long> LeavedAllFriendInBlacklist { get { return leavedAllFriendInBlacklist_; } set { leavedAllFriendInBlacklist_ = value; } }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // An empty list writes no tag and no length, so nothing at all appears for that field.
            leavedAllFriend_.WriteTo(output, _repeated_leavedAllFriend_codec);
            leavedAllFriendRequest_.WriteTo(output, _repeated_leavedAllFriendRequest_codec);
            leavedAllFriendInBlacklist_.WriteTo(output, _repeated_leavedAllFriendInBlacklist_codec);
        }

        public int CalculateSize()
        {
            return
            0 + leavedAllFriend_.CalculateSize(_repeated_leavedAllFriend_codec) +
            leavedAllFriendRequest_.CalculateSize(_repeated_leavedAllFriendRequest_codec) +
            leavedAllFriendInBlacklist_.CalculateSize(_repeated_leavedAllFriendInBlacklist_codec);
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // A plain Clear is enough here because the elements are long values, not pooled
            // messages. Without it, decoded ids would be appended to whatever the object already
            // held.
            leavedAllFriend_.Clear();
            leavedAllFriendRequest_.Clear();
            leavedAllFriendInBlacklist_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Any other tag, including other field numbers, is skipped without error.
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 8 is field 1 as a single unpacked varint, and tag 10 is the same field
                    // packed. Both go to AddEntriesFrom, which reads whichever form the tag shows,
                    // so either encoding from a sender is accepted.
                    case 8:
                    case 10:
                        {
                            leavedAllFriend_.AddEntriesFrom(input, _repeated_leavedAllFriend_codec);
                            break;
                        }

                    // Field 2 arrives as 16 when unpacked or 18 when packed.
                    case 16:
                    case 18:
                        {
                            leavedAllFriendRequest_.AddEntriesFrom(input, _repeated_leavedAllFriendRequest_codec);
                            break;
                        }

                    // Field 3 arrives as 24 when unpacked or 26 when packed.
                    case 24:
                    case 26:
                        {
                            leavedAllFriendInBlacklist_.AddEntriesFrom(input, _repeated_leavedAllFriendInBlacklist_codec);
                            break;
                        }
                }
            }
        }
    }
}
