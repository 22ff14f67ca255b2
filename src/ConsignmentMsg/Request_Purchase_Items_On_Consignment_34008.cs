/*
 * Holds a purchase request naming one listed item by id and a backpack cell given by X and Y. The
 * three values are protobuf fields 1 to 3, written by WriteTo only when non-zero and counted the
 * same way by CalculateSize. MergeFrom clears every field before reading, so a cell at X = 0 or Y
 * = 0 round-trips through omission and still decodes as 0.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行购物请求 玩家购买交易行的物品
	public class Request_Purchase_Items_On_Consignment_34008 : IMessage
	{
		private long itemUUID_;
		private int posInBackpackX_;
		private int posInBackpackY_;

		/// <summary>
		/// Parsed messages are obtained through MessagePool.Instance.Fetch, which is why MergeFrom
		/// resets every field first.
		/// </summary>
		public static MessageParser<Request_Purchase_Items_On_Consignment_34008> Parser { get; } = new MessageParser<Request_Purchase_Items_On_Consignment_34008>(() => (Request_Purchase_Items_On_Consignment_34008) MessagePool.Instance.Fetch(typeof(Request_Purchase_Items_On_Consignment_34008)));

	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }
	    public int PosInBackpackX
	    {
	        get { return posInBackpackX_; }
	        set { posInBackpackX_ = value; }
	    }
	    public int PosInBackpackY
	    {
	        get { return posInBackpackY_; }
	        set { posInBackpackY_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            if (ItemUUID != 0L)
            {
                // Tag 8 is field 1 as a varint; the int64 id may take up to 10 bytes.
                output.WriteRawTag(8);
                output.WriteInt64(ItemUUID);
            }
            if (PosInBackpackX != 0)
            {
                // An X of 0 writes nothing here; the reader sees 0 because MergeFrom zeroed it.
                output.WriteRawTag(16);
                output.WriteInt32(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PosInBackpackY);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (ItemUUID != 0L)
            {
                // For example an id of 1 needs 1 varint byte, giving 1 + 1 = 2.
                num += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
            }
            if (PosInBackpackX != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackX);
            }
            if (PosInBackpackY != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackY);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            itemUUID_ = 0L;
            posInBackpackX_ = 0;
            posInBackpackY_ = 0;
            uint num;
            // The loop ends when ReadTag reports 0 at end of input.
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        ItemUUID = input.ReadInt64();
                        continue;
                    case 16u:
                        PosInBackpackX = input.ReadInt32();
                        continue;
                    case 24u:
                        PosInBackpackY = input.ReadInt32();
                        continue;
                    default:
                        // Any other tag is skipped so the known fields still decode.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
