/*
 * Carries MergeMethod (field 1, tag 10), Number (field 2, tag 16) and Error (field 5, tag 40) in
 * protobuf wire form. WriteTo emits each non-default field in field order and CalculateSize sums
 * the same tag and value bytes, so a buffer sized by one fits the other. MergeFrom resets every
 * field, then reads tags until the input ends, keeping the last value seen for each field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Response_Npc_Split_Gems_27019: pb::IMessage
	{
		private string mergeMethod_ = "";
		public string MergeMethod
		{
			get { return mergeMethod_; }
			set
			{
				// CheckNotNull throws on null, so MergeMethod always has a Length for WriteTo and
				// CalculateSize to test.
				mergeMethod_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int number_;
		public int Number
		{
			get { return number_; }
			set
			{
				number_ = value;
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

		public static pb::MessageParser<Response_Npc_Split_Gems_27019> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Response_Npc_Split_Gems_27019> _parser = 
				new pb::MessageParser<Response_Npc_Split_Gems_27019>(() => MessagePool.Instance.Fetch(typeof(Response_Npc_Split_Gems_27019)) as Response_Npc_Split_Gems_27019);
		
		public Response_Npc_Split_Gems_27019(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (MergeMethod.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(MergeMethod);
			}
			if (Number != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Number);
			}
			// An Error of 0 is never written; since MergeFrom resets Error to 0, the reader still
			// sees 0.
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
			// An empty MergeMethod adds nothing; "ab" adds 1 tag + 1 length + 2 data bytes, 4 in
			// all.
			if (MergeMethod.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(MergeMethod);
			}
			if (Number != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Number);
			}
			if (Error != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Resetting before OnBeginMergeFrom means any hook starts from default values and not
			// from what the object held before.
			MergeMethod = "";
			Number = 0;
			Error = 0;

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						input.SkipLastField();
						break;
					}
					case 10: {
						MergeMethod = input.ReadString();
						break;
					}
					case 16: {
						Number = input.ReadInt32();
						break;
					}
					// Tag 40 is (5 << 3) | 0, field 5 as a varint.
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
