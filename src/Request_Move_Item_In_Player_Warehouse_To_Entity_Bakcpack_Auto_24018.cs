/*
 * Holds a request that names only the item UUID, as protobuf field 1 (tag 8), with no target cell.
 * Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将仓库中的物品自动移动到手牌 </summary>
	public class Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018> Parser
		{
			get { return _parser; }
		}

		private long movedItemUUID_;

		///<summary> 物品Id </summary>
		public long MovedItemUUID
		{
			get { return movedItemUUID_; }
			set { movedItemUUID_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// A zero UUID is omitted, so the message then has no bytes.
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
				// One tag byte plus the varint length. A UUID of 127 fits in one byte and gives 2;
				// 128 needs two bytes and gives 3.
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Reset so the UUID is 0 when the input lacks tag 8.
			movedItemUUID_ = 0L;
			uint tag; // ReadTag method will return 0 at the end of the input stream
			while ((tag = input.ReadTag()) != 0u)
			{
				switch (tag)
				{
					// Skipped tags do not end the loop. Default's position relative to case 8 has
					// no effect.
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

		public Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018()
		{
		}

		private static readonly MessageParser<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018> _parser = new MessageParser<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018>(() => { return (Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018) MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_Auto_24018)); });
	}
}
