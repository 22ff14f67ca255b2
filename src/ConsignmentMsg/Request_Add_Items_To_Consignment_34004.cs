/*
 * Holds a request to list an item for sale: the item's id, a quantity and a price, carried as
 * protobuf fields 1 to 3. WriteTo and CalculateSize skip the same zero-valued fields, so the two
 * must change together. MergeFrom zeroes all three fields before reading, so any field missing
 * from the input decodes as 0.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::向交易行上架物品请求 玩家将物品添加进入交易行
	public class Request_Add_Items_To_Consignment_34004 : IMessage
	{
		private long itemUUID_;
		private int quantity_;
		private int price_;

		/// <summary>
		/// Instances come from MessagePool.Instance.Fetch rather than new, so a parsed object may
		/// not start blank; MergeFrom's resets cover that.
		/// </summary>
		public static MessageParser<Request_Add_Items_To_Consignment_34004> Parser { get; } = new MessageParser<Request_Add_Items_To_Consignment_34004>(() => (Request_Add_Items_To_Consignment_34004) MessagePool.Instance.Fetch(typeof(Request_Add_Items_To_Consignment_34004)));

	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }
	    public int Quantity
	    {
	        get { return quantity_; }
	        set { quantity_ = value; }
	    }
	    public int Price
	    {
	        get { return price_; }
	        set { price_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            if (ItemUUID != 0L)
            {
                // Tag 8 is (field 1 << 3) | varint wire type 0; MergeFrom's case 8u must match it.
                output.WriteRawTag(8);
                output.WriteInt64(ItemUUID);
            }
            if (Quantity != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Quantity);
            }
            if (Price != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Price);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (ItemUUID != 0L)
            {
                // One tag byte plus the varint bytes, e.g. an id of 300 takes 2 varint bytes, so 3
                // in all.
                num += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
            }
            if (Quantity != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Quantity);
            }
            if (Price != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Price);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            itemUUID_ = 0L;
            quantity_ = 0;
            price_ = 0;
            uint num;
            // ReadTag returns 0 at end of input, which ends the loop.
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        ItemUUID = input.ReadInt64();
                        continue;
                    case 16u:
                        Quantity = input.ReadInt32();
                        continue;
                    case 24u:
                        Price = input.ReadInt32();
                        continue;
                    default:
                        // Unknown tags are skipped, so extra fields from a newer sender are
                        // ignored.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
