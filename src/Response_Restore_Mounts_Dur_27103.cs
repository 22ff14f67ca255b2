/*
 * Holds a long ItemUUID as field 1 (tag 8) and an int Error as field 5 (tag 40). WriteTo skips
 * zeros, CalculateSize counts the same bytes under the same tests, and MergeFrom clears both
 * before reading so omitted fields decode as 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Response_Restore_Mounts_Dur_27103: pb::IMessage
	{
		private long itemUUID_;
		public long ItemUUID
		{
			get { return itemUUID_; }
			set
			{
				itemUUID_ = value;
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

		public static pb::MessageParser<Response_Restore_Mounts_Dur_27103> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Response_Restore_Mounts_Dur_27103> _parser = 
				new pb::MessageParser<Response_Restore_Mounts_Dur_27103>(() => MessagePool.Instance.Fetch(typeof(Response_Restore_Mounts_Dur_27103)) as Response_Restore_Mounts_Dur_27103);
		
		public Response_Restore_Mounts_Dur_27103(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// A zero ItemUUID is not sent; MergeFrom's reset makes it read back as 0.
			if (ItemUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(ItemUUID);
			}
			// The Error tag 40 is (5 << 3) | 0, so Error travels as field 5 even though this
			// message has only two fields.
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
			if (ItemUUID != 0L) {
				// ItemUUID 1 adds 2 bytes; 2^35 has 36 significant bits, needs 6 varint bytes and
				// adds 7; a negative id adds 11.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(ItemUUID);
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
			// Cleared first so the result reflects only this input, not values left from earlier
			// use of the object.
			ItemUUID = 0L;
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
						ItemUUID = input.ReadInt64();
						break;
					}
					// Error is read as a varint; a tag 40 repeated later in the input replaces the
					// earlier value.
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
