/*
 * Defines the wire messages for a trade between two players, each one a hand-written
 * Google.Protobuf IMessage that encodes and decodes its own fields in proto3 style. Every type
 * follows the same path. CalculateSize predicts the byte count, and WriteTo emits tag-value pairs
 * in ascending field order, skipping any field still at its default. MergeFrom resets every field,
 * then reads tags until the input runs out. Each static parser takes its instances from the shared
 * MessagePool, so a parsed object may be a reused one; that is why each MergeFrom clears state
 * before reading. Responses carry an error code and text at fields 5 and 6.
 */
namespace ETHotfix
{
    ///<summary>
    /// 重置交易金币
    ///</summary>
    public partial class Request_Trade_Reset_Gold_Coin_24205 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Request_Trade_Reset_Gold_Coin_24205> Parser { get { return _parser; } }

        /// <summary>
        /// The parser does not construct with new. Its factory fetches an instance from
        /// MessagePool.Instance, so the object handed to MergeFrom may still hold another message's
        /// values. Decoding is only correct because MergeFrom clears every field before reading,
        /// which each type below does.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Trade_Reset_Gold_Coin_24205> _parser = new Google.Protobuf.MessageParser<Request_Trade_Reset_Gold_Coin_24205>(() => (Request_Trade_Reset_Gold_Coin_24205)MessagePool.Instance.Fetch(typeof(Request_Trade_Reset_Gold_Coin_24205)));

