/*
 * Holds a request with an item UUID and a new price. They are converted to and from protobuf wire
 * format as fields 1 and 2 (tags 8 and 16), each a varint omitted when zero. Parser's factory
 * fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求重设商店中物品的价钱 </summary>
	public class Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027> Parser
		{
			get { return _parser; }
		}

		private long resetItemUUID_;

		///<summary> ID </summary>
		public long ResetItemUUID
		{
			get { return resetItemUUID_; }
			set { resetItemUUID_ = value; }
		}

		private long price_;

		///<summary> 出售价格 </summary>
		public long Price
		{
			get { return price_; }
			set { price_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ResetItemUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(ResetItemUUID);
			}

			// A price of 0 is not written, and MergeFrom reads its absence back as 0, so zero and
			// missing cannot be told apart.
			if (Price != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Price);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ResetItemUUID != 0L)
			{
				// UUID 1 and price 200 give 1 + 1 plus 1 + 2, so 5 bytes.
				size += 1 + CodedOutputStream.ComputeInt64Size(ResetItemUUID);
			}

			if (Price != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Price);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Both fields are zeroed before reading so that absent ones end as 0.
			resetItemUUID_ = 0L;
			price_ = 0L;
			uint tag; // ReadTag method will return 0 at the end of the input stream
			while ((tag = input.ReadTag()) != 0u)
			{
				switch (tag)
				{
					case 8:
					{
						ResetItemUUID = input.ReadInt64();
						break;
					}

					// Unknown tags are skipped. Default sitting before case 16 does not change
					// matching.
					default:
					{
						input.SkipLastField();
						break;
					}

					case 16:
					{
						Price = input.ReadInt64();
						break;
					}
				}
			}
		}

		public Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027()
		{
		}

		private static readonly MessageParser<Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027> _parser = new MessageParser<Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027>(() =>
		{
			return (Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027) MessagePool.Instance.Fetch(typeof (Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027));
		});
	}
}
