/*
 * Holds one long PetUUID as protobuf field 1 (tag 8, varint). WriteTo skips it when zero,
 * CalculateSize counts the tag byte plus the varint under the same test, and MergeFrom resets it
 * and reads it back.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Request_Resurrect_Pet_27100: pb::IMessage
	{
		private long petUUID_;
		public long PetUUID
		{
			get { return petUUID_; }
			set
			{
				petUUID_ = value;
			}
		}

		public static pb::MessageParser<Request_Resurrect_Pet_27100> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Request_Resurrect_Pet_27100> _parser = 
				new pb::MessageParser<Request_Resurrect_Pet_27100>(() => MessagePool.Instance.Fetch(typeof(Request_Resurrect_Pet_27100)) as Request_Resurrect_Pet_27100);
		
		public Request_Resurrect_Pet_27100(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// Zero is the default and is not sent; MergeFrom's reset restores it when the field is
			// missing.
			if (PetUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(PetUUID);
			}
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (PetUUID != 0L) {
				// PetUUID 200 needs two varint bytes (over 127), so this adds 3; a negative
				// PetUUID adds 11.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(PetUUID);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Cleared first so the result depends only on this input, not on what the object held
			// before.
			PetUUID = 0L;

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						input.SkipLastField();
						break;
					}
					case 8: {
						// Tags other than 8 go to the default branch and are skipped, so only
						// field 1 sent as a varint sets PetUUID.
						PetUUID = input.ReadInt64();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