        /// <summary>AddedValue </summary>
        private int gold_;
        /// <summary>
        /// Plain int32 with no range check. Zero is the proto3 default and is never written, so a
        /// receiver cannot tell an explicit zero from an absent field.
        /// </summary>
        public int Gold { get { return gold_; } set { gold_ = value; } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Skipping the default leaves the encoding empty when Gold is 0. This condition must
            // match the one in CalculateSize, or the predicted size and the bytes actually written
            // would differ.
            if (Gold != 0)
            {
                // Tag 8 is field number 1 with wire type 0 (varint), computed as (1 << 3) | 0.
                output.WriteRawTag(8);
                // Int32 values are varint encoded. A negative Gold is sign-extended to 64 bits, so
                // it always takes ten bytes.
                output.WriteInt32(Gold);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Gold != 0)
            {
                // Adds one byte for the tag, since field numbers below 16 fit in a single tag
                // byte, plus the varint length of the value. For example, Gold = 300 needs two
                // varint bytes, so the size is 1 + 2 = 3. Gold = 5 gives 1 + 1 = 2, and Gold = -1
                // gives 1 + 10 = 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Gold);
            }

            // Returns 0 when Gold is zero, which means the message body on the wire is empty.
            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resetting first makes MergeFrom replace the contents rather than merge into them.
            // Without it, a pooled instance would keep a stale Gold whenever the input omits field
            // 1.
            gold_ = 0;
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop. An empty input therefore leaves Gold at 0.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // Unknown tags are skipped rather than rejected, and so is field 1 when it
                        // arrives with a wire type other than varint. Extra fields from a sender
                        // therefore do not stop decoding.
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        // If tag 8 appears more than once, each read overwrites the last, so the
                        // final value in the input wins.
                        Gold = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 交易重置金币
    ///</summary>
    public partial class Response_Trade_Reset_Gold_Coin_24206 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Response_Trade_Reset_Gold_Coin_24206> Parser { get { return _parser; } }

        /// <summary>
        /// Uses the same pooled factory as the other parsers, so it depends on the field resets at
        /// the top of this type's MergeFrom.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Trade_Reset_Gold_Coin_24206> _parser = new Google.Protobuf.MessageParser<Response_Trade_Reset_Gold_Coin_24206>(() => (Response_Trade_Reset_Gold_Coin_24206)MessagePool.Instance.Fetch(typeof(Response_Trade_Reset_Gold_Coin_24206)));

        /// <summary>AddedValue </summary>
        private int gold_;
        /// <summary>
        /// Field 1, encoded exactly as in the reset request; a zero Gold is not sent.
        /// </summary>
        public int Gold { get { return gold_; } set { gold_ = value; } }

        /// <summary>AddedValue </summary>
        private int error_;
        /// <summary>
        /// Error travels as field 5. Zero is omitted on the wire, so a receiver treats a missing
        /// field and an error code of 0 the same way.
        /// </summary>
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>AddedValue </summary>
        private string message_ = "";
        /// <summary>
        /// The setter rejects null through CheckNotNull, which throws ArgumentNullException. The
        /// empty string is therefore the only "no text" state, and the Message.Length checks below
        /// never see null.
        /// </summary>
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Fields are written in ascending field number (1, 5, 6). The reader accepts any
            // order, but CalculateSize walks the same sequence.
            if (Gold != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Gold);
            }
            if (Error != 0)
            {
                // Tag 40 is field 5 as a varint, computed as (5 << 3) | 0. Field numbers 2 to 4
                // are not used by this type.
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                // Tag 50 is field 6 with wire type 2, computed as (6 << 3) | 2. Type 2 is the
                // length-delimited wire type used for strings.
                output.WriteRawTag(50);
                // WriteString emits the UTF-8 byte length as a varint, followed by the bytes
                // themselves.
                output.WriteString(Message);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Gold != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Gold);
            }
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes, not the
                // character count. For example, Message = "ok" costs 1 tag byte + 1 length byte +
                // 2 data bytes = 4.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            // With all three fields set, for example Gold = 300, Error = 1 and Message = "ok", the
            // total is 3 + 2 + 4 = 9 bytes.
            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            gold_ = 0;
            error_ = 0;
            // The string is reset to "" rather than null, which keeps the setter's not-null rule
            // true on the path that bypasses the setter.
            message_ = "";
            uint tag;
            // Fields may arrive in any order, because the switch dispatches on the tag value and
            // not on position.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        Gold = input.ReadInt32();
                        break;
                    }
                    case 40:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        // Assigns through the property setter, so the not-null check runs on the
                        // decoded string as well.
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 通知其他重置金币成功
    ///</summary>
    public partial class Notify_Other_Player_Reset_Gold_Coin_24207 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Notify_Other_Player_Reset_Gold_Coin_24207> Parser { get { return _parser; } }

        /// <summary>
        /// Same pooled-factory parser as the other message types.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Reset_Gold_Coin_24207> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Reset_Gold_Coin_24207>(() => (Notify_Other_Player_Reset_Gold_Coin_24207)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Reset_Gold_Coin_24207)));

        /// <summary>AddedValue </summary>
        private int gold_;
        public int Gold { get { return gold_; } set { gold_ = value; } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Same single-field encoding as the reset request: a zero Gold produces no bytes at
            // all.
            if (Gold != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Gold);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Gold != 0)
            {
                // Same formula as elsewhere: one tag byte plus the varint length of Gold.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Gold);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Cleared first so that a recycled instance does not report the Gold of an earlier
            // notification.
            gold_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // Unrecognized tags are skipped, and the loop continues to the end of the
                        // input.
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        Gold = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求添加交易物品
    ///</summary>
    public partial class Request_Add_Trade_Item_24208 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Request_Add_Trade_Item_24208> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser; reused instances are cleared by MergeFrom.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Add_Trade_Item_24208> _parser = new Google.Protobuf.MessageParser<Request_Add_Trade_Item_24208>(() => (Request_Add_Trade_Item_24208)MessagePool.Instance.Fetch(typeof(Request_Add_Trade_Item_24208)));

        /// <summary>AddedValue </summary>
        private long addedItemUuid_;
        /// <summary>
        /// A 64-bit id at field 1. 0L is the default and is not sent, so an id of zero cannot be
        /// told apart from a missing one.
        /// </summary>
        public long AddedItemUuid { get { return addedItemUuid_; } set { addedItemUuid_ = value; } }

        /// <summary>AddedValue </summary>
        private int posX_;
        /// <summary>
        /// PosX and PosY are int32 fields 2 and 3, and zero is omitted for both. A position of (0,
        /// 0) therefore contributes no bytes.
        /// </summary>
        public int PosX { get { return posX_; } set { posX_ = value; } }

        /// <summary>AddedValue </summary>
        private int posY_;
        public int PosY { get { return posY_; } set { posY_ = value; } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Each field below is guarded by its own default check, and CalculateSize mirrors
            // these conditions one for one.
            if (AddedItemUuid != 0L)
            {
                // Tag 8 marks field 1 as a varint, but the value goes through WriteInt64, so the
                // id can take up to ten bytes.
                output.WriteRawTag(8);
                output.WriteInt64(AddedItemUuid);
            }
            if (PosX != 0)
            {
                // Tag 16 is field 2 as a varint, computed as (2 << 3) | 0.
                output.WriteRawTag(16);
                output.WriteInt32(PosX);
            }
            if (PosY != 0)
            {
                // Tag 24 is field 3 as a varint, computed as (3 << 3) | 0.
                output.WriteRawTag(24);
                output.WriteInt32(PosY);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (AddedItemUuid != 0L)
            {
                // For example, AddedItemUuid = 1000 needs two varint bytes, because it is at least
                // 128 and below 16384, so this adds 3. Any negative id adds 1 + 10 = 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AddedItemUuid);
            }
            if (PosX != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosX);
            }
            if (PosY != 0)
            {
                // For the whole message, AddedItemUuid = 1000, PosX = 2 and PosY = 0 give 3 + 2 +
                // 0 = 5 bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosY);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // All three fields are reset. An input that carries only PosX therefore decodes with
            // AddedItemUuid and PosY at 0.
            addedItemUuid_ = 0L;
            posX_ = 0;
            posY_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Field 1 read as int64, matching the WriteInt64 in WriteTo.
                    case 8:
                    {
                        AddedItemUuid = input.ReadInt64();
                        break;
                    }
                    case 16:
                    {
                        PosX = input.ReadInt32();
                        break;
                    }
                    case 24:
                    {
                        PosY = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 添加交易物品回应
    ///</summary>
    public partial class Response_Add_Trade_Item_24209 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Response_Add_Trade_Item_24209> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser, cleared by MergeFrom before use.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Add_Trade_Item_24209> _parser = new Google.Protobuf.MessageParser<Response_Add_Trade_Item_24209>(() => (Response_Add_Trade_Item_24209)MessagePool.Instance.Fetch(typeof(Response_Add_Trade_Item_24209)));

        /// <summary>AddedValue </summary>
        private long addedItemUuid_;
        /// <summary>
        /// The response repeats the request's three fields at the same numbers, then adds Error and
        /// Message at fields 5 and 6.
        /// </summary>
        public long AddedItemUuid { get { return addedItemUuid_; } set { addedItemUuid_ = value; } }

        /// <summary>AddedValue </summary>
        private int posX_;
        public int PosX { get { return posX_; } set { posX_ = value; } }

        /// <summary>AddedValue </summary>
        private int posY_;
        public int PosY { get { return posY_; } set { posY_ = value; } }

        /// <summary>AddedValue </summary>
        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>AddedValue </summary>
        private string message_ = "";
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Written in the order 1, 2, 3, 5, 6, and each one is skipped independently when it
            // holds its default.
            if (AddedItemUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(AddedItemUuid);
            }
            if (PosX != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PosX);
            }
            if (PosY != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PosY);
            }
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(50);
                // The string is length-prefixed in the same way as in the other responses.
                output.WriteString(Message);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (AddedItemUuid != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AddedItemUuid);
            }
            if (PosX != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosX);
            }
            if (PosY != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosY);
            }
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            // Each field contributes on its own. A response where only Error = 3 is set is 1 + 1 =
            // 2 bytes.
            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // All five fields are cleared, including Message to "", so nothing survives from a
            // pooled instance.
            addedItemUuid_ = 0L;
            posX_ = 0;
            posY_ = 0;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        AddedItemUuid = input.ReadInt64();
                        break;
                    }
                    case 16:
                    {
                        PosX = input.ReadInt32();
                        break;
                    }
                    case 24:
                    {
                        PosY = input.ReadInt32();
                        break;
                    }
                    // Error shares tag 40 with every response type in this namespace.
                    case 40:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求移除交易物品
    ///</summary>
    public partial class Request_Remove_Trade_Item_24210 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Request_Remove_Trade_Item_24210> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser; MergeFrom clears the single field.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Remove_Trade_Item_24210> _parser = new Google.Protobuf.MessageParser<Request_Remove_Trade_Item_24210>(() => (Request_Remove_Trade_Item_24210)MessagePool.Instance.Fetch(typeof(Request_Remove_Trade_Item_24210)));

        /// <summary>AddedValue </summary>
        private long removedItemUuid_;
        /// <summary>
        /// Field 1 as an int64; zero is never sent.
        /// </summary>
        public long RemovedItemUuid { get { return removedItemUuid_; } set { removedItemUuid_ = value; } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RemovedItemUuid != 0L)
            {
                output.WriteRawTag(8);
                // Negative ids take ten varint bytes, the same as in the add request.
                output.WriteInt64(RemovedItemUuid);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RemovedItemUuid != 0L)
            {
                // For example, RemovedItemUuid = 1 adds 1 + 1 = 2 bytes. An id of 0 leaves the
                // message empty, which looks the same on the wire as a request with no id.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RemovedItemUuid);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Reset so that a reused instance does not carry an earlier id.
            removedItemUuid_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        RemovedItemUuid = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 移除交易物品回应
    ///</summary>
    public partial class Response_Remove_Trade_Item_24211 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Response_Remove_Trade_Item_24211> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Remove_Trade_Item_24211> _parser = new Google.Protobuf.MessageParser<Response_Remove_Trade_Item_24211>(() => (Response_Remove_Trade_Item_24211)MessagePool.Instance.Fetch(typeof(Response_Remove_Trade_Item_24211)));

        /// <summary>AddedValue </summary>
        private long removedItemUuid_;
        /// <summary>
        /// Echoes the id at field 1, the same field number the request uses.
        /// </summary>
        public long RemovedItemUuid { get { return removedItemUuid_; } set { removedItemUuid_ = value; } }

        /// <summary>AddedValue </summary>
        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>AddedValue </summary>
        private string message_ = "";
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RemovedItemUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RemovedItemUuid);
            }
            // Error and Message keep numbers 5 and 6 here as well, so the tag constants 40 and 50
            // recur unchanged.
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Message);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RemovedItemUuid != 0L)
            {
                // One tag byte plus up to ten varint bytes for the 64-bit id.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RemovedItemUuid);
            }
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Clears all three fields before the read loop.
            removedItemUuid_ = 0L;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        RemovedItemUuid = input.ReadInt64();
                        break;
                    }
                    case 40:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 其他玩家添加交易物品
    ///</summary>
    public partial class Notify_Other_Player_Add_Trade_Item_24212 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Notify_Other_Player_Add_Trade_Item_24212> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser; its MergeFrom also returns a previously held nested item to the
        /// pool.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Add_Trade_Item_24212> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Add_Trade_Item_24212>(() => (Notify_Other_Player_Add_Trade_Item_24212)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Add_Trade_Item_24212)));

        /// <summary>AddedValue </summary>
        private Struct_ItemInBackpack_Status addedItem_;
        /// <summary>
        /// An embedded message where null means absent. Presence is tracked by the reference rather
        /// than by a default value, so an item whose own fields are all default is still sent.
        /// </summary>
        public Struct_ItemInBackpack_Status AddedItem { get { return addedItem_; } set { addedItem_ = value; } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // The check is on null, not on emptiness. A non-null AddedItem whose size is 0 still
            // emits a tag byte and a zero length byte.
            if (addedItem_ != null)
            {
                // Tag 10 is field 1 with wire type 2, computed as (1 << 3) | 2. Type 2 is the
                // length-delimited wire type used for embedded messages.
                output.WriteRawTag(10);
                // WriteMessage writes the nested message's size as a varint, then its body. The
                // nested type's CalculateSize must therefore agree with its own WriteTo.
                output.WriteMessage(AddedItem);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (addedItem_ != null)
            {
                // ComputeMessageSize includes the length prefix. A 20-byte nested item gives 1 + 1
                // + 20 = 22, and an empty one gives 1 + 1 + 0 = 2.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(AddedItem);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Before reading, any item left from an earlier parse is handed back to MessagePool. A
            // caller that kept a reference to the old AddedItem must not use it after this call.
            if (addedItem_ != null)
            {
                MessagePool.Instance.Recycle(addedItem_);
            }
            // Cleared so that an input without field 1 decodes to a null AddedItem.
            addedItem_ = null;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        // A new instance is created only the first time tag 10 appears. A repeated
                        // tag 10 is read into that same instance.
                        if (addedItem_ == null)
                        {
                            addedItem_ = new Struct_ItemInBackpack_Status();
                        }
                        // ReadMessage reads the length prefix, limits the stream to that many
                        // bytes and runs the nested MergeFrom. The nested read loop therefore
                        // stops at the end of the item, not at the end of this message.
                        input.ReadMessage(addedItem_);
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 其他玩家移除交易物品
    ///</summary>
    public partial class Notify_Other_Player_Remove_Trade_Item_24213 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Notify_Other_Player_Remove_Trade_Item_24213> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Notify_Other_Player_Remove_Trade_Item_24213> _parser = new Google.Protobuf.MessageParser<Notify_Other_Player_Remove_Trade_Item_24213>(() => (Notify_Other_Player_Remove_Trade_Item_24213)MessagePool.Instance.Fetch(typeof(Notify_Other_Player_Remove_Trade_Item_24213)));

        /// <summary>AddedValue </summary>
        private long removedItemUuid_;
        /// <summary>
        /// Field 1 as an int64, the same layout as the remove request.
        /// </summary>
        public long RemovedItemUuid { get { return removedItemUuid_; } set { removedItemUuid_ = value; } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RemovedItemUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RemovedItemUuid);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RemovedItemUuid != 0L)
            {
                // One tag byte plus the varint length of the id; the field is omitted entirely
                // when the id is 0.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RemovedItemUuid);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Reset before reading so that a recycled notification starts with no id.
            removedItemUuid_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        RemovedItemUuid = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求确认交易，一方确认后，另一方才会收到通知，只有双方都确认完毕，才能进行交易
    ///</summary>
    public partial class Request_Confirm_Trade_24214 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Request_Confirm_Trade_24214> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser for a message with no fields.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Confirm_Trade_24214> _parser = new Google.Protobuf.MessageParser<Request_Confirm_Trade_24214>(() => (Request_Confirm_Trade_24214)MessagePool.Instance.Fetch(typeof(Request_Confirm_Trade_24214)));


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            // With no fields, the encoded size is always 0 and WriteTo emits nothing. The
            // request's meaning comes entirely from its type.
            int size = 0;
            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // There is nothing to reset. Any tag that does appear goes to the default branch and
            // is skipped.
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求确认交易回应
    ///</summary>
    public partial class Response_Confirm_Trade_24215 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Response_Confirm_Trade_24215> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Confirm_Trade_24215> _parser = new Google.Protobuf.MessageParser<Response_Confirm_Trade_24215>(() => (Response_Confirm_Trade_24215)MessagePool.Instance.Fetch(typeof(Response_Confirm_Trade_24215)));

        /// <summary>AddedValue </summary>
        private int error_;
        /// <summary>
        /// Error at field 5; zero is not sent.
        /// </summary>
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>AddedValue </summary>
        private string message_ = "";
        /// <summary>
        /// Null is rejected through CheckNotNull, the same as on every Message property.
        /// </summary>
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Only the two response fields are written, in field order 5 then 6.
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Message);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            // For example, Error = 2 with an empty Message gives 1 + 1 = 2 bytes in total.
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Both fields are cleared so that a pooled instance cannot keep an old error.
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 40:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求取消确认
    ///</summary>
    public partial class Request_Cancel_Trade_Confirm_24216 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Request_Cancel_Trade_Confirm_24216> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser for another field-less request.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Cancel_Trade_Confirm_24216> _parser = new Google.Protobuf.MessageParser<Request_Cancel_Trade_Confirm_24216>(() => (Request_Cancel_Trade_Confirm_24216)MessagePool.Instance.Fetch(typeof(Request_Cancel_Trade_Confirm_24216)));


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            // Always 0, because there is nothing to encode.
            int size = 0;
            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Consumes and skips every tag until ReadTag returns 0.
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求取消确认回应
    ///</summary>
    public partial class Response_Cancel_Trade_Confirm_24217 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Response_Cancel_Trade_Confirm_24217> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Cancel_Trade_Confirm_24217> _parser = new Google.Protobuf.MessageParser<Response_Cancel_Trade_Confirm_24217>(() => (Response_Cancel_Trade_Confirm_24217)MessagePool.Instance.Fetch(typeof(Response_Cancel_Trade_Confirm_24217)));

        /// <summary>AddedValue </summary>
        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>AddedValue </summary>
        private string message_ = "";
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Same encoding as the other responses: tag 40 for Error, tag 50 for Message, and each
            // is skipped at its default.
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Message);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                // Counts the length prefix plus the UTF-8 bytes of the text.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Resets both fields before the loop.
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 40:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求关闭交易
    ///</summary>
    public partial class Request_Close_Trade_24218 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Request_Close_Trade_24218> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser for a field-less request.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Request_Close_Trade_24218> _parser = new Google.Protobuf.MessageParser<Request_Close_Trade_24218>(() => (Request_Close_Trade_24218)MessagePool.Instance.Fetch(typeof(Request_Close_Trade_24218)));


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            // Always 0; WriteTo has nothing to emit.
            int size = 0;
            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Every tag is skipped, so any payload is ignored.
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 请求关闭交易回应
    ///</summary>
    public partial class Response_Close_Trade_24219 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Response_Close_Trade_24219> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Response_Close_Trade_24219> _parser = new Google.Protobuf.MessageParser<Response_Close_Trade_24219>(() => (Response_Close_Trade_24219)MessagePool.Instance.Fetch(typeof(Response_Close_Trade_24219)));

        /// <summary>AddedValue </summary>
        private int error_;
        public int Error { get { return error_; } set { error_ = value; } }

        /// <summary>AddedValue </summary>
        private string message_ = "";
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Writes Error, then Message, each only when it differs from its default.
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Message);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Error != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                // Tag byte plus the length prefix plus the UTF-8 bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Both fields are cleared before reading.
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 40:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
namespace ETHotfix
{
    ///<summary>
    /// 通知可以开始交易了
    ///</summary>
    public partial class Notify_Start_Trade_24220 : Google.Protobuf.IMessage
    {
        /// <summary>Parser </summary>
        public static Google.Protobuf.MessageParser<Notify_Start_Trade_24220> Parser { get { return _parser; } }

