/*
 * Holds a request with an item UUID and a backpack cell X and Y, and converts it to and from
 * protobuf wire format. The UUID is field 1 (tag 8) and the coordinates are fields 2 and 3 (tags
 * 16 and 24), each a varint. WriteTo, CalculateSize and MergeFrom must keep these tags and zero
 * checks in step. Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将商店中的物品移动到手牌 </summary>
	public class Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024> Parser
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

		private int posInBackpackX_;

		///<summary> 手牌的X位置 </summary>
		public int PosInBackpackX
		{
			get { return posInBackpackX_; }
			set { posInBackpackX_ = value; }
		}

		private int posInBackpackY_;

		///<summary> 手牌的Y位置 </summary>
		public int PosInBackpackY
		{
			get { return posInBackpackY_; }
			set { posInBackpackY_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MovedItemUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MovedItemUUID);
			}

			// A coordinate of 0 is not written, and the reader restores it as 0 from its reset. So
			// (0, 0) round-trips even though it sends no bytes.
			if (PosInBackpackX != 0)
			{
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
			int size = 0;
			if (MovedItemUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			if (PosInBackpackX != 0)
			{
				// ComputeInt32Size sign-extends negative coordinates to 10 bytes. PosInBackpackX =
				// -2 adds 11, while 5 adds 2.
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackX);
			}

			if (PosInBackpackY != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackY);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Reset before the loop; otherwise a missing coordinate would keep an earlier value.
			movedItemUUID_ = 0L;
			posInBackpackX_ = 0;
			posInBackpackY_ = 0;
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

					case 16:
					{
						PosInBackpackX = input.ReadInt32();
						break;
					}

					case 24:
					{
						PosInBackpackY = input.ReadInt32();
						break;
					}

					// Unknown tags are skipped with their payload instead of failing the parse.
					default:
					{
						input.SkipLastField();
						break;
					}
				}
			}
		}

		public Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024()
		{
		}

		private static readonly MessageParser<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024> _parser = new MessageParser<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024>(() =>
		{
			return (Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024) MessagePool.Instance.Fetch(typeof (Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024));
		});
	}
}
