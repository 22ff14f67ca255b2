using Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// 28418
    /// </summary>
    public class Response_Player_Family_Info_28418 : IMessage
    {

        private long entityUUID_;

        /// <summary>
        /// 玩家UUID
        /// </summary>
        public long EntityUUID
        {
            get { return entityUUID_; }
            set { entityUUID_ = value;}
        }

        private int familyID_;

        /// <summary>
        /// 家族ID
        /// </summary>
        public int FamilyID
        {
            get { return familyID_; }
            set { familyID_ = value;}
        }

        private string familyName_ = "";

        /// <summary>
        /// 家族名称
        /// </summary>
        public string FamilyName
        {
            get { return familyName_; }
            set { familyName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private int familyLevel_;

        /// <summary>
        /// 家族等级
        /// </summary>
        public int FamilyLevel
        {
            get { return familyLevel_; }
            set { familyLevel_ = value;}
        }

        private int familyValue_;

        /// <summary>
        /// 家族目前总热度
        /// </summary>
        public int FamilyValue
        {
            get { return familyValue_; }
            set { familyValue_ = value;}
        }

        public static MessageParser<Response_Player_Family_Info_28418> Parser { get => _parser; }

        public Response_Player_Family_Info_28418()
        {
        }

        /// <summary>
        /// Instances come from MessagePool rather than being constructed fresh, so a parsed message
        /// may be a reused object. Its state is only valid because MergeFrom clears every field
        /// first.
        /// </summary>
        private static readonly MessageParser<Response_Player_Family_Info_28418> _parser = new MessageParser<Response_Player_Family_Info_28418>(() => { return (Response_Player_Family_Info_28418)MessagePool.Instance.Fetch(typeof(Response_Player_Family_Info_28418)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            // Fields equal to their proto3 default (0, false, empty string, empty list) are not
            // written at all. A reader therefore cannot tell "zero" apart from "absent", and a
            // UUID of 0 never goes on the wire.
            if (EntityUUID != 0L) {
                // Tag = (field number << 3) | wire type. Here 8 = field 1, varint; 16 = field 2;
                // 26 = field 3, length-delimited (3<<3|2); 32 = field 4; 40 = field 5. These
                // values must match the case labels in MergeFrom and the peer's schema.
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (FamilyID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(FamilyID);
            }
            // A string counts as present only when it is non-empty. FamilyName can never be null
            // because its setter rejects null.
            if (FamilyName.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(FamilyName);
            }
            if (FamilyLevel != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(FamilyLevel);
            }
            if (FamilyValue != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(FamilyValue);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            // Every branch here must mirror a branch in WriteTo. Each field costs one tag byte
            // plus its encoded value, so a mismatch gives a wrong length prefix when this message
            // is nested.
            if (EntityUUID != 0L) {
                // Int64 is a varint of up to 10 bytes. For example, a UUID of 300 costs 1 + 2 = 3
                // bytes.
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (FamilyID != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
            }
            if (FamilyName.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(FamilyName);
            }
            if (FamilyLevel != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(FamilyLevel);
            }
            if (FamilyValue != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(FamilyValue);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            // The object may come from the pool holding an earlier message's values, so every
            // field is reset before reading. Any field added later must also be reset here, or
            // stale data will leak into messages that omit it.
            EntityUUID = 0L;
            FamilyID = 0;
            // This is assigned through the property, whose setter runs a null check; an empty
            // string passes it.
            FamilyName = "";
            FamilyLevel = 0;
            FamilyValue = 0;
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop. If a field number
            // appears twice, the last value wins.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags, including known fields sent with an unexpected wire type,
                        // are skipped. This lets a newer server add fields without breaking this
                        // client.
                        input.SkipLastField();
                        break;
                    case 8: {
                        EntityUUID = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        FamilyID = input.ReadInt32();
                        break;
                    }
                    case 26: {
                        FamilyName = input.ReadString();
                        break;
                    }
                    case 32: {
                        FamilyLevel = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        FamilyValue = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 28419
    /// 请求家族成员信息列表
    /// </summary>
    public class Request_Family_Numbers_Info_28419 : IMessage
    {

        private int familyID_;

        /// <summary>
        /// 家族ID
        /// </summary>
        public int FamilyID
        {
            get { return familyID_; }
            set { familyID_ = value;}
        }

        public static MessageParser<Request_Family_Numbers_Info_28419> Parser { get => _parser; }

        public Request_Family_Numbers_Info_28419()
        {
        }

        private static readonly MessageParser<Request_Family_Numbers_Info_28419> _parser = new MessageParser<Request_Family_Numbers_Info_28419>(() => { return (Request_Family_Numbers_Info_28419)MessagePool.Instance.Fetch(typeof(Request_Family_Numbers_Info_28419)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (FamilyID != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(FamilyID);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (FamilyID != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            FamilyID = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        FamilyID = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 28420
    /// 返回家族成员信息列表
    /// </summary>
    public class Response_Family_Numbers_Info_28420 : IMessage
    {
        /// <summary>
        /// The codec tag 18 is field 2, length-delimited, with each member written as its own
        /// nested message. It must equal the case 18 label in MergeFrom.
        /// </summary>
        private static readonly FieldCodec<Struct_Family_Number_Info> _repeated_familyNumbers_codec
            = FieldCodec.ForMessage(18, Struct_Family_Number_Info.Parser);
        private Google.Protobuf.Collections.RepeatedField<Struct_Family_Number_Info> familyNumbers_ = new Google.Protobuf.Collections.RepeatedField<Struct_Family_Number_Info>();

        private int familyID_;

        /// <summary>
        /// 家族ID
        /// </summary>
        public int FamilyID
        {
            get { return familyID_; }
            set { familyID_ = value;}
        }

        /// <summary>
        /// 家族成员信息列表
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<Struct_Family_Number_Info> FamilyNumbers
        {
            get { return familyNumbers_;}
            // The setter stores the caller's list as is, with no null check. Assigning null would
            // make WriteTo, CalculateSize and MergeFrom throw.
            set
            {
                familyNumbers_ = value;
            }
        }

        public static MessageParser<Response_Family_Numbers_Info_28420> Parser { get => _parser; }

        public Response_Family_Numbers_Info_28420()
        {
        }

        private static readonly MessageParser<Response_Family_Numbers_Info_28420> _parser = new MessageParser<Response_Family_Numbers_Info_28420>(() => { return (Response_Family_Numbers_Info_28420)MessagePool.Instance.Fetch(typeof(Response_Family_Numbers_Info_28420)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (FamilyID != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(FamilyID);
            }
            // An empty list writes nothing, and each element is written with its own tag.
            familyNumbers_.WriteTo(output, _repeated_familyNumbers_codec);
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (FamilyID != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
            }
            size += familyNumbers_.CalculateSize(_repeated_familyNumbers_codec);
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            FamilyID = 0;
            // Elements from the previous use go back to the pool before the list is cleared, so
            // pooled objects are not lost. Afterwards this message must not hand those elements to
            // anyone who still keeps them.
            for (int i = 0; i < familyNumbers_.Count; i++)
            {
                MessagePool.Instance.Recycle(familyNumbers_[i]);
            }
            familyNumbers_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        FamilyID = input.ReadInt32();
                        break;
                    }
                    case 18: {
                        // This appends rather than replaces, so list entries that are split across
                        // several tag-18 runs accumulate in order.
                        familyNumbers_.AddEntriesFrom(input, _repeated_familyNumbers_codec);
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 背包中宠物的状态
    /// </summary>
    public class Struct_Pet_In_Backpack_Status : IMessage
    {

        private long entityUUID_;

        /// <summary>
        /// 宠物唯一UUID
        /// </summary>
        public long EntityUUID
        {
            get { return entityUUID_; }
            set { entityUUID_ = value;}
        }

        /// <summary>
        /// Index is written only when it is non-zero, so slot 0 and "slot not sent" look the same
        /// on the wire.
        /// </summary>
        private int index_;

        /// <summary>
        /// 在背包中的位置
        /// </summary>
        public int Index
        {
            get { return index_; }
            set { index_ = value;}
        }

        private long belongPlayerUUID_;

        /// <summary>
        /// 所属玩家UUID
        /// </summary>
        public long BelongPlayerUUID
        {
            get { return belongPlayerUUID_; }
            set { belongPlayerUUID_ = value;}
        }

        private bool isAlive_;

        /// <summary>
        /// 是否存活
        /// </summary>
        public bool IsAlive
        {
            get { return isAlive_; }
            set { isAlive_ = value;}
        }

        private bool inBattle_;

        /// <summary>
        /// 是否战斗中
        /// </summary>
        public bool InBattle
        {
            get { return inBattle_; }
            set { inBattle_ = value;}
        }

        private long itemUUID_;

        /// <summary>
        /// 物品实例
        /// </summary>
        public long ItemUUID
        {
            get { return itemUUID_; }
            set { itemUUID_ = value;}
        }

        public static MessageParser<Struct_Pet_In_Backpack_Status> Parser { get => _parser; }

        public Struct_Pet_In_Backpack_Status()
        {
        }

        private static readonly MessageParser<Struct_Pet_In_Backpack_Status> _parser = new MessageParser<Struct_Pet_In_Backpack_Status>(() => { return (Struct_Pet_In_Backpack_Status)MessagePool.Instance.Fetch(typeof(Struct_Pet_In_Backpack_Status)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (EntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (Index != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Index);
            }
            if (BelongPlayerUUID != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(BelongPlayerUUID);
            }
            // A bool is written only when true. A false value is conveyed by leaving the field
            // out, and MergeFrom resets to false to match this.
            if (IsAlive != false) {
                output.WriteRawTag(32);
                output.WriteBool(IsAlive);
            }
            if (InBattle != false) {
                output.WriteRawTag(40);
                output.WriteBool(InBattle);
            }
            if (ItemUUID != 0L) {
                output.WriteRawTag(48);
                output.WriteInt64(ItemUUID);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (Index != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (BelongPlayerUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(BelongPlayerUUID);
            }
            if (IsAlive != false) {
                // One tag byte plus one byte, because a true bool always encodes as the single
                // varint byte 1.
                size += 1 + 1;
            }
            if (InBattle != false) {
                size += 1 + 1;
            }
            if (ItemUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            EntityUUID = 0L;
            Index = 0;
            BelongPlayerUUID = 0L;
            // If this reset were missing, a pooled instance could keep IsAlive or InBattle as true
            // from an earlier pet, since false is never sent.
            IsAlive = false;
            InBattle = false;
            ItemUUID = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        EntityUUID = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        Index = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        BelongPlayerUUID = input.ReadInt64();
                        break;
                    }
                    case 32: {
                        IsAlive = input.ReadBool();
                        break;
                    }
                    case 40: {
                        InBattle = input.ReadBool();
                        break;
                    }
                    case 48: {
                        ItemUUID = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26000
    /// 请求
    /// 请求队员出战
    /// </summary>
    public class Request_Release_Pet_To_The_Scene_26000 : IMessage
    {

        private long releasedPetUUID_;

        /// <summary>
        /// 出战宠物UUID
        /// </summary>
        public long ReleasedPetUUID
        {
            get { return releasedPetUUID_; }
            set { releasedPetUUID_ = value;}
        }

        public static MessageParser<Request_Release_Pet_To_The_Scene_26000> Parser { get => _parser; }

        public Request_Release_Pet_To_The_Scene_26000()
        {
        }

        private static readonly MessageParser<Request_Release_Pet_To_The_Scene_26000> _parser = new MessageParser<Request_Release_Pet_To_The_Scene_26000>(() => { return (Request_Release_Pet_To_The_Scene_26000)MessagePool.Instance.Fetch(typeof(Request_Release_Pet_To_The_Scene_26000)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            // A ReleasedPetUUID of 0 produces an empty message, which the receiver cannot tell
            // apart from a request that has no pet.
            if (ReleasedPetUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(ReleasedPetUUID);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (ReleasedPetUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(ReleasedPetUUID);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            ReleasedPetUUID = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        ReleasedPetUUID = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26001
    /// 请求召回场上的宠物
    /// </summary>
    public class Request_Take_Back_Pet_From_The_Scene_26001 : IMessage
    {

        public static MessageParser<Request_Take_Back_Pet_From_The_Scene_26001> Parser { get => _parser; }

        public Request_Take_Back_Pet_From_The_Scene_26001()
        {
        }

        /// <summary>
        /// This message has no fields, so its encoded form is always zero bytes.
        /// </summary>
        private static readonly MessageParser<Request_Take_Back_Pet_From_The_Scene_26001> _parser = new MessageParser<Request_Take_Back_Pet_From_The_Scene_26001>(() => { return (Request_Take_Back_Pet_From_The_Scene_26001)MessagePool.Instance.Fetch(typeof(Request_Take_Back_Pet_From_The_Scene_26001)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            // Nothing needs resetting here; any incoming field is skipped.
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }

    }

    /// <summary>
    /// 26002
    /// 请求丢弃背包中的宠物
    /// </summary>
    public class Request_Discard_Pets_In_Backpack_26002 : IMessage
    {

        private long discardPetUUID_;

        /// <summary>
        /// 丢弃宠物UUID
        /// </summary>
        public long DiscardPetUUID
        {
            get { return discardPetUUID_; }
            set { discardPetUUID_ = value;}
        }

        public static MessageParser<Request_Discard_Pets_In_Backpack_26002> Parser { get => _parser; }

        public Request_Discard_Pets_In_Backpack_26002()
        {
        }

        private static readonly MessageParser<Request_Discard_Pets_In_Backpack_26002> _parser = new MessageParser<Request_Discard_Pets_In_Backpack_26002>(() => { return (Request_Discard_Pets_In_Backpack_26002)MessagePool.Instance.Fetch(typeof(Request_Discard_Pets_In_Backpack_26002)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (DiscardPetUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(DiscardPetUUID);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (DiscardPetUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(DiscardPetUUID);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            DiscardPetUUID = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        DiscardPetUUID = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26003
    /// 请求从战斗中收回指定宠物
    /// </summary>
    public class Request_Take_Back_Pet_To_Backpack_26003 : IMessage
    {

        private long retrievedPetUUID_;

        /// <summary>
        /// 收回宠物UUID
        /// </summary>
        public long RetrievedPetUUID
        {
            get { return retrievedPetUUID_; }
            set { retrievedPetUUID_ = value;}
        }

        public static MessageParser<Request_Take_Back_Pet_To_Backpack_26003> Parser { get => _parser; }

        public Request_Take_Back_Pet_To_Backpack_26003()
        {
        }

        private static readonly MessageParser<Request_Take_Back_Pet_To_Backpack_26003> _parser = new MessageParser<Request_Take_Back_Pet_To_Backpack_26003>(() => { return (Request_Take_Back_Pet_To_Backpack_26003)MessagePool.Instance.Fetch(typeof(Request_Take_Back_Pet_To_Backpack_26003)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (RetrievedPetUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(RetrievedPetUUID);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RetrievedPetUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(RetrievedPetUUID);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            RetrievedPetUUID = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        RetrievedPetUUID = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26004
    /// 请求增加宠护加成属性
    /// </summary>
    public class Request_Pet_Increase_Attribute_26004 : IMessage
    {

        private long petUUID_;

        /// <summary>
        /// 宠物UUID
        /// </summary>
        public long PetUUID
        {
            get { return petUUID_; }
            set { petUUID_ = value;}
        }

        private int attrID_;

        /// <summary>
        /// 属性ID
        /// </summary>
        public int AttrID
        {
            get { return attrID_; }
            set { attrID_ = value;}
        }

        private int value_;

        /// <summary>
        /// 加成的值
        /// </summary>
        public int Value
        {
            get { return value_; }
            set { value_ = value;}
        }

        public static MessageParser<Request_Pet_Increase_Attribute_26004> Parser { get => _parser; }

        public Request_Pet_Increase_Attribute_26004()
        {
        }

        private static readonly MessageParser<Request_Pet_Increase_Attribute_26004> _parser = new MessageParser<Request_Pet_Increase_Attribute_26004>(() => { return (Request_Pet_Increase_Attribute_26004)MessagePool.Instance.Fetch(typeof(Request_Pet_Increase_Attribute_26004)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (PetUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(PetUUID);
            }
            if (AttrID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(AttrID);
            }
            // Value is an int32. A negative value is sign-extended and costs 10 bytes as a varint
            // (1 + 10 = 11 with the tag).
            if (Value != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Value);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PetUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(PetUUID);
            }
            if (AttrID != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(AttrID);
            }
            if (Value != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Value);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            PetUUID = 0L;
            AttrID = 0;
            Value = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        PetUUID = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        AttrID = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Value = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26100
    /// 通知
    /// </summary>
    public class Notify_Self_Pet_Into_The_Backpack_26100 : IMessage
    {
        /// <summary>
        /// Field 1, length-delimited (1&lt;&lt;3|2 = 10). This must match case 10 in MergeFrom.
        /// </summary>
        private static readonly FieldCodec<Struct_Pet_In_Backpack_Status> _repeated_allPet_codec
            = FieldCodec.ForMessage(10, Struct_Pet_In_Backpack_Status.Parser);
        private Google.Protobuf.Collections.RepeatedField<Struct_Pet_In_Backpack_Status> allPet_ = new Google.Protobuf.Collections.RepeatedField<Struct_Pet_In_Backpack_Status>();

        public Google.Protobuf.Collections.RepeatedField<Struct_Pet_In_Backpack_Status> AllPet
        {
            get { return allPet_;}
            // Stored by reference without a null check, the same as FamilyNumbers.
            set
            {
                allPet_ = value;
            }
        }

        public static MessageParser<Notify_Self_Pet_Into_The_Backpack_26100> Parser { get => _parser; }

        public Notify_Self_Pet_Into_The_Backpack_26100()
        {
        }

        private static readonly MessageParser<Notify_Self_Pet_Into_The_Backpack_26100> _parser = new MessageParser<Notify_Self_Pet_Into_The_Backpack_26100>(() => { return (Notify_Self_Pet_Into_The_Backpack_26100)MessagePool.Instance.Fetch(typeof(Notify_Self_Pet_Into_The_Backpack_26100)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            allPet_.WriteTo(output, _repeated_allPet_codec);
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            size += allPet_.CalculateSize(_repeated_allPet_codec);
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            // Entries from earlier use return to the pool before new ones are parsed, so that the
            // pool keeps its reusable objects.
            for (int i = 0; i < allPet_.Count; i++)
            {
                MessagePool.Instance.Recycle(allPet_[i]);
            }
            allPet_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        allPet_.AddEntriesFrom(input, _repeated_allPet_codec);
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26101
    /// 通知
    /// 通知客户端宠物离开背包
    /// </summary>
    public class Notify_Self_Pet_Leave_The_Backpack_26101 : IMessage
    {

        private long belongPlayerUUID_;

        /// <summary>
        /// 宠物所属玩家UUID
        /// </summary>
        public long BelongPlayerUUID
        {
            get { return belongPlayerUUID_; }
            set { belongPlayerUUID_ = value;}
        }

        private long leavedPetUUID_;

        /// <summary>
        /// 离开的宠物UUID
        /// </summary>
        public long LeavedPetUUID
        {
            get { return leavedPetUUID_; }
            set { leavedPetUUID_ = value;}
        }

        public static MessageParser<Notify_Self_Pet_Leave_The_Backpack_26101> Parser { get => _parser; }

        public Notify_Self_Pet_Leave_The_Backpack_26101()
        {
        }

        private static readonly MessageParser<Notify_Self_Pet_Leave_The_Backpack_26101> _parser = new MessageParser<Notify_Self_Pet_Leave_The_Backpack_26101>(() => { return (Notify_Self_Pet_Leave_The_Backpack_26101)MessagePool.Instance.Fetch(typeof(Notify_Self_Pet_Leave_The_Backpack_26101)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            if (BelongPlayerUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(BelongPlayerUUID);
            }
            // Tag 16 is field 2, varint. It is written after field 1 so the output stays in
            // field-number order.
            if (LeavedPetUUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(LeavedPetUUID);
            }
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (BelongPlayerUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(BelongPlayerUUID);
            }
            if (LeavedPetUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(LeavedPetUUID);
            }
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            BelongPlayerUUID = 0L;
            LeavedPetUUID = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        BelongPlayerUUID = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        LeavedPetUUID = input.ReadInt64();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// 26102
    /// 通知
    /// </summary>
    public class Notify_Self_Pet_Status_Change_In_Backpack_26102 : IMessage
    {
        /// <summary>
        /// This uses the same element type and tag as AllPet in 26100. Only the entries listed
        /// change state, not the whole backpack.
        /// </summary>
        private static readonly FieldCodec<Struct_Pet_In_Backpack_Status> _repeated_changedPetStatus_codec
            = FieldCodec.ForMessage(10, Struct_Pet_In_Backpack_Status.Parser);
        private Google.Protobuf.Collections.RepeatedField<Struct_Pet_In_Backpack_Status> changedPetStatus_ = new Google.Protobuf.Collections.RepeatedField<Struct_Pet_In_Backpack_Status>();

        /// <summary>
        /// 改变的宠物状态列表
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<Struct_Pet_In_Backpack_Status> ChangedPetStatus
        {
            get { return changedPetStatus_;}
            set
            {
                changedPetStatus_ = value;
            }
        }

        public static MessageParser<Notify_Self_Pet_Status_Change_In_Backpack_26102> Parser { get => _parser; }

        public Notify_Self_Pet_Status_Change_In_Backpack_26102()
        {
        }

        private static readonly MessageParser<Notify_Self_Pet_Status_Change_In_Backpack_26102> _parser = new MessageParser<Notify_Self_Pet_Status_Change_In_Backpack_26102>(() => { return (Notify_Self_Pet_Status_Change_In_Backpack_26102)MessagePool.Instance.Fetch(typeof(Notify_Self_Pet_Status_Change_In_Backpack_26102)); });

        /// <summary>
        /// Serializes the message and writes it to the given output stream.
        /// </summary>
        /// <param name="output">
        /// The output stream to write to.
        /// </param>
        public void WriteTo(CodedOutputStream output)
        {
            changedPetStatus_.WriteTo(output, _repeated_changedPetStatus_codec);
        }

        /// <summary>
        /// Computes the precise size of the 序列化 representation of this message,
        /// in bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            size += changedPetStatus_.CalculateSize(_repeated_changedPetStatus_codec);
            return size;
        }

        /// <summary>
        /// Resets the message and reads its fields from the given input stream.
        /// </summary>
        /// <param name="input">
        /// The input stream to read from.
        /// </param>
        public void MergeFrom(CodedInputStream input)
        {
            // Previous entries are recycled and the list is cleared first, so the list only ever
            // holds the statuses from the latest notice.
            for (int i = 0; i < changedPetStatus_.Count; i++)
            {
                MessagePool.Instance.Recycle(changedPetStatus_[i]);
            }
            changedPetStatus_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        changedPetStatus_.AddEntriesFrom(input, _repeated_changedPetStatus_codec);
                        break;
                    }
                }
            }
        }

    }

}
