/*
 * Holds a long PetUUID as field 1 (tag 8) and an int Error as field 5 (tag 40), both varints.
 * WriteTo and CalculateSize apply the same non-zero tests so size and output agree, and MergeFrom
 * resets both before reading the tags back.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Response_Resurrect_Pet_27101: pb::IMessage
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

		private int error_;
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public static pb::MessageParser<Response_Resurrect_Pet_27101> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Response_Resurrect_Pet_27101> _parser = 
				new pb::MessageParser<Response_Resurrect_Pet_27101>(() => MessagePool.Instance.Fetch(typeof(Response_Resurrect_Pet_27101)) as Response_Resurrect_Pet_27101);
		
		public Response_Resurrect_Pet_27101(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (PetUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(PetUUID);
			}
			// Error is sent only when non-zero, so a response with PetUUID 0 and Error 0 encodes
			// to an empty message.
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
			if (PetUUID != 0L) {
				// PetUUID 100 fits one varint byte (below 128), so this adds 2; values of 128 and
				// up need at least two.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(PetUUID);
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
			// Resetting first keeps a missing PetUUID or Error at 0 instead of a value from
			// earlier use of this object.
			PetUUID = 0L;
			Error = 0;

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						input.SkipLastField();
						break;
					}
					// Only tag 8, field 1 as a varint, sets PetUUID; any other tag is skipped by
					// the default branch.
					case 8: {
						PetUUID = input.ReadInt64();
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
