/*
 * Defines protobuf messages for team requests and the join-application reply, each implementing
 * Google.Protobuf.IMessage by hand. WriteTo emits a field as a tag byte plus its value only when
 * the value differs from its default. CalculateSize adds up the same bytes, so a caller can size a
 * buffer before WriteTo. MergeFrom resets every field and then reads tags until the stream returns
 * 0, skipping unknown ones. Parser builds instances through MessagePool, so a parsed object may be
 * a reused one, which is why MergeFrom clears fields first.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    /// <summary>
    /// Reply with four fields numbered 1, 2, 3 and 5; field 4 is neither written nor read, so if a
    /// sender includes it MergeFrom skips it.
    /// </summary>
    [System.Serializable]
    public class Response_Apply_To_Join_The_Team_32009 : Google.Protobuf.IMessage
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
                // CheckNotNull throws ArgumentNullException for null, so an absent name is the
                // empty string and PlayerName.Length in WriteTo and CalculateSize never sees null.
                playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private int status_;
        public int Status
        {
            get { return status_; }
            set
            {
                status_ = value;
            }
        }

        private int error_;
        public int Error
        {
            get { return error_; }
            set
            {
                error_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tag 8 is (1 << 3) | 0, field 1 as a varint. A zero UUID is not written, and the
            // reader gets 0 back from the reset in MergeFrom.
            if (PlayerUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(PlayerUUID);
            }
            if (PlayerName.Length != 0)
            {
                // Tag 18 is (2 << 3) | 2, field 2 length-delimited; WriteString writes the UTF-8
                // byte count and then the bytes.
                output.WriteRawTag(18);
                output.WriteString(PlayerName);
            }
            if (Status != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Status);
            }
            if (Error != 0)
            {
                // Tag 40 is (5 << 3) | 0, field 5 as a varint.
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerUUID != 0L)
            {
                // Every field number here is below 16, so each tag fits in one byte, hence the
                // leading 1. Example: PlayerUUID 300 is a two-byte varint, so this adds 3.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
            }
            if (PlayerName.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
            }
            if (Status != 0)
            {
                // A negative Int32 is sign-extended to a ten-byte varint, so Status -1 adds 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
            }
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Reset to defaults first: the instance may come from MessagePool holding earlier
            // values, and fields absent from the stream must read as defaults.
            playerUUID_ = 0L;
            playerName_ = "";
            status_ = 0;
            error_ = 0;
            uint tag;
            // ReadTag returns 0 at the end of the input or of the enclosing length limit, which
            // ends the loop.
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
                    case 24:
                        {
                            Status = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            Error = input.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Unknown tags, including field 4 or a known number arriving with
                            // another wire type, are skipped rather than failing the parse.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Factory used by the parser: instances are taken from MessagePool instead of being
        /// allocated with new.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Apply_To_Join_The_Team_32009> _parser = new Google.Protobuf.MessageParser<Response_Apply_To_Join_The_Team_32009>(() => (Response_Apply_To_Join_The_Team_32009)MessagePool.Instance.Fetch(typeof(Response_Apply_To_Join_The_Team_32009)));
        public static Google.Protobuf.MessageParser<Response_Apply_To_Join_The_Team_32009> Parser { get { return _parser; } }

    }
    /// <summary>
    /// Message with no fields: it serializes to zero bytes, and MergeFrom discards whatever fields
    /// arrive.
    /// </summary>
    [System.Serializable]
    public class Request_Leave_The_Team_32010 : Google.Protobuf.IMessage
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

        /// <summary>
        /// Even this empty message is fetched from MessagePool when parsed.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Leave_The_Team_32010> _parser = new Google.Protobuf.MessageParser<Request_Leave_The_Team_32010>(() => (Request_Leave_The_Team_32010)MessagePool.Instance.Fetch(typeof(Request_Leave_The_Team_32010)));
        public static Google.Protobuf.MessageParser<Request_Leave_The_Team_32010> Parser { get { return _parser; } }

    }
    /// <summary>
    /// Single-field request; PlayerUUID 0 produces an empty body, which the reader turns back into
    /// 0.
    /// </summary>
    [System.Serializable]
    public class Request_Agree_Player_Application_32012 : Google.Protobuf.IMessage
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

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PlayerUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(PlayerUUID);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerUUID != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            playerUUID_ = 0L;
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
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        private static readonly Google.Protobuf.MessageParser<Request_Agree_Player_Application_32012> _parser = new Google.Protobuf.MessageParser<Request_Agree_Player_Application_32012>(() => (Request_Agree_Player_Application_32012)MessagePool.Instance.Fetch(typeof(Request_Agree_Player_Application_32012)));
        public static Google.Protobuf.MessageParser<Request_Agree_Player_Application_32012> Parser { get { return _parser; } }

    }
    /// <summary>
    /// Two fields: the UUID as field 1 and IsAuto as field 2.
    /// </summary>
    [System.Serializable]
    public class Request_Reject_Player_Application_32014 : Google.Protobuf.IMessage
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

        private bool isAuto_;
        public bool IsAuto
        {
            get { return isAuto_; }
            set
            {
                isAuto_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (PlayerUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(PlayerUUID);
            }
            if (IsAuto)
            {
                // Tag 16 is (2 << 3) | 0, field 2 as a varint; false is never written, so the
                // reader falls back to the reset value.
                output.WriteRawTag(16);
                output.WriteBool(IsAuto);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerUUID != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
            }
            if (IsAuto)
            {
                // One tag byte plus one byte for the bool, which is always 1 when written.
                size += 1 + 1;
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            playerUUID_ = 0L;
            // Both fields are reset, so a pooled object that had IsAuto true reads as false when
            // field 2 is absent.
            isAuto_ = false;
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
                    case 16:
                        {
                            IsAuto = input.ReadBool();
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

        private static readonly Google.Protobuf.MessageParser<Request_Reject_Player_Application_32014> _parser = new Google.Protobuf.MessageParser<Request_Reject_Player_Application_32014>(() => (Request_Reject_Player_Application_32014)MessagePool.Instance.Fetch(typeof(Request_Reject_Player_Application_32014)));
        public static Google.Protobuf.MessageParser<Request_Reject_Player_Application_32014> Parser { get { return _parser; } }

    }
}
