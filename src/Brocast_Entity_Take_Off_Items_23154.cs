/*
 * Protobuf message holding an entity ID, a slot ID and the ID of an item taken off, as two int64
 * fields and one int32. WriteTo and CalculateSize visit the three fields in the same order and
 * skip zeros alike, keeping the computed size equal to the written bytes. MergeFrom resets the
 * fields and reads them back. Parser builds instances through MessagePool.Instance.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public class Brocast_Entity_Take_Off_Items_23154 : IMessage
    {


        public static MessageParser<Brocast_Entity_Take_Off_Items_23154> Parser
        {
            get
            {
                return _parser;
            }
        }

        public long EntityUUID
        {
            get
            {
                return entityUUID_;
            }
            set
            {
                entityUUID_ = value;
            }
        }

        public int SlotID
        {
            get
            {
                return slotID_;
            }
            set
            {
                slotID_ = value;
            }
        }

        public long TakeOffItemUUID
        {
            get
            {
                return takeOffItemUUID_;
            }
            set
            {
                takeOffItemUUID_ = value;
            }
        }

        /// <summary>
        /// Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. A zero value writes
        /// nothing, so a message whose fields are all zero encodes to zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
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
            if (TakeOffItemUUID != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(TakeOffItemUUID);
            }
        }

        /// <summary>
        /// Example: EntityUUID 1 and SlotID 2 with TakeOffItemUUID 0 give (1+1) + (1+1) = 4 bytes,
        /// and the zero item ID adds nothing.
        /// </summary>
        public int CalculateSize()
        {
            int num = 0;
            if (EntityUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (SlotID != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(SlotID);
            }
            if (TakeOffItemUUID != 0L)
            {
                num += 1 + CodedOutputStream.ComputeInt64Size(TakeOffItemUUID);
            }
            return num;
        }

        /// <summary>
        /// Fields are zeroed before the loop so a reused instance keeps nothing from earlier use.
        /// The if-chain handles tags 8 and 16 directly and skips any tag other than 24, so only tag
        /// 24 reaches the final else. The loop stops when ReadTag returns 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            entityUUID_ = 0L;
            slotID_ = 0;
            takeOffItemUUID_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                if (num == 8u)
                {
                    EntityUUID = input.ReadInt64();
                }
                else if (num == 16u)
                {
                    SlotID = input.ReadInt32();
                }
                else if (num != 24u)
                {
                    input.SkipLastField();
                }
                else
                {
                    TakeOffItemUUID = input.ReadInt64();
                }
            }
        }

        private static readonly MessageParser<Brocast_Entity_Take_Off_Items_23154> _parser = new MessageParser<Brocast_Entity_Take_Off_Items_23154>(() => (Brocast_Entity_Take_Off_Items_23154)MessagePool.Instance.Fetch(typeof(Brocast_Entity_Take_Off_Items_23154)));

        private long entityUUID_;

        private int slotID_;

        private long takeOffItemUUID_;
    }
}
