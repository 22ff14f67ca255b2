/*
 * Carries one 64-bit EntityUUID as protobuf field 1, so the whole message is that single field or
 * nothing. When EntityUUID is zero, WriteTo emits no bytes and CalculateSize returns 0. MergeFrom
 * on empty input leaves the id at zero.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Request_Grand_Master_Equip_23164 : pb::IMessage
	{
		long entityUUID_ = default(long);

		public long EntityUUID
		{
			get { return entityUUID_; }
			set { entityUUID_ = value; }
		}

		public static pb::MessageParser<Request_Grand_Master_Equip_23164> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Request_Grand_Master_Equip_23164> _parser = new pb::MessageParser<Request_Grand_Master_Equip_23164>(() => (Request_Grand_Master_Equip_23164) MessagePool.Instance.Fetch(typeof(Request_Grand_Master_Equip_23164)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (EntityUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0)
			{
				// One byte for tag 8 plus the varint of the id. For 300 that is 1 + 2 = 3 bytes,
				// and a negative id always takes 10 varint bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			entityUUID_ = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 8:
				{
					EntityUUID = input.ReadInt64();
					break;
				}
				default:
				{
					input.SkipLastField();
					break;
				}
				}
			}
		}

	}

}
