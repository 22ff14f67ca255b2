/*
 * Holds a request with an item UUID and a price but no position, and converts it to and from
 * protobuf wire format. WriteTo, CalculateSize and MergeFrom agree on tag 8 for the UUID and tag
 * 16 for the price. Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将手牌中的物品自动移动到商店 </summary>
	public class Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023> Parser
		{
			get { return _parser; }
		}

		private long movedItemUUID_;

		///<summary> 物品ID </summary>
		public long MovedItemUUID
		{
			get { return movedItemUUID_; }
			set { movedItemUUID_ = value; }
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
			// Zero fields are omitted, so a message with both fields zero serializes to no bytes.
			if (MovedItemUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MovedItemUUID);
			}

			if (Price != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Price);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MovedItemUUID != 0L)
			{
				// Each present field costs one tag byte plus its varint. A price of 1000 takes 2
				// varint bytes, so 3 in all.
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			if (Price != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Price);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Both fields are reset so that a value absent from the stream ends as zero.
			movedItemUUID_ = 0L;
			price_ = 0L;
			uint tag; // ReadTag method will return 0 at the end of the input stream
			while ((tag = input.ReadTag()) != 0u)
			{
				switch (tag)
				{
					case 8:
					{
						MovedItemUUID = input.ReadInt64();
						break;
					}

					// Any other tag is skipped. The position of default among the cases does not
					// matter.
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

		public Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023()
		{
		}

		private static readonly MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023> _parser = new MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023>(() => { return (Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023) MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Entity_Backpack_To_Player_Shop_Auto_24023)); });
	}
}
