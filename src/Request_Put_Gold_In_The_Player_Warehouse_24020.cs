/*
 * Holds a request carrying a gold amount, encoded as protobuf field 2 (tag 16) and omitted when
 * zero. Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将金币存入仓库 </summary>
	public class Request_Put_Gold_In_The_Player_Warehouse_24020 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Put_Gold_In_The_Player_Warehouse_24020> Parser
		{
			get { return _parser; }
		}

		private long gold_;

		///<summary> 输入数量 </summary>
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Tag 16 is field 2 with the varint type. No field 1 is written, and MergeFrom skips a
			// payload that uses tag 8 for the amount.
			if (Gold != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Gold != 0L)
			{
				// A negative Gold takes 10 varint bytes, giving 11; 500 gives 3.
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Reset so that a message without tag 16 reads as 0 gold.
			gold_ = 0L;
			uint tag; // ReadTag method will return 0 at the end of the input stream
			while ((tag = input.ReadTag()) != 0u)
			{
				switch (tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}

					case 16:
					{
						Gold = input.ReadInt64();
						break;
					}
				}
			}
		}

		public Request_Put_Gold_In_The_Player_Warehouse_24020()
		{
		}

		private static readonly MessageParser<Request_Put_Gold_In_The_Player_Warehouse_24020> _parser = new MessageParser<Request_Put_Gold_In_The_Player_Warehouse_24020>(() => { return (Request_Put_Gold_In_The_Player_Warehouse_24020) MessagePool.Instance.Fetch(typeof(Request_Put_Gold_In_The_Player_Warehouse_24020)); });
	}
}
