/*
 * Carries an RpcId, a SelfServerUuid and an EntityUUID as one protobuf message, encoded and
 * decoded with hand-written varint code. RpcId and SelfServerUuid sit at field numbers 90 and 95,
 * so each of their tags takes two bytes, while EntityUUID at field 1 takes one. WriteTo,
 * CalculateSize and MergeFrom all rely on these same tag values.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class C2G_TransferToFriendPositionRequest : pb::IMessage
	{
		int rpcId_ = default(int);

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		long selfServerUuid_ = default(long);

		public long SelfServerUuid
		{
			get { return selfServerUuid_; }
			set { selfServerUuid_ = value; }
		}

		long entityUUID_ = default(long);

		public long EntityUUID
		{
			get { return entityUUID_; }
			set { entityUUID_ = value; }
		}

		public static pb::MessageParser<C2G_TransferToFriendPositionRequest> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<C2G_TransferToFriendPositionRequest> _parser = new pb::MessageParser<C2G_TransferToFriendPositionRequest>(() => (C2G_TransferToFriendPositionRequest) MessagePool.Instance.Fetch(typeof(C2G_TransferToFriendPositionRequest)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (EntityUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (RpcId != 0)
			{
				// Bytes 208 and 5 are the varint of tag 720. The 208 gives low bits 80 plus the
				// continuation flag, and the 5 adds 5 × 128 = 640. Tag 720 is field 90 shifted
				// left three bits, with wire type 0.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0)
			{
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// The 2 counts the two-byte tag. The order of these sums does not have to match
				// the order in which WriteTo writes the fields.
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (EntityUUID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			entityUUID_ = default(long);
			rpcId_ = default(int);
			selfServerUuid_ = default(long);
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
				case 720:
				{
					RpcId = input.ReadInt32();
					break;
				}
				case 760:
				{
					SelfServerUuid = input.ReadInt64();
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
