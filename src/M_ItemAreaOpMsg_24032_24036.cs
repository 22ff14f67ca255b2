/*
 * Five protobuf message types, numbered 24032 to 24036 in their class names, carry an item id, an
 * optional backpack grid position and an error code between client and server. Every type follows
 * one pattern. CalculateSize predicts the byte count, WriteTo emits a one-byte tag and a varint
 * for each nonzero field, and MergeFrom zeroes all fields and then reads tags until the input
 * ends. Each Parser takes its instances from MessagePool, so a parsed object may be a reused one.
 * That is why MergeFrom clears every field before reading.
 */
using ETModel;
using UnityEngine;
using pb = global::Google.Protobuf;

#pragma warning disable // 不显示warning
#region Message
namespace ETHotfix
{
    public class Request_Move_Item_In_Backpack_To_The_Cache_Space_24032 : pb::IMessage
    {
        /// <summary>
        /// The factory fetches an instance from MessagePool instead of constructing one, so
        /// ParseFrom may hand back an object that held an earlier message. MergeFrom's reset keeps
        /// those old values from leaking into the new one.
        /// </summary>
        private static readonly pb::MessageParser<Request_Move_Item_In_Backpack_To_The_Cache_Space_24032> _parser = new pb::MessageParser<Request_Move_Item_In_Backpack_To_The_Cache_Space_24032>(() => (Request_Move_Item_In_Backpack_To_The_Cache_Space_24032)MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Backpack_To_The_Cache_Space_24032)));
        public static pb::MessageParser<Request_Move_Item_In_Backpack_To_The_Cache_Space_24032> Parser { get { return _parser; } }

        /// <summary>
        /// Field 1 on the wire: tag 8 is field number 1 shifted left by 3, OR'd with wire type 0
        /// (varint).
        /// </summary>
        private long movedItemUUID_;
        public long MovedItemUUID
        {
            get { return movedItemUUID_; }
            set { movedItemUUID_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Following proto3 convention, a zero value is not written at all and the reader
            // restores it as 0 through MergeFrom's reset, so an id of 0 and an absent id look the
            // same.
            if (MovedItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(MovedItemUUID);
            }
        }

        /// <summary>
        /// Must match WriteTo byte for byte, because callers size buffers and length prefixes from
        /// it. Each present field costs one tag byte plus its varint: MovedItemUUID = 300 needs 2
        /// varint bytes, giving 3. A negative id always takes 10 varint bytes, giving 11.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (MovedItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(MovedItemUUID);
            }
            return size;
        }

        /// <summary>
        /// Replaces rather than merges: fields are zeroed first, then tags are read until ReadTag
        /// returns 0 at end of input. If a tag occurs twice, the later value overwrites the earlier
        /// one.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            movedItemUUID_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        MovedItemUUID = input.ReadInt64();
                        break;
                    // Unknown tags are skipped, so input carrying extra fields still parses, and
                    // only the known fields are kept.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Returns the item id together with an Error code. Error is field 5 (tag 40 = 5 &lt;&lt; 3 |
    /// 0), not field 2, and any peer must use that number.
    /// </summary>
    public class Response_Move_Item_In_Backpack_To_The_Cache_Space_24033 : pb::IMessage
    {
        private static readonly pb::MessageParser<Response_Move_Item_In_Backpack_To_The_Cache_Space_24033> _parser = new pb::MessageParser<Response_Move_Item_In_Backpack_To_The_Cache_Space_24033>(() => (Response_Move_Item_In_Backpack_To_The_Cache_Space_24033)MessagePool.Instance.Fetch(typeof(Response_Move_Item_In_Backpack_To_The_Cache_Space_24033)));
        public static pb::MessageParser<Response_Move_Item_In_Backpack_To_The_Cache_Space_24033> Parser { get { return _parser; } }

        private long movedItemUUID_;
        public long MovedItemUUID
        {
            get { return movedItemUUID_; }
            set { movedItemUUID_ = value; }
        }

        private int error_;
        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (MovedItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(MovedItemUUID);
            }
            // Error 0 is omitted, so a response with id 0 and no error serializes to zero bytes.
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (MovedItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(MovedItemUUID);
            }
            if (Error != 0)
            {
                // A negative Error is sign-extended to 10 varint bytes, so Error = -1 adds 11
                // bytes here, while Error = 5 adds 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Both fields are cleared so that a pooled instance whose previous Error was nonzero
            // does not report it again when the new payload omits Error.
            movedItemUUID_ = 0;
            error_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        MovedItemUUID = input.ReadInt64();
                        break;
                    case 40:
                        Error = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Adds a target grid position to the item id. PosInBackpackX and PosInBackpackY are fields 2
    /// and 3 (tags 16 and 24), both 64-bit varints.
    /// </summary>
    public class Request_Move_Item_To_Backpack_From_The_Cache_Space_24034 : pb::IMessage
    {
        private static readonly pb::MessageParser<Request_Move_Item_To_Backpack_From_The_Cache_Space_24034> _parser = new pb::MessageParser<Request_Move_Item_To_Backpack_From_The_Cache_Space_24034>(() => (Request_Move_Item_To_Backpack_From_The_Cache_Space_24034)MessagePool.Instance.Fetch(typeof(Request_Move_Item_To_Backpack_From_The_Cache_Space_24034)));
        public static pb::MessageParser<Request_Move_Item_To_Backpack_From_The_Cache_Space_24034> Parser { get { return _parser; } }

        private long movedItemUUID_;
        public long MovedItemUUID
        {
            get { return movedItemUUID_; }
            set { movedItemUUID_ = value; }
        }

        private long posInBackpackX_;
        public long PosInBackpackX
        {
            get { return posInBackpackX_; }
            set { posInBackpackX_ = value; }
        }

        private long posInBackpackY_;
        public long PosInBackpackY
        {
            get { return posInBackpackY_; }
            set { posInBackpackY_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (MovedItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(MovedItemUUID);
            }
            // A coordinate of 0 is omitted like any zero field, so position (0, 5) writes only the
            // id and Y, and the reader gets X back as 0 from the reset.
            if (PosInBackpackX != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(PosInBackpackX);
            }
            if (PosInBackpackY != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(PosInBackpackY);
            }
        }

        /// <summary>
        /// Worked example: id 1, X 2, Y 0 gives (1+1) + (1+1) + 0 = 4 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (MovedItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(MovedItemUUID);
            }
            if (PosInBackpackX != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(PosInBackpackX);
            }
            if (PosInBackpackY != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(PosInBackpackY);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            movedItemUUID_ = 0;
            posInBackpackX_ = 0;
            posInBackpackY_ = 0;
            uint tag;
            // Fields may arrive in any order because each case assigns by tag, and coordinates
            // missing from the input stay 0 from the reset above.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        MovedItemUUID = input.ReadInt64();
                        break;
                    case 16:
                        PosInBackpackX = input.ReadInt64();
                        break;
                    case 24:
                        PosInBackpackY = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same wire layout as the 24033 response: the id at field 1 (tag 8) and Error at field 5 (tag
    /// 40), each omitted when 0.
    /// </summary>
    public class Response_Move_Item_To_Backpack_From_The_Cache_Space_24035 : pb::IMessage
    {
        private static readonly pb::MessageParser<Response_Move_Item_To_Backpack_From_The_Cache_Space_24035> _parser = new pb::MessageParser<Response_Move_Item_To_Backpack_From_The_Cache_Space_24035>(() => (Response_Move_Item_To_Backpack_From_The_Cache_Space_24035)MessagePool.Instance.Fetch(typeof(Response_Move_Item_To_Backpack_From_The_Cache_Space_24035)));
        public static pb::MessageParser<Response_Move_Item_To_Backpack_From_The_Cache_Space_24035> Parser { get { return _parser; } }

        private long movedItemUUID_;
        public long MovedItemUUID
        {
            get { return movedItemUUID_; }
            set { movedItemUUID_ = value; }
        }

        private int error_;
        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (MovedItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(MovedItemUUID);
            }
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (MovedItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(MovedItemUUID);
            }
            if (Error != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            movedItemUUID_ = 0;
            // Clearing Error matters for pooled reuse: a success payload carries no Error bytes,
            // so a stale nonzero value would otherwise survive.
            error_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        MovedItemUUID = input.ReadInt64();
                        break;
                    case 40:
                        Error = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Carries only the item id, with no position, and is encoded exactly like the 24032 request:
    /// field 1, tag 8, varint.
    /// </summary>
    public class Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036 : pb::IMessage
    {
        private static readonly pb::MessageParser<Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036> _parser = new pb::MessageParser<Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036>(() => (Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036)MessagePool.Instance.Fetch(typeof(Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036)));
        public static pb::MessageParser<Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036> Parser { get { return _parser; } }

        private long movedItemUUID_;
        public long MovedItemUUID
        {
            get { return movedItemUUID_; }
            set { movedItemUUID_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (MovedItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(MovedItemUUID);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (MovedItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(MovedItemUUID);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Cleared so that a recycled instance parsed from an empty payload yields id 0 rather
            // than its previous id.
            movedItemUUID_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        MovedItemUUID = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}

#endregion
