/*
 * Holds the result of a listing filter: a list of listed-item records and a page count. The
 * records are repeated field 1, each a length-delimited Struct_Item_Status, and the page count is
 * a varint in field 2 sent only when non-zero. Before decoding, MergeFrom hands every old record
 * back to MessagePool, empties the list and zeroes the count, so the result holds only what the
 * new input contains.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行筛选回复 玩家筛选交易行物品类型
	public class Response_Filter_The_Types_Of_Items_On_Consignment_34001 : IMessage
	{
		/// <summary>
		/// Shared codec for field 1: tag 10, with elements parsed by Struct_Item_Status.Parser,
		/// which also draws from the pool.
		/// </summary>
		private static readonly FieldCodec<Struct_Item_Status> _repeated_allItemsStatus_codec = FieldCodec.ForMessage(10u, Struct_Item_Status.Parser);
		private RepeatedField<Struct_Item_Status> allItemsStatus_ = new RepeatedField<Struct_Item_Status>();
		private int pagesMax_;

		public static MessageParser<Response_Filter_The_Types_Of_Items_On_Consignment_34001> Parser { get; } = new MessageParser<Response_Filter_The_Types_Of_Items_On_Consignment_34001>(() => (Response_Filter_The_Types_Of_Items_On_Consignment_34001) MessagePool.Instance.Fetch(typeof(Response_Filter_The_Types_Of_Items_On_Consignment_34001)));

	    public Google.Protobuf.Collections.RepeatedField<Struct_Item_Status> AllItemsStatus
	    {
	        get { return allItemsStatus_; }
            set { allItemsStatus_ = value; }
	    }
	    public int PagesMax 
	    {
	        get { return pagesMax_; }
	        set { pagesMax_ = value; }
	    }

    public void WriteTo(CodedOutputStream output)
        {
            // Writes tag 10 and a length prefix for each record in order; an empty list writes
            // nothing.
            allItemsStatus_.WriteTo(output, _repeated_allItemsStatus_codec);
            if (PagesMax != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PagesMax);
            }
        }

        public int CalculateSize()
        {
            var num = 0;
            // Sums each record's tag, length prefix and body size, so three records of 20 bytes
            // each add 3 × (1 + 1 + 20) = 66.
            num += allItemsStatus_.CalculateSize(_repeated_allItemsStatus_codec);
            if (PagesMax != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PagesMax);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Returns the previous records to the pool before Clear drops the references to them.
            for (int i = 0; i < allItemsStatus_.Count; i++)
            {
                MessagePool.Instance.Recycle(allItemsStatus_[i]);
            }
            allItemsStatus_.Clear();
            pagesMax_ = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 10u:
                        // Appends the record that follows this tag; each occurrence of tag 10 adds
                        // one element.
                        allItemsStatus_.AddEntriesFrom(input, _repeated_allItemsStatus_codec);
                        continue;
                    case 16u:
                        PagesMax = input.ReadInt32();
                        continue;
                    default:
                        input.SkipLastField();
                        continue;
                }
            }
        }


    }
}
