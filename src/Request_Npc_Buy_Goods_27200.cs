/*
 * Holds one int GoodsID as protobuf field 1 (tag 8, varint). WriteTo writes it, CalculateSize
 * counts the same bytes, and MergeFrom reads it back into an instance that Parser obtains through
 * MessagePool.Instance.Fetch.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Request_Npc_Buy_Goods_27200: pb::IMessage
	{
		private int goodsID_;
		public int GoodsID
		{
			get { return goodsID_; }
			set
			{
				goodsID_ = value;
			}
		}

		public static pb::MessageParser<Request_Npc_Buy_Goods_27200> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Request_Npc_Buy_Goods_27200> _parser = 
				new pb::MessageParser<Request_Npc_Buy_Goods_27200>(() => MessagePool.Instance.Fetch(typeof(Request_Npc_Buy_Goods_27200)) as Request_Npc_Buy_Goods_27200);
		
		public Request_Npc_Buy_Goods_27200(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// Zero is not sent; the reader resets GoodsID to 0 before reading, so the value still
			// survives the round trip.
			if (GoodsID != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(GoodsID);
			}
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (GoodsID != 0) {
				// One tag byte plus the varint: GoodsID 300 needs two 7-bit groups, so 3 bytes,
				// while a negative id is sign-extended to 10 bytes, giving 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodsID);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Reset before reading so that an absent field yields 0 instead of a value left on
			// this object from earlier use.
			GoodsID = 0;

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						input.SkipLastField();
						break;
					}
					case 8: {
						GoodsID = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
