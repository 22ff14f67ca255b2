/*
 * Protobuf message types, numbered 24151 to 24159 in their class names, report item and gold
 * changes for an entity. Three of them wrap a single repeated list of sub-messages:
 * Struct_ItemInBackpack_Status (used twice) or Struct_Items_Properties or Struct_Item_Option. The
 * rest carry an entity id plus an item id, a grid position or a gold amount. Scalar types write
 * only nonzero fields as a one-byte tag plus varint, and zero every field before MergeFrom reads.
 * List types write one length-delimited entry per element under tag 10. Their MergeFrom first
 * returns each element already in the list to MessagePool, then clears the list, so a reused
 * instance gives back its old elements before reading new ones.
 */
using ETModel;
using UnityEngine;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

#pragma warning disable // 不显示warning
#region Message
namespace ETHotfix
{
    public class Notify_Self_Items_Into_The_Backpack_24151 : pb::IMessage
    {
        /// <summary>
        /// Instances come from MessagePool, so this list may already hold elements from an earlier
        /// parse when MergeFrom runs. The recycle loop there exists for that case.
        /// </summary>
        private static readonly pb::MessageParser<Notify_Self_Items_Into_The_Backpack_24151> _parser = new pb::MessageParser<Notify_Self_Items_Into_The_Backpack_24151>(() => (Notify_Self_Items_Into_The_Backpack_24151)MessagePool.Instance.Fetch(typeof(Notify_Self_Items_Into_The_Backpack_24151)));
        public static pb::MessageParser<Notify_Self_Items_Into_The_Backpack_24151> Parser { get { return _parser; } }

