/*
 * Holds a request with an item UUID and a new warehouse cell X and Y, and converts it to and from
 * protobuf wire format. The UUID is field 1 (tag 8) and the coordinates are fields 2 and 3 (tags
 * 16 and 24), all varints. WriteTo and CalculateSize share the rule that a zero field is left out.
 * MergeFrom zeroes everything before reading, so the omission round-trips. Parser's factory
 * fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 将物品移动的仓库的其它位置 </summary>
	public class Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021> Parser
		{
			get { return _parser; }
		}

		private long movedItemUUID_;

		///<summary> 移动物品的UUID </summary>
		public long MovedItemUUID
		{
			get { return movedItemUUID_; }
			set { movedItemUUID_ = value; }
		}

		private int posInWarehouseX_;

		///<summary> 仓库X位置 </summary>
		public int PosInWarehouseX
		{
			get { return posInWarehouseX_; }
			set { posInWarehouseX_ = value; }
		}

		private int posInWarehouseY_;

		///<summary> 仓库Y位置 </summary>
		public int PosInWarehouseY
		{
			get { return posInWarehouseY_; }
			set { posInWarehouseY_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MovedItemUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MovedItemUUID);
			}

			// A cell at X = 0 sends no X field, and the receiver gets 0 from MergeFrom's reset.
			if (PosInWarehouseX != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(PosInWarehouseX);
			}

			if (PosInWarehouseY != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(PosInWarehouseY);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MovedItemUUID != 0L)
			{
				// For UUID 300, X = 2 and Y = 0: 1 + 2 for the UUID, plus 1 + 1 for X, plus
				// nothing for Y, gives 5 bytes.
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			if (PosInWarehouseX != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInWarehouseX);
			}

			if (PosInWarehouseY != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInWarehouseY);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// All three fields are cleared so that any value missing from the stream ends as 0.
			movedItemUUID_ = 0L;
			posInWarehouseX_ = 0;
			posInWarehouseY_ = 0;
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
						PosInWarehouseX = input.ReadInt32();
						break;
					}

					case 24:
					{
						PosInWarehouseY = input.ReadInt32();
						break;
					}

					// Unknown tags are skipped so they do not stop the read.
					default:
					{
						input.SkipLastField();
						break;
					}
				}
			}
		}

		public Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021()
		{
		}

		private static readonly MessageParser<Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021> _parser = new MessageParser<Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021>(() =>
		{
			return (Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021) MessagePool.Instance.Fetch(typeof (Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021));
		});
	}
}
