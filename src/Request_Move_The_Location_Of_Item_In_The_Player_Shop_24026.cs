/*
 * Holds a request with an item UUID and a new shop cell X and Y, and converts it to and from
 * protobuf wire format. It uses the same tags as the backpack-cell requests: 8 for the UUID, and
 * 16 and 24 for the coordinates, all varints. Zero fields are skipped on write and restored by the
 * reset in MergeFrom. Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 将商品移动到玩家商店其它位置 </summary>
	public class Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026> Parser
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

		private int posInShopX_;

		///<summary> 商店X位置 </summary>
		public int PosInShopX
		{
			get { return posInShopX_; }
			set { posInShopX_ = value; }
		}

		private int posInShopY_;

		///<summary> 商店Y位置 </summary>
		public int PosInShopY
		{
			get { return posInShopY_; }
			set { posInShopY_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Fields are written in tag order, though MergeFrom accepts them in any order.
			if (MovedItemUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(MovedItemUUID);
			}

			if (PosInShopX != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(PosInShopX);
			}

			if (PosInShopY != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(PosInShopY);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MovedItemUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			if (PosInShopX != 0)
			{
				// A PosInShopX of 3 adds 2 bytes; -3 is sign-extended and adds 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInShopX);
			}

			if (PosInShopY != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInShopY);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Zeroed before the loop so that absent fields read as 0. If a tag repeats, the later
			// value overwrites the earlier one.
			movedItemUUID_ = 0L;
			posInShopX_ = 0;
			posInShopY_ = 0;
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
						PosInShopX = input.ReadInt32();
						break;
					}

					case 24:
					{
						PosInShopY = input.ReadInt32();
						break;
					}

					// Any other tag is skipped together with its data.
					default:
					{
						input.SkipLastField();
						break;
					}
				}
			}
		}

		public Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026()
		{
		}

		private static readonly MessageParser<Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026> _parser = new MessageParser<Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026>(() =>
		{
			return (Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026) MessagePool.Instance.Fetch(typeof (Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026));
		});
	}
}
