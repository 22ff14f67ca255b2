/*
 * Carries MergeMethod (field 1, tag 10), Number (field 2, tag 16) and Error (field 5, tag 40).
 * WriteTo writes each field only when it differs from its default and CalculateSize adds exactly
 * those bytes, so the two stay in step. MergeFrom clears all three, then sets whichever fields
 * appear in the input, in any order, skipping unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Response_Npc_Merge_Gems_27017: pb::IMessage
	{
		private string mergeMethod_ = "";
		public string MergeMethod
		{
			get { return mergeMethod_; }
			set
			{
				// Null is refused, keeping the Length tests in WriteTo and CalculateSize from
				// failing on a null string.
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

		public static pb::MessageParser<Response_Npc_Merge_Gems_27017> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Response_Npc_Merge_Gems_27017> _parser = 
				new pb::MessageParser<Response_Npc_Merge_Gems_27017>(() => MessagePool.Instance.Fetch(typeof(Response_Npc_Merge_Gems_27017)) as Response_Npc_Merge_Gems_27017);
		
		public Response_Npc_Merge_Gems_27017(){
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
			// Error is field 5, which leaves field numbers 3 and 4 unused in this message.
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
			if (MergeMethod.Length != 0) {
				// A method string of 4 ASCII characters gives 1 length byte + 4 data bytes, so 6
				// with its tag.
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
			// All three are cleared before reading so a field the sender omitted reads as its
			// default instead of a value from earlier use of this object.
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
					// Error arrives as a varint under tag 40; a later tag 40 in the same input
					// overwrites this value.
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
