/*
 * Carries a MergeMethod string (field 1, tag 10) and an int Number (field 2, tag 16) in protobuf
 * wire form. WriteTo and CalculateSize walk the fields in the same order under the same
 * non-default tests, so the reported size matches the bytes written. MergeFrom first clears both
 * fields and then fills in whatever tags the stream holds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Request_Npc_Split_Gems_27018: pb::IMessage
	{
		private string mergeMethod_ = "";
		public string MergeMethod
		{
			get { return mergeMethod_; }
			set
			{
				// Null is refused here; an empty string is the stand-for-absent value that WriteTo
				// checks by Length.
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

		public static pb::MessageParser<Request_Npc_Split_Gems_27018> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Request_Npc_Split_Gems_27018> _parser = 
				new pb::MessageParser<Request_Npc_Split_Gems_27018>(() => MessagePool.Instance.Fetch(typeof(Request_Npc_Split_Gems_27018)) as Request_Npc_Split_Gems_27018);
		
		public Request_Npc_Split_Gems_27018(){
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
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (MergeMethod.Length != 0) {
				// The 1 is the tag byte; a two-character ASCII method gives 1 length byte + 2 data
				// bytes, so 4 in all.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(MergeMethod);
			}
			if (Number != 0) {
				// Number 5 fits one varint byte, so this adds 2; any negative Number takes 10
				// varint bytes and adds 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Number);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Resetting before the tag loop keeps a field the sender omitted at its default
			// instead of a value from an earlier use of this object.
			MergeMethod = "";
			Number = 0;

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
						// Tag 16 is (2 << 3) | 0, field 2 as a varint; a Number sent with another
						// wire type would not match and would be skipped by the default branch.
						Number = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
