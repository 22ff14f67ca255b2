/*
 * Holds GoodsID as field 1 (tag 8) and Error as field 5 (tag 40), both int varints. WriteTo and
 * CalculateSize apply the same zero tests in the same order, and MergeFrom resets both before
 * reading so missing fields come back as 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Response_Npc_Buy_Goods_27201: pb::IMessage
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

		private int error_;
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public static pb::MessageParser<Response_Npc_Buy_Goods_27201> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Response_Npc_Buy_Goods_27201> _parser = 
				new pb::MessageParser<Response_Npc_Buy_Goods_27201>(() => MessagePool.Instance.Fetch(typeof(Response_Npc_Buy_Goods_27201)) as Response_Npc_Buy_Goods_27201);
		
		public Response_Npc_Buy_Goods_27201(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// GoodsID and Error are each sent only when non-zero; a response with both at 0
			// encodes to no bytes at all.
			if (GoodsID != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(GoodsID);
			}
			// Tag 40 is (5 << 3) | 0: Error is field 5, not field 2, so a reader must match on
			// field number 5.
			if (Error != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (GoodsID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodsID);
			}
			if (Error != 0) {
				// Error 3 adds 1 + 1 = 2 bytes; a negative Error is sign-extended to 10 varint
				// bytes and adds 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Both fields are reset before OnBeginMergeFrom and the tag loop, so a hook sees the
			// cleared values and absent fields stay 0.
			GoodsID = 0;
			Error = 0;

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
					case 40: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
