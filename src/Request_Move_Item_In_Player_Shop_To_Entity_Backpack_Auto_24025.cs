/*
 * Holds a request carrying only an item UUID, sent as protobuf field 1 (tag 8) and omitted when
 * zero. Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将商店中的物品自动移动到手牌 </summary>
	public class Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025> Parser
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

		public void WriteTo(CodedOutputStream output)
		{
			// The int literal 0 is widened to long, so this is the same check as 0L elsewhere. A
			// UUID of 0 yields an empty message.
			if (MovedItemUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MovedItemUUID);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MovedItemUUID != 0)
			{
				// The size is one tag byte plus the varint. A negative UUID always takes 10 varint
				// bytes, so 11.
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Cleared first so that an empty or unrelated input leaves the UUID at 0.
			movedItemUUID_ = 0L;
			uint tag; // ReadTag method will return 0 at the end of the input stream
			while ((tag = input.ReadTag()) != 0u)
			{
				switch (tag)
				{
					// Tags other than 8 are skipped. Listing default first does not change
					// matching.
					default:
					{
						input.SkipLastField();
						break;
					}

					case 8:
					{
						MovedItemUUID = input.ReadInt64();
						break;
					}
				}
			}
		}

		public Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025()
		{
		}

		private static readonly MessageParser<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025> _parser = new MessageParser<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025>(() => { return (Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025) MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Player_Shop_To_Entity_Backpack_Auto_24025)); });
	}
}
