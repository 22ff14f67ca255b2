/*
 * Holds one long ItemUUID as protobuf field 1 (tag 8, varint) and converts it to and from bytes.
 * CalculateSize must agree with WriteTo, and MergeFrom resets the field before reading so an
 * absent field decodes as 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Request_Restore_Mounts_Dur_27102: pb::IMessage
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

		public static pb::MessageParser<Request_Restore_Mounts_Dur_27102> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Request_Restore_Mounts_Dur_27102> _parser = 
				new pb::MessageParser<Request_Restore_Mounts_Dur_27102>(() => MessagePool.Instance.Fetch(typeof(Request_Restore_Mounts_Dur_27102)) as Request_Restore_Mounts_Dur_27102);
		
		public Request_Restore_Mounts_Dur_27102(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			// A zero ItemUUID is omitted, and the reader's reset turns that absence back into 0.
			if (ItemUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(ItemUUID);
			}
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (ItemUUID != 0L) {
				// ItemUUID 1 costs 1 + 1 = 2 bytes; 2^35 has 36 significant bits, needs 6 varint
				// bytes and costs 7; a negative value costs 11.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(ItemUUID);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Instances reach MergeFrom through Parser's MessagePool.Instance.Fetch factory, so
			// the field is cleared here rather than relied on to start at 0.
			ItemUUID = 0L;

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						input.SkipLastField();
						break;
					}
					case 8: {
						// A repeated field 1 overwrites the earlier value; the last occurrence
						// wins.
						ItemUUID = input.ReadInt64();
						break;
					}
				}
			}
		}
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
}
