/*
 * Holds a filter query for the listings: an item type, a page size, a page number and a sort
 * choice, each an int32 varint in fields 1 to 4. Fields equal to zero are left out of the output
 * by both WriteTo and CalculateSize, so a receiver reading an omitted field gets 0. MergeFrom
 * first clears every field so values from an earlier use of a pooled instance do not survive into
 * the new decode.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行筛选请求 玩家筛选交易行物品类型
	public class Request_Filter_The_Types_Of_Items_On_Consignment_34000 : IMessage
	{
		private int itemType_;
		private int displayNumber_;
		private int pageNumber_;
		private int sortMethod_;

		/// <summary>
		/// The parser's factory fetches objects from MessagePool.Instance instead of allocating
		/// them.
		/// </summary>
		public static MessageParser<Request_Filter_The_Types_Of_Items_On_Consignment_34000> Parser { get; } = new MessageParser<Request_Filter_The_Types_Of_Items_On_Consignment_34000>(() => (Request_Filter_The_Types_Of_Items_On_Consignment_34000) MessagePool.Instance.Fetch(typeof(Request_Filter_The_Types_Of_Items_On_Consignment_34000)));

	    public int ItemType
	    {
	        get { return itemType_; }
	        set { itemType_ = value; }
	    }
	    public int DisplayNumber
	    {
	        get { return displayNumber_; }
	        set { displayNumber_ = value; }
	    }
	    public int PageNumber
	    {
	        get { return pageNumber_; }
	        set { pageNumber_ = value; }
	    }
	    public int SortMethod
	    {
	        get { return sortMethod_; }
	        set { sortMethod_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            if (ItemType != 0)
            {
                // Each tag is (field number << 3) with wire type 0, so fields 1 to 4 use tags 8,
                // 16, 24 and 32.
                output.WriteRawTag(8);
                output.WriteInt32(ItemType);
            }
            if (DisplayNumber != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(DisplayNumber);
            }
            if (PageNumber != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(PageNumber);
            }
            if (SortMethod != 0)
            {
                // Tag 32 marks field 4, the sort choice.
                output.WriteRawTag(32);
                output.WriteInt32(SortMethod);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (ItemType != 0)
            {
                // A negative int32 is sign-extended to 10 varint bytes, so ItemType = -1 adds 1 +
                // 10 = 11 bytes, while ItemType = 5 adds 1 + 1 = 2.
                num += 1 + CodedOutputStream.ComputeInt32Size(ItemType);
            }
            if (DisplayNumber != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(DisplayNumber);
            }
            if (PageNumber != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PageNumber);
            }
            if (SortMethod != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(SortMethod);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Zeroing first makes MergeFrom replace rather than merge, matching WriteTo's rule
            // that omitted fields mean zero.
            itemType_ = 0;
            displayNumber_ = 0;
            pageNumber_ = 0;
            sortMethod_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        ItemType = input.ReadInt32();
                        continue;
                    case 16u:
                        DisplayNumber = input.ReadInt32();
                        continue;
                    case 24u:
                        PageNumber = input.ReadInt32();
                        continue;
                    case 32u:
                        SortMethod = input.ReadInt32();
                        continue;
                    default:
                        // Any tag besides 8, 16, 24 or 32 is skipped, so unrecognised fields are
                        // dropped without error.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
