/*
 * Carries a MergeMethod string as field 1 (tag 10, length-delimited) and an int Number as field 2
 * (tag 16, varint). WriteTo emits them in field order, skipping an empty string and a zero, and
 * CalculateSize adds up the same bytes under the same conditions. MergeFrom resets both to their
 * defaults, then assigns whichever fields appear, in any order.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Request_Npc_Merge_Gems_27016: pb::IMessage
	{
		private string mergeMethod_ = "";
		public string MergeMethod
		{
			get { return mergeMethod_; }
			set
			{
				// CheckNotNull rejects null, which keeps the Length checks in WriteTo and
				// CalculateSize from failing on a null string.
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

		public static pb::MessageParser<Request_Npc_Merge_Gems_27016> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Request_Npc_Merge_Gems_27016> _parser = 
				new pb::MessageParser<Request_Npc_Merge_Gems_27016>(() => MessagePool.Instance.Fetch(typeof(Request_Npc_Merge_Gems_27016)) as Request_Npc_Merge_Gems_27016);
		
		public Request_Npc_Merge_Gems_27016(){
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
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes: "abc" gives 1 +
				// 3, so with its tag the field costs 5 bytes.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(MergeMethod);
			}
			if (Number != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Number);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Both fields go back to defaults first, so a message carrying only Number leaves
			// MergeMethod empty, not stale.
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
						// If field 1 appears more than once in the input, each read overwrites the
						// last, and the final one is kept.
						MergeMethod = input.ReadString();
						break;
					}
					case 16: {
						Number = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