        /// <summary>
        /// Pooled-factory parser; MergeFrom clears both fields.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Notify_Start_Trade_24220> _parser = new Google.Protobuf.MessageParser<Notify_Start_Trade_24220>(() => (Notify_Start_Trade_24220)MessagePool.Instance.Fetch(typeof(Notify_Start_Trade_24220)));

        /// <summary>AddedValue </summary>
        private long playerUuid_;
        /// <summary>
        /// A 64-bit id at field 1; zero is not sent.
        /// </summary>
        public long PlayerUuid { get { return playerUuid_; } set { playerUuid_ = value; } }

        /// <summary>AddedValue </summary>
        private string playerName_ = "";
        /// <summary>
        /// Field 2, guarded against null by CheckNotNull in the same way as the Message properties.
        /// </summary>
        public string PlayerName { get { return playerName_; } set { playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }


        /// <summary> Serializes </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Fields are written in order 1 then 2, each only when it is non-default.
            if (PlayerUuid != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(PlayerUuid);
            }
            if (PlayerName.Length != 0)
            {
                // Tag 18 is field 2 with wire type 2, computed as (2 << 3) | 2, for a
                // length-delimited string.
                output.WriteRawTag(18);
                output.WriteString(PlayerName);
            }
        }

        /// <summary> Get serialized size </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PlayerUuid != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUuid);
            }
            if (PlayerName.Length != 0)
            {
                // For example, PlayerUuid = 1000 and PlayerName = "ab" give 3 + (1 + 1 + 2) = 7
                // bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
            }

            return size;
        }

        /// <summary> Merges the specified message </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Both fields are reset, the name to "" so that it never becomes null.
            playerUuid_ = 0L;
            playerName_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        PlayerUuid = input.ReadInt64();
                        break;
                    }
                    case 18:
                    {
                        // Assigns through the setter, so the null check applies to the decoded
                        // name.
                        PlayerName = input.ReadString();
                        break;
                    }
                }
            }
        }

    }
}
