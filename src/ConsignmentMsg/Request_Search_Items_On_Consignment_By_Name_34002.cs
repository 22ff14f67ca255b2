/*
 * Holds a search of the listings by item name, with a page size, a page number and a sort choice.
 * The name is a length-delimited string in field 1 and the three ints are varints in fields 2 to
 * 4; zero ints and an empty name are left out by WriteTo and CalculateSize alike. MergeFrom clears
 * all fields before reading, so anything missing from the input decodes as "" or 0.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行名称搜索请求 按照名称搜索交易行物品
	public class Request_Search_Items_On_Consignment_By_Name_34002 : IMessage
	{
		/// <summary>
		/// Starts as "" so ItemName.Length in WriteTo and CalculateSize can be read without a null
		/// check.
		/// </summary>
		private string itemName_ = "";
		private int displayNumber_;
		private int pageNumber_;
		private int sortMethod_;

		/// <summary>
		/// Objects are fetched from MessagePool.Instance rather than constructed, so MergeFrom
		/// resets them before use.
		/// </summary>
		public static MessageParser<Request_Search_Items_On_Consignment_By_Name_34002> Parser { get; } = new MessageParser<Request_Search_Items_On_Consignment_By_Name_34002>(() => (Request_Search_Items_On_Consignment_By_Name_34002) MessagePool.Instance.Fetch(typeof(Request_Search_Items_On_Consignment_By_Name_34002)));

	    public string ItemName 
	    {
	        get { return itemName_; }
            // CheckNotNull throws ArgumentNullException on null, keeping the name non-null for the
            // Length checks.
            set { itemName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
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
            if (ItemName.Length != 0)
            {
                // Tag 10 is field 1 with wire type 2, length-delimited, as strings require.
                output.WriteRawTag(10);
                output.WriteString(ItemName);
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
                output.WriteRawTag(32);
                output.WriteInt32(SortMethod);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            if (ItemName.Length != 0)
            {
                // ComputeStringSize counts the length prefix and the UTF-8 bytes, so a 5-byte name
                // adds 1 + 1 + 5 = 7.
                num += 1 + CodedOutputStream.ComputeStringSize(ItemName);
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
            // Assigns the backing field directly since "" needs no null check.
            itemName_ = "";
            displayNumber_ = 0;
            pageNumber_ = 0;
            sortMethod_ = 0;
            uint num;
            // The loop ends when ReadTag returns 0 at the end of input.
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 10u:
                        ItemName = input.ReadString();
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
                        // Unknown tags are skipped, leaving the known fields intact.
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
