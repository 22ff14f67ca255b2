/*
 * Holds a request with an item UUID and a target backpack cell X and Y, and converts it to and
 * from protobuf wire format. Fields 1 to 3 use tags 8, 16 and 24 with varint encoding. A field
 * equal to zero is neither written nor counted. Parser's factory fetches instances from
 * MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将仓库中的物品移动到手牌 </summary>
	public class Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017> Parser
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

		///<summary> 背包X位置 </summary>
		public int PosInBackpackX
		{
			get { return posInBackpackX_; }
			set { posInBackpackX_ = value; }
		}

		private int posInBackpackY_;

		///<summary> 背包Y位置 </summary>
		public int PosInBackpackY
		{
			get { return posInBackpackY_; }
			set { posInBackpackY_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// CalculateSize must apply the same conditions as this method, so that a length
			// computed from it matches these bytes.
			if (MovedItemUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MovedItemUUID);
			}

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
				// Example: UUID 1 costs 1 + 1 = 2 bytes, and UUID 2^40 costs 1 + 6 = 7.
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			if (PosInBackpackX != 0)
			{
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
			// Fields are zeroed before reading. A coordinate the sender leaves out, which happens
			// whenever it is 0, then decodes as 0.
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

					// Tags this class does not know are passed over with SkipLastField instead of
					// stopping the read.
					default:
					{
						input.SkipLastField();
						break;
					}
				}
			}
		}

		public Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017()
		{
		}

		private static readonly MessageParser<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017> _parser = new MessageParser<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017>(() =>
		{
			return (Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017) MessagePool.Instance.Fetch(typeof (Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017));
		});
	}
}
