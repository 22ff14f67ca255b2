/*
 * Holds a request carrying a gold amount, encoded as protobuf field 1 (tag 8) and omitted when
 * zero. Parser's factory fetches instances from MessagePool.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	
	///<summary> 请求将仓库金币取出 </summary>
	public class Request_Take_Out_Gold_From_The_Player_Warehouse_24019 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Request_Take_Out_Gold_From_The_Player_Warehouse_24019> Parser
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
			// The amount here is field 1 with tag 8, unlike the deposit request, which uses tag
			// 16.
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Gold != 0L)
			{
				// A negative Gold is sign-extended to 10 bytes, so the size becomes 11. 100 fits
				// in one byte and gives 2.
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}

			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Reset so that input without tag 8 yields 0.
			gold_ = 0L;
			uint tag; // ReadTag method will return 0 at the end of the input stream
			while ((tag = input.ReadTag()) != 0u)
			{
				switch (tag)
				{
					// Other tags, including 16, are skipped.
					default:
					{
						input.SkipLastField();
						break;
					}

					case 8:
					{
						Gold = input.ReadInt64();
						break;
					}
				}
			}
		}

		public Request_Take_Out_Gold_From_The_Player_Warehouse_24019()
		{
		}

		private static readonly MessageParser<Request_Take_Out_Gold_From_The_Player_Warehouse_24019> _parser = new MessageParser<Request_Take_Out_Gold_From_The_Player_Warehouse_24019>(() => { return (Request_Take_Out_Gold_From_The_Player_Warehouse_24019) MessagePool.Instance.Fetch(typeof(Request_Take_Out_Gold_From_The_Player_Warehouse_24019)); });
	}
}
