/*
 * Holds the result of a name search: the matching listed-item records and a page count. Records go
 * out as repeated length-delimited field 1 and the count as varint field 2, which is omitted when
 * 0. MergeFrom recycles the records already held back into MessagePool, clears the list and zeroes
 * the count before reading, so old results never mix with new ones.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix.ConsignmentMsg
{
	//  时代::交易行名称搜索回复 按照名称搜索交易行物品
	public class Response_Search_Items_On_Consignment_By_Name_34003 : IMessage
	{
		/// <summary>
		/// Codec bound to tag 10 that reads elements through Struct_Item_Status.Parser.
		/// </summary>
		private static readonly FieldCodec<Struct_Item_Status> _repeated_allItemsStatus_codec = FieldCodec.ForMessage(10u, Struct_Item_Status.Parser);
		private RepeatedField<Struct_Item_Status> allItemsStatus_ = new RepeatedField<Struct_Item_Status>();
		private int pagesMax_;

		public static MessageParser<Response_Search_Items_On_Consignment_By_Name_34003> Parser { get; } = new MessageParser<Response_Search_Items_On_Consignment_By_Name_34003>(() => (Response_Search_Items_On_Consignment_By_Name_34003) MessagePool.Instance.Fetch(typeof(Response_Search_Items_On_Consignment_By_Name_34003)));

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
            // Each record is framed as tag, byte length, then its own fields; with no records
            // nothing is emitted.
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
            // For example two records whose bodies are 10 and 200 bytes add (1 + 1 + 10) + (1 + 2
            // + 200) = 215, since 200 needs a 2-byte length.
            num += allItemsStatus_.CalculateSize(_repeated_allItemsStatus_codec);
            if (PagesMax != 0)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(PagesMax);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Records held from a prior decode go back to the pool before the list is cleared.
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
                        // Each tag 10 read adds one record to the end of the list.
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
