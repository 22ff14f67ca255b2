/*
 * Holds a request with an item UUID, a shop cell X and Y and a price, and converts it to and from
 * protobuf wire format. WriteTo and CalculateSize skip the same zero fields, so the size computed
 * beforehand matches the bytes written. MergeFrom clears all four fields before it reads. Parser's
 * factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将手牌中的物品移动到商店 </summary>
	public class Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022> Parser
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

		private long price_;

		///<summary> 出售价格 </summary>
		public long Price
		{
			get { return price_; }
			set { price_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Tags 8, 16, 24 and 32 are fields 1 to 4 with the varint wire type (field number
			// times 8). A zero value writes nothing, so cell (0, 0) or a price of 0 sends no
			// bytes.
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

			if (Price != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(Price);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MovedItemUUID != 0L)
			{
				// The 1 is the tag byte. A UUID of 300 is a 2-byte varint and adds 3. PosInShopX =
				// -1 is sign-extended to 10 bytes and adds 11.
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			if (PosInShopX != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInShopX);
			}

			if (PosInShopY != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInShopY);
			}

			if (Price != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Price);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clearing first makes an absent field, which is how zero is sent, read back as zero.
			// Without it the field would keep a value from an earlier use of the instance.
			movedItemUUID_ = 0L;
			posInShopX_ = 0;
			posInShopY_ = 0;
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

					// Unlisted tags are skipped along with their data. Default sitting before case
					// 32 does not affect which tag matches.
					default:
					{
						input.SkipLastField();
						break;
					}

					case 32:
					{
						Price = input.ReadInt64();
						break;
					}
				}
			}
		}

		public Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022()
		{
		}

		private static readonly MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022> _parser = new MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022>(() => { return (Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022) MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022)); });
	}
}