        /// <summary>
        /// Codec for field 1 as embedded messages: tag 10 = 1 &lt;&lt; 3 | wire type 2
        /// (length-delimited). Each element is written as tag, byte length, then body, and is read
        /// back with Struct_ItemInBackpack_Status.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<Struct_ItemInBackpack_Status> _repeated_allItems_codec = pb::FieldCodec.ForMessage(10, Struct_ItemInBackpack_Status.Parser);
        /// <summary>
        /// Starts as an empty list, so WriteTo and CalculateSize work on a fresh instance with no
        /// assignment. Assigning AllItems replaces the list object itself, and the next MergeFrom
        /// recycles the elements of whichever list is current at that time.
        /// </summary>
        private pbc::RepeatedField<Struct_ItemInBackpack_Status> allItems_ = new pbc::RepeatedField<Struct_ItemInBackpack_Status>();
        public pbc::RepeatedField<Struct_ItemInBackpack_Status> AllItems
        {
            get { return allItems_; }
            set { allItems_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // An empty list writes no bytes at all. Otherwise every element gets its own tag 10
            // and length prefix, since messages are not packed.
            allItems_.WriteTo(output, _repeated_allItems_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            // Each element costs 1 tag byte, a varint length and its body. Two elements of 5 and
            // 200 bytes add 1+1+5 and 1+2+200, because 200 needs a 2-byte length varint, for 210
            // in total.
            size += allItems_.CalculateSize(_repeated_allItems_codec);
            return size;
        }

        /// <summary>
        /// Recycling has to come before Clear, because after Clear the old elements are no longer
        /// reachable from this message and could not be returned to the pool.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            for (int i = 0; i < allItems_.Count; i++)
            {
                MessagePool.Instance.Recycle(allItems_[i]);
            }
            allItems_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Runs once for each tag 10 in the input and appends one element per call,
                        // so the list keeps the order in which elements appear on the wire.
                        allItems_.AddEntriesFrom(input, _repeated_allItems_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Two 64-bit ids: EntityUUID as field 1 (tag 8) and LeaveItemUUID as field 2 (tag 16).
    /// </summary>
    public class Notify_Self_Items_Leave_The_Backpack_24152 : pb::IMessage
    {
        private static readonly pb::MessageParser<Notify_Self_Items_Leave_The_Backpack_24152> _parser = new pb::MessageParser<Notify_Self_Items_Leave_The_Backpack_24152>(() => (Notify_Self_Items_Leave_The_Backpack_24152)MessagePool.Instance.Fetch(typeof(Notify_Self_Items_Leave_The_Backpack_24152)));
        public static pb::MessageParser<Notify_Self_Items_Leave_The_Backpack_24152> Parser { get { return _parser; } }

        private long entityUUID_;
        public long EntityUUID
        {
            get { return entityUUID_; }
            set { entityUUID_ = value; }
        }

        private long leaveItemUUID_;
        public long LeaveItemUUID
        {
            get { return leaveItemUUID_; }
            set { leaveItemUUID_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (LeaveItemUUID != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(LeaveItemUUID);
            }
        }

        /// <summary>
        /// Worked example: EntityUUID 1 with LeaveItemUUID 0 gives 2 bytes, because the zero id is
        /// omitted entirely.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (LeaveItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeaveItemUUID);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Both ids are zeroed so that a pooled instance does not keep an id the new payload
            // leaves out.
            entityUUID_ = 0;
            leaveItemUUID_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        LeaveItemUUID = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Entity id, item id and a grid position. Unlike the 24034 request, the coordinates here are
    /// 32-bit fields 3 and 4 (tags 24 and 32). Both widths use the same varint wire type.
    /// </summary>
    public class Notify_Self_Item_Location_Change_In_Backpack_24153 : pb::IMessage
    {
        private static readonly pb::MessageParser<Notify_Self_Item_Location_Change_In_Backpack_24153> _parser = new pb::MessageParser<Notify_Self_Item_Location_Change_In_Backpack_24153>(() => (Notify_Self_Item_Location_Change_In_Backpack_24153)MessagePool.Instance.Fetch(typeof(Notify_Self_Item_Location_Change_In_Backpack_24153)));
        public static pb::MessageParser<Notify_Self_Item_Location_Change_In_Backpack_24153> Parser { get { return _parser; } }

        private long entityUUID_;
        public long EntityUUID
        {
            get { return entityUUID_; }
            set { entityUUID_ = value; }
        }

        private long itemUUID_;
        public long ItemUUID
        {
            get { return itemUUID_; }
            set { itemUUID_ = value; }
        }

        private int posInBackpackX_;
        public int PosInBackpackX
        {
            get { return posInBackpackX_; }
            set { posInBackpackX_ = value; }
        }

        private int posInBackpackY_;
        public int PosInBackpackY
        {
            get { return posInBackpackY_; }
            set { posInBackpackY_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (ItemUUID != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(ItemUUID);
            }
            // WriteInt32 sign-extends negatives to 10 bytes, so X = -1 costs 11 bytes in total
            // while X = 3 costs 2. CalculateSize below uses ComputeInt32Size to match.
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
        /// Worked example: entity 7, item 300, position (3, 0) gives 2 + 3 + 2 + 0 = 7 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (ItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(ItemUUID);
            }
            if (PosInBackpackX != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // All four fields are reset. Position (0, 0) is sent as no coordinate bytes at all, so
            // the reader depends on this reset to report it.
            entityUUID_ = 0;
            itemUUID_ = 0;
            posInBackpackX_ = 0;
            posInBackpackY_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        ItemUUID = input.ReadInt64();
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
    /// A list of Struct_Items_Properties under field 1, with the same tag 10, length-delimited
    /// layout and pool recycling as the 24151 message.
    /// </summary>
    public class Brocast_Items_Prop_Change_24154 : pb::IMessage
    {
        private static readonly pb::MessageParser<Brocast_Items_Prop_Change_24154> _parser = new pb::MessageParser<Brocast_Items_Prop_Change_24154>(() => (Brocast_Items_Prop_Change_24154)MessagePool.Instance.Fetch(typeof(Brocast_Items_Prop_Change_24154)));
        public static pb::MessageParser<Brocast_Items_Prop_Change_24154> Parser { get { return _parser; } }

        private static readonly pb::FieldCodec<Struct_Items_Properties> _repeated_changedItemsProp_codec = pb::FieldCodec.ForMessage(10, Struct_Items_Properties.Parser);
        private pbc::RepeatedField<Struct_Items_Properties> changedItemsProp_ = new pbc::RepeatedField<Struct_Items_Properties>();
        public pbc::RepeatedField<Struct_Items_Properties> ChangedItemsProp
        {
            get { return changedItemsProp_; }
            set { changedItemsProp_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Each element is written with its own tag and length, so the receiver can parse
            // elements one by one without knowing the count in advance.
            changedItemsProp_.WriteTo(output, _repeated_changedItemsProp_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += changedItemsProp_.CalculateSize(_repeated_changedItemsProp_codec);
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Previous elements are returned to MessagePool before Clear, for the same reason as
            // in the 24151 message: once cleared, they could not be recycled.
            for (int i = 0; i < changedItemsProp_.Count; i++)
            {
                MessagePool.Instance.Recycle(changedItemsProp_[i]);
            }
            changedItemsProp_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Each tag 10 occurrence appends one Struct_Items_Properties parsed from
                        // its length-delimited body.
                        changedItemsProp_.AddEntriesFrom(input, _repeated_changedItemsProp_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A list of Struct_Item_Option under field 1, encoded and recycled the same way as the other
    /// list messages in this file.
    /// </summary>
    public class Brocast_Items_All_Option_24155 : pb::IMessage
    {
        private static readonly pb::MessageParser<Brocast_Items_All_Option_24155> _parser = new pb::MessageParser<Brocast_Items_All_Option_24155>(() => (Brocast_Items_All_Option_24155)MessagePool.Instance.Fetch(typeof(Brocast_Items_All_Option_24155)));
        public static pb::MessageParser<Brocast_Items_All_Option_24155> Parser { get { return _parser; } }

        private static readonly pb::FieldCodec<Struct_Item_Option> _repeated_allItemsOption_codec = pb::FieldCodec.ForMessage(10, Struct_Item_Option.Parser);
        private pbc::RepeatedField<Struct_Item_Option> allItemsOption_ = new pbc::RepeatedField<Struct_Item_Option>();
        public pbc::RepeatedField<Struct_Item_Option> AllItemsOption
        {
            get { return allItemsOption_; }
            set { allItemsOption_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Writes nothing when the list is empty, so a broadcast with no options has a
            // zero-length body.
            allItemsOption_.WriteTo(output, _repeated_allItemsOption_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += allItemsOption_.CalculateSize(_repeated_allItemsOption_codec);
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Old option elements go back to the pool first. A reused instance would otherwise
            // drop them without returning them.
            for (int i = 0; i < allItemsOption_.Count; i++)
            {
                MessagePool.Instance.Recycle(allItemsOption_[i]);
            }
            allItemsOption_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        allItemsOption_.AddEntriesFrom(input, _repeated_allItemsOption_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same element type and codec as 24151 (Struct_ItemInBackpack_Status, tag 10). Equal
    /// lists therefore produce identical bytes, and only the message type tells the two apart.
    /// </summary>
    public class Notify_Self_Items_Into_The_Player_Warehouse_24157 : pb::IMessage
    {
        private static readonly pb::MessageParser<Notify_Self_Items_Into_The_Player_Warehouse_24157> _parser = new pb::MessageParser<Notify_Self_Items_Into_The_Player_Warehouse_24157>(() => (Notify_Self_Items_Into_The_Player_Warehouse_24157)MessagePool.Instance.Fetch(typeof(Notify_Self_Items_Into_The_Player_Warehouse_24157)));
        public static pb::MessageParser<Notify_Self_Items_Into_The_Player_Warehouse_24157> Parser { get { return _parser; } }

        private static readonly pb::FieldCodec<Struct_ItemInBackpack_Status> _repeated_allItems_codec = pb::FieldCodec.ForMessage(10, Struct_ItemInBackpack_Status.Parser);
        private pbc::RepeatedField<Struct_ItemInBackpack_Status> allItems_ = new pbc::RepeatedField<Struct_ItemInBackpack_Status>();
        public pbc::RepeatedField<Struct_ItemInBackpack_Status> AllItems
        {
            get { return allItems_; }
            set { allItems_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            allItems_.WriteTo(output, _repeated_allItems_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += allItems_.CalculateSize(_repeated_allItems_codec);
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Same recycle-then-clear order as the other list messages, so reusing this instance
            // returns its previous elements to MessagePool.
            for (int i = 0; i < allItems_.Count; i++)
            {
                MessagePool.Instance.Recycle(allItems_[i]);
            }
            allItems_.Clear();
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Appends one element per tag 10. Duplicate items in the input are kept as
                        // separate entries, because nothing here deduplicates them.
                        allItems_.AddEntriesFrom(input, _repeated_allItems_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Wire layout identical to 24152: EntityUUID at tag 8 and LeaveItemUUID at tag 16, both 64-bit
    /// varints, each omitted when 0.
    /// </summary>
    public class Notify_Self_Items_Leave_The_Player_Warehouse_24158 : pb::IMessage
    {
        private static readonly pb::MessageParser<Notify_Self_Items_Leave_The_Player_Warehouse_24158> _parser = new pb::MessageParser<Notify_Self_Items_Leave_The_Player_Warehouse_24158>(() => (Notify_Self_Items_Leave_The_Player_Warehouse_24158)MessagePool.Instance.Fetch(typeof(Notify_Self_Items_Leave_The_Player_Warehouse_24158)));
        public static pb::MessageParser<Notify_Self_Items_Leave_The_Player_Warehouse_24158> Parser { get { return _parser; } }

        private long entityUUID_;
        public long EntityUUID
        {
            get { return entityUUID_; }
            set { entityUUID_ = value; }
        }

        private long leaveItemUUID_;
        public long LeaveItemUUID
        {
            get { return leaveItemUUID_; }
            set { leaveItemUUID_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (LeaveItemUUID != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(LeaveItemUUID);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (LeaveItemUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeaveItemUUID);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Zeroed before reading so an omitted id comes back as 0 rather than a value from a
            // previous use of this pooled instance.
            entityUUID_ = 0;
            leaveItemUUID_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        LeaveItemUUID = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// EntityUUID at field 1 and ChangedGold at field 2, both 64-bit varints. ChangedGold is
    /// signed, and any negative value takes 10 varint bytes.
    /// </summary>
    public class Notify_Self_Gold_Change_In_Player_Warehouse_24159 : pb::IMessage
    {
        private static readonly pb::MessageParser<Notify_Self_Gold_Change_In_Player_Warehouse_24159> _parser = new pb::MessageParser<Notify_Self_Gold_Change_In_Player_Warehouse_24159>(() => (Notify_Self_Gold_Change_In_Player_Warehouse_24159)MessagePool.Instance.Fetch(typeof(Notify_Self_Gold_Change_In_Player_Warehouse_24159)));
        public static pb::MessageParser<Notify_Self_Gold_Change_In_Player_Warehouse_24159> Parser { get { return _parser; } }

        private long entityUUID_;
        public long EntityUUID
        {
            get { return entityUUID_; }
            set { entityUUID_ = value; }
        }

        private long changedGold_;
        public long ChangedGold
        {
            get { return changedGold_; }
            set { changedGold_ = value; }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (EntityUUID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            // A ChangedGold of 0 is not written, so the reader sees 0 through the reset in
            // MergeFrom.
            if (ChangedGold != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(ChangedGold);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (EntityUUID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (ChangedGold != 0L)
            {
                // Worked example: ChangedGold 1000 needs a 2-byte varint (under 16384), adding 3
                // bytes; ChangedGold -1000 adds 11.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChangedGold);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            // Both fields are reset so that a pooled instance cannot report an earlier gold amount
            // when the payload omits ChangedGold.
            entityUUID_ = 0;
            changedGold_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16:
                        ChangedGold = input.ReadInt64();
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
