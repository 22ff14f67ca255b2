#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ETHotfix
{

    /// <summary>
    /// Carries six scalar fields numbered 1 to 6, all varint-encoded. The long properties go
    /// through the Int64 stream methods and the int properties through the Int32 methods. Error
    /// travels beside the item and slot values in the same message, as field 6.
    /// </summary>
    public class Response_Entity_Put_On_Items_23101 : global::Google.Protobuf.IMessage
    {
        /// <summary>
        /// The parser's factory asks MessagePool.Instance.Fetch for an instance of this exact type
        /// and casts the result. MergeFrom then fills that instance, so a fetched object starts
        /// clean only because MergeFrom resets every field first.
        /// </summary>
        private static readonly global::Google.Protobuf.MessageParser<Response_Entity_Put_On_Items_23101> _parser = new global::Google.Protobuf.MessageParser<Response_Entity_Put_On_Items_23101>(() => (Response_Entity_Put_On_Items_23101)MessagePool.Instance.Fetch(typeof(Response_Entity_Put_On_Items_23101)));
        public static global::Google.Protobuf.MessageParser<Response_Entity_Put_On_Items_23101> Parser => _parser;

        /// <summary>
        /// The backing fields are set directly by the properties, with no range check. Any long
        /// value is accepted, and a negative one costs ten bytes on the wire when written as Int64.
        /// </summary>
        private long _entityUUID;
        public long EntityUUID
        {
            get => _entityUUID;
            set => _entityUUID = value;
        }
        private long _targetItemUUID;
        public long TargetItemUUID
        {
            get => _targetItemUUID;
            set => _targetItemUUID = value;
        }
        private long _targetSlotID;
        public long TargetSlotID
        {
            get => _targetSlotID;
            set => _targetSlotID = value;
        }
        private int _posInBackpackX;
        public int PosInBackpackX
        {
            get => _posInBackpackX;
            set => _posInBackpackX = value;
        }
        private int _posInBackpackY;
        public int PosInBackpackY
        {
            get => _posInBackpackY;
            set => _posInBackpackY = value;
        }
        private int _error;
        public int Error
        {
            get => _error;
            set => _error = value;
        }

        /// <summary>
        /// Writes in ascending field order, and each tag byte is field number times 8 plus wire
        /// type 0 (varint). For example, 8 is field 1 and 48 is field 6. Field order and tag values
        /// must stay identical in CalculateSize and MergeFrom, or the byte counts and the reads
        /// will disagree with what is written here.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            // A zero value is omitted rather than written. The reader's reset to 0 makes an absent
            // field read back as 0, so zero still round-trips.
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (TargetItemUUID != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(TargetItemUUID);
            }
            if (TargetSlotID != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(TargetSlotID);
            }
            if (PosInBackpackX != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(PosInBackpackY);
            }
            if (Error != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(Error);
            }
        }

        /// <summary>
        /// Mirrors WriteTo branch by branch. Worked example: EntityUUID 300 and Error -1, all
        /// others 0. 300 needs two varint bytes, giving 1 + 2 = 3. A negative Int32 is
        /// sign-extended to ten bytes, giving 1 + 10 = 11. The total is 14.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            // The leading 1 counts the tag byte; a field number below 16 with any wire type fits
            // in one varint byte.
            if (EntityUUID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID);
            if (TargetItemUUID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(TargetItemUUID);
            if (TargetSlotID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(TargetSlotID);
            if (PosInBackpackX != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            if (PosInBackpackY != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            if (Error != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            return size;
        }

        /// <summary>
        /// Replaces rather than merges: the fields are zeroed first, and each matching tag then
        /// assigns its value. If the input repeats a field number, the last occurrence wins.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            // Resetting here keeps values from an earlier use of this instance from surviving when
            // the new input leaves those fields out.
            _entityUUID = 0L;
            _targetItemUUID = 0L;
            _targetSlotID = 0L;
            _posInBackpackX = 0;
            _posInBackpackY = 0;
            _error = 0;
            uint tag;
            // ReadTag returns 0 when the input, or the current length limit, is used up; that ends
            // the loop.
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        TargetItemUUID = input.ReadInt64();
                        break;
                    case 24:
                        TargetSlotID = input.ReadInt64();
                        break;
                    case 32:
                        PosInBackpackX = input.ReadInt32();
                        break;
                    case 40:
                        PosInBackpackY = input.ReadInt32();
                        break;
                    case 48:
                        Error = input.ReadInt32();
                        break;
                    // Any tag not listed is skipped with its payload. This includes a known field
                    // number sent with a different wire type, because the switch matches on the
                    // whole tag value.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Four fields: EntityUUID as Int64 at field 1, then SlotID, PosInBackpackX and PosInBackpackY
    /// as Int32 at fields 2 to 4. Here SlotID is an int, unlike the long TargetSlotID of the
    /// message above.
    /// </summary>
    public class Request_Entity_Take_Off_Items_23102 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Entity_Take_Off_Items_23102> _parser = new global::Google.Protobuf.MessageParser<Request_Entity_Take_Off_Items_23102>(() => (Request_Entity_Take_Off_Items_23102)MessagePool.Instance.Fetch(typeof(Request_Entity_Take_Off_Items_23102)));
        public static global::Google.Protobuf.MessageParser<Request_Entity_Take_Off_Items_23102> Parser => _parser;

        private long _entityUUID;
        public long EntityUUID
        {
            get => _entityUUID;
            set => _entityUUID = value;
        }
        private int _slotID;
        public int SlotID
        {
            get => _slotID;
            set => _slotID = value;
        }
        private int _posInBackpackX;
        public int PosInBackpackX
        {
            get => _posInBackpackX;
            set => _posInBackpackX = value;
        }
        private int _posInBackpackY;
        public int PosInBackpackY
        {
            get => _posInBackpackY;
            set => _posInBackpackY = value;
        }

        /// <summary>
        /// Same scheme as above, using tags 8, 16, 24 and 32. Example: SlotID 5 alone writes two
        /// bytes, the tag 16 and then the value byte 5.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (SlotID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(SlotID);
            }
            if (PosInBackpackX != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(PosInBackpackY);
            }
        }

        /// <summary>
        /// Example: EntityUUID 1, SlotID 5, PosInBackpackX 0, PosInBackpackY 2. Each non-zero field
        /// costs 1 + 1 = 2 bytes, so the total is 6; the zero X adds nothing.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID);
            if (SlotID != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(SlotID);
            if (PosInBackpackX != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            if (PosInBackpackY != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            return size;
        }

        /// <summary>
        /// All four fields are zeroed first, so an input that holds only field 1 leaves the slot
        /// and both positions at 0.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _entityUUID = 0L;
            _slotID = 0;
            _posInBackpackX = 0;
            _posInBackpackY = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        SlotID = input.ReadInt32();
                        break;
                    case 24:
                        PosInBackpackX = input.ReadInt32();
                        break;
                    case 32:
                        PosInBackpackY = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Three Int32 fields numbered 1 to 3 and no entity identifier. Only the slot and a scene
    /// position are carried.
    /// </summary>
    public class Request_Discard_Items_In_Entity_Slot_To_Scene_23103 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Discard_Items_In_Entity_Slot_To_Scene_23103> _parser = new global::Google.Protobuf.MessageParser<Request_Discard_Items_In_Entity_Slot_To_Scene_23103>(() => (Request_Discard_Items_In_Entity_Slot_To_Scene_23103)MessagePool.Instance.Fetch(typeof(Request_Discard_Items_In_Entity_Slot_To_Scene_23103)));
        public static global::Google.Protobuf.MessageParser<Request_Discard_Items_In_Entity_Slot_To_Scene_23103> Parser => _parser;

        private int _slotID;
        public int SlotID
        {
            get => _slotID;
            set => _slotID = value;
        }
        private int _posInSceneX;
        public int PosInSceneX
        {
            get => _posInSceneX;
            set => _posInSceneX = value;
        }
        private int _posInSceneY;
        public int PosInSceneY
        {
            get => _posInSceneY;
            set => _posInSceneY = value;
        }

        /// <summary>
        /// Writes tags 8, 16 and 24 for fields 1 to 3, skipping each zero value.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (SlotID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(SlotID);
            }
            if (PosInSceneX != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PosInSceneX);
            }
            if (PosInSceneY != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PosInSceneY);
            }
        }

        /// <summary>
        /// Example: SlotID 1, PosInSceneX -3, PosInSceneY 0. That gives 2 bytes for the slot, plus
        /// 1 + 10 = 11 bytes for the negative X, for 13 in total.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (SlotID != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(SlotID);
            if (PosInSceneX != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInSceneX);
            if (PosInSceneY != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInSceneY);
            return size;
        }

        /// <summary>
        /// Because of the reset, a position of 0 is indistinguishable from a position the sender
        /// left out.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _slotID = 0;
            _posInSceneX = 0;
            _posInSceneY = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        SlotID = input.ReadInt32();
                        break;
                    case 16:
                        PosInSceneX = input.ReadInt32();
                        break;
                    case 24:
                        PosInSceneY = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Two fields, EntityUUID as Int64 at field 1 and SlotID as Int32 at field 2. There are no
    /// backpack coordinates.
    /// </summary>
    public class Request_Entity_Take_Off_Items_Auto_23104 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Entity_Take_Off_Items_Auto_23104> _parser = new global::Google.Protobuf.MessageParser<Request_Entity_Take_Off_Items_Auto_23104>(() => (Request_Entity_Take_Off_Items_Auto_23104)MessagePool.Instance.Fetch(typeof(Request_Entity_Take_Off_Items_Auto_23104)));
        public static global::Google.Protobuf.MessageParser<Request_Entity_Take_Off_Items_Auto_23104> Parser => _parser;

        private long _entityUUID;
        public long EntityUUID
        {
            get => _entityUUID;
            set => _entityUUID = value;
        }
        private int _slotID;
        public int SlotID
        {
            get => _slotID;
            set => _slotID = value;
        }

        /// <summary>
        /// Emits at most two tag/value pairs. It writes nothing at all when both values are zero.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (SlotID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(SlotID);
            }
        }

        /// <summary>
        /// Example: EntityUUID 1000 needs two varint bytes, so it costs 3. SlotID 1 costs 2. The
        /// total is 5.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID);
            if (SlotID != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(SlotID);
            return size;
        }

        /// <summary>
        /// Zeroes both fields, then reads tags 8 and 16; any other tag is skipped.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _entityUUID = 0L;
            _slotID = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        SlotID = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A single Int64 field at field 1. When ItemUuidUsed is 0 the encoded message is empty, and
    /// the receiver reads 0 back.
    /// </summary>
    public class Request_Player_Use_Item_In_The_Backpack_23105 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Player_Use_Item_In_The_Backpack_23105> _parser = new global::Google.Protobuf.MessageParser<Request_Player_Use_Item_In_The_Backpack_23105>(() => (Request_Player_Use_Item_In_The_Backpack_23105)MessagePool.Instance.Fetch(typeof(Request_Player_Use_Item_In_The_Backpack_23105)));
        public static global::Google.Protobuf.MessageParser<Request_Player_Use_Item_In_The_Backpack_23105> Parser => _parser;

        private long _itemUuidUsed;
        public long ItemUuidUsed
        {
            get => _itemUuidUsed;
            set => _itemUuidUsed = value;
        }

        /// <summary>
        /// Writes tag 8 and the varint value only for a non-zero ItemUuidUsed.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (ItemUuidUsed != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(ItemUuidUsed);
            }
        }

        /// <summary>
        /// The size is 0, or 1 plus the varint length of the value. For example, 1 gives 2 bytes
        /// and 2^35 gives 1 + 6 = 7 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (ItemUuidUsed != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUuidUsed);
            return size;
        }

        /// <summary>
        /// A repeated tag 8 in the input overwrites the earlier value, so the last one read is
        /// kept.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _itemUuidUsed = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        ItemUuidUsed = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Four fields: EntityUUID and ItemUuidUsed as Int64 at fields 1 and 2, Error and ConfigId as
    /// Int32 at fields 3 and 4.
    /// </summary>
    public class Response_Player_Use_Item_In_The_Backpack_23106 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Response_Player_Use_Item_In_The_Backpack_23106> _parser = new global::Google.Protobuf.MessageParser<Response_Player_Use_Item_In_The_Backpack_23106>(() => (Response_Player_Use_Item_In_The_Backpack_23106)MessagePool.Instance.Fetch(typeof(Response_Player_Use_Item_In_The_Backpack_23106)));
        public static global::Google.Protobuf.MessageParser<Response_Player_Use_Item_In_The_Backpack_23106> Parser => _parser;

        private long _entityUUID;
        public long EntityUUID
        {
            get => _entityUUID;
            set => _entityUUID = value;
        }
        private long _itemUuidUsed;
        public long ItemUuidUsed
        {
            get => _itemUuidUsed;
            set => _itemUuidUsed = value;
        }
        private int _error;
        public int Error
        {
            get => _error;
            set => _error = value;
        }
        private int _configId;
        public int ConfigId
        {
            get => _configId;
            set => _configId = value;
        }

        /// <summary>
        /// Writes in field order 1 to 4. An Error of 0 is omitted, so a reader sees a missing error
        /// as 0.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (ItemUuidUsed != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(ItemUuidUsed);
            }
            if (Error != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Error);
            }
            if (ConfigId != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(ConfigId);
            }
        }

        /// <summary>
        /// Example: EntityUUID 7 and ConfigId 100 give 2 + 2 = 4 bytes. An Error of -1 would add 11
        /// more.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID);
            if (ItemUuidUsed != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUuidUsed);
            if (Error != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            if (ConfigId != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
            return size;
        }

        /// <summary>
        /// Zeroes all four fields before the read loop, so every field the input does not carry
        /// ends up at 0.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _entityUUID = 0L;
            _itemUuidUsed = 0L;
            _error = 0;
            _configId = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        ItemUuidUsed = input.ReadInt64();
                        break;
                    case 24:
                        Error = input.ReadInt32();
                        break;
                    case 32:
                        ConfigId = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Has no fields. WriteTo emits nothing, CalculateSize is always 0, and MergeFrom discards
    /// whatever it receives.
    /// </summary>
    public class Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107> _parser = new global::Google.Protobuf.MessageParser<Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107>(() => (Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107)MessagePool.Instance.Fetch(typeof(Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107)));
        public static global::Google.Protobuf.MessageParser<Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107> Parser => _parser;

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            return 0;
        }

        /// <summary>
        /// Every tag is skipped, so any payload parses into the same empty instance.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            while (input.ReadTag() != 0u)
            {
                input.SkipLastField();
            }
        }
    }

    /// <summary>
    /// A single Int64 field, RepairedItemUUID, at field 1 with tag 8.
    /// </summary>
    public class Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109> _parser = new global::Google.Protobuf.MessageParser<Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109>(() => (Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109)MessagePool.Instance.Fetch(typeof(Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109)));
        public static global::Google.Protobuf.MessageParser<Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109> Parser => _parser;

        private long _repairedItemUUID;
        public long RepairedItemUUID
        {
            get => _repairedItemUUID;
            set => _repairedItemUUID = value;
        }

        /// <summary>
        /// Writes nothing when RepairedItemUUID is 0.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (RepairedItemUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RepairedItemUUID);
            }
        }

        /// <summary>
        /// Example: RepairedItemUUID 127 fits one varint byte, giving 2 bytes; 128 needs two,
        /// giving 3.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RepairedItemUUID != 0L)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(RepairedItemUUID);
            return size;
        }

        /// <summary>
        /// Resets to 0 so that an input without tag 8 leaves no earlier identifier behind.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _repairedItemUUID = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        RepairedItemUUID = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A single Int32 field, BattleMode, at field 1. A mode value of 0 is sent as an empty message.
    /// </summary>
    public class Request_Switch_Battle_Mode_23120 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Request_Switch_Battle_Mode_23120> _parser = new global::Google.Protobuf.MessageParser<Request_Switch_Battle_Mode_23120>(() => (Request_Switch_Battle_Mode_23120)MessagePool.Instance.Fetch(typeof(Request_Switch_Battle_Mode_23120)));
        public static global::Google.Protobuf.MessageParser<Request_Switch_Battle_Mode_23120> Parser => _parser;

        private int _battleMode;
        public int BattleMode
        {
            get => _battleMode;
            set => _battleMode = value;
        }

        /// <summary>
        /// Writes tag 8 and the value only for a non-zero BattleMode.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (BattleMode != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(BattleMode);
            }
        }

        /// <summary>
        /// A negative BattleMode would cost 1 + 10 = 11 bytes, because Int32 varints are
        /// sign-extended.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (BattleMode != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(BattleMode);
            return size;
        }

        /// <summary>
        /// Zeroes BattleMode, then reads tag 8 and skips every other tag.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _battleMode = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        BattleMode = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Uses field 1 for NowBattleMode and field 5 for Error; field numbers 2 to 4 are not used by
    /// this class.
    /// </summary>
    public class Response_Switch_Battle_Mode_23121 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Response_Switch_Battle_Mode_23121> _parser = new global::Google.Protobuf.MessageParser<Response_Switch_Battle_Mode_23121>(() => (Response_Switch_Battle_Mode_23121)MessagePool.Instance.Fetch(typeof(Response_Switch_Battle_Mode_23121)));
        public static global::Google.Protobuf.MessageParser<Response_Switch_Battle_Mode_23121> Parser => _parser;

        private int _nowBattleMode;
        public int NowBattleMode
        {
            get => _nowBattleMode;
            set => _nowBattleMode = value;
        }
        private int _error;
        public int Error
        {
            get => _error;
            set => _error = value;
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (NowBattleMode != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(NowBattleMode);
            }
            // Tag 40 is field 5 with the varint wire type; the reader below must use the same
            // value.
            if (Error != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }

        /// <summary>
        /// Example: NowBattleMode 2 and Error 3 give 2 + 2 = 4 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (NowBattleMode != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(NowBattleMode);
            if (Error != 0)
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            return size;
        }

        /// <summary>
        /// Tags 16, 24 and 32 fall to the default branch and are skipped.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            _nowBattleMode = 0;
            _error = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        NowBattleMode = input.ReadInt32();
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
    /// A single bool field at field 1. Only true is ever written, so false and an absent field read
    /// back the same.
    /// </summary>
    public class C2G_SwitchTransformEffectDisplayed_23122 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<C2G_SwitchTransformEffectDisplayed_23122> _parser = new global::Google.Protobuf.MessageParser<C2G_SwitchTransformEffectDisplayed_23122>(() => (C2G_SwitchTransformEffectDisplayed_23122)MessagePool.Instance.Fetch(typeof(C2G_SwitchTransformEffectDisplayed_23122)));
        public static global::Google.Protobuf.MessageParser<C2G_SwitchTransformEffectDisplayed_23122> Parser => _parser;

        private bool _notDisplayed;
        public bool NotDisplayed
        {
            get => _notDisplayed;
            set => _notDisplayed = value;
        }

        /// <summary>
        /// WriteBool writes a single varint byte, 1 for true, after the tag 8.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (NotDisplayed)
            {
                output.WriteRawTag(8);
                output.WriteBool(NotDisplayed);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            // Written as 1 + 1 rather than through a size helper, because a bool always takes one
            // tag byte and one value byte.
            if (NotDisplayed)
                size += 1 + 1;
            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            // Resetting to false is what makes an empty input mean false.
            _notDisplayed = false;
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 8:
                        NotDisplayed = input.ReadBool();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Holds one repeated message field at field 1, where each element is a
    /// Struct_ItemInSlot_Status. Unlike the scalar classes above, this one reads and writes through
    /// a FieldCodec and a RepeatedField.
    /// </summary>
    public class Brocast_Entity_Put_On_Items_23153 : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<Brocast_Entity_Put_On_Items_23153> _parser = new global::Google.Protobuf.MessageParser<Brocast_Entity_Put_On_Items_23153>(() => (Brocast_Entity_Put_On_Items_23153)MessagePool.Instance.Fetch(typeof(Brocast_Entity_Put_On_Items_23153)));
        public static global::Google.Protobuf.MessageParser<Brocast_Entity_Put_On_Items_23153> Parser => _parser;

        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (length-delimited). The codec writes each element as
        /// this tag, a length and the element's bytes, and reads elements back through
        /// Struct_ItemInSlot_Status.Parser.
        /// </summary>
        private static readonly global::Google.Protobuf.FieldCodec<Struct_ItemInSlot_Status> _repeatedAllItemStatusCodec = global::Google.Protobuf.FieldCodec.ForMessage<Struct_ItemInSlot_Status>(10u, Struct_ItemInSlot_Status.Parser);
        /// <summary>
        /// The list starts empty, never null. The setter swaps in another list instance, while the
        /// static codec stays the same.
        /// </summary>
        private global::Google.Protobuf.Collections.RepeatedField<Struct_ItemInSlot_Status> _allItemStatus = new global::Google.Protobuf.Collections.RepeatedField<Struct_ItemInSlot_Status>();
        public global::Google.Protobuf.Collections.RepeatedField<Struct_ItemInSlot_Status> AllItemStatus
        {
            get => _allItemStatus;
            set => _allItemStatus = value;
        }

        /// <summary>
        /// Writes one tag/length/body group per element, in list order; an empty list writes
        /// nothing.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            _allItemStatus.WriteTo(output, _repeatedAllItemStatusCodec);
        }

        public int CalculateSize()
        {
            int size = 0;
            // The codec sums, for each element, the tag byte, the varint length prefix and the
            // element's own size. Example: two elements of 3 bytes each give 2 × (1 + 1 + 3) = 10.
            size += _allItemStatus.CalculateSize(_repeatedAllItemStatusCodec);
            return size;
        }

        /// <summary>
        /// Clears the list before reading, so the result holds only the elements in this input.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            // Each current element is handed to MessagePool.Instance.Recycle before Clear. After
            // Clear the references would be gone, and the elements could not be returned to the
            // pool.
            for (int i = 0; i < _allItemStatus.Count; i++)
            {
                MessagePool.Instance.Recycle(_allItemStatus[i]);
            }
            _allItemStatus.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                switch (tag)
                {
                    case 10:
                        // Each tag-10 occurrence adds one element, parsed by the codec, so the
                        // list grows in the order the elements arrive.
                        _allItemStatus.AddEntriesFrom(input, _repeatedAllItemStatusCodec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
