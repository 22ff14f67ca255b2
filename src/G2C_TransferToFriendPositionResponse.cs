/*
 * Carries an RpcId, an Error code, a Message string and a SelfServerUuid in protobuf form. Every
 * field number is above 89, so each tag costs two bytes. CalculateSize adds 2 for each present
 * field plus the value's own size, and this must match what WriteTo emits. MergeFrom clears all
 * four fields first, because instances come from MessagePool and may still hold an earlier
 * message's data.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class G2C_TransferToFriendPositionResponse : pb::IMessage
	{
		int rpcId_ = default(int);

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		string message_ = "";

		public string Message
		{
			get { return message_; }
			// CheckNotNull throws on a null Message, which keeps the Length checks in WriteTo and
			// CalculateSize from failing on null.
			set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		int error_ = default(int);

		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		long selfServerUuid_ = default(long);

		public long SelfServerUuid
		{
			get { return selfServerUuid_; }
			set { selfServerUuid_ = value; }
		}

		public static pb::MessageParser<G2C_TransferToFriendPositionResponse> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<G2C_TransferToFriendPositionResponse> _parser = new pb::MessageParser<G2C_TransferToFriendPositionResponse>(() => (G2C_TransferToFriendPositionResponse) MessagePool.Instance.Fetch(typeof(G2C_TransferToFriendPositionResponse)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			// An empty string is not written, so an empty Message and a missing one both read back
			// as empty.
			if (Message.Length != 0)
			{
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0)
			{
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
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
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (SelfServerUuid != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			rpcId_ = default(int);
			message_ = "";
			error_ = default(int);
			selfServerUuid_ = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 720:
				{
					RpcId = input.ReadInt32();
					break;
				}
				// Tag 730 is field 91 with wire type 2, a length-prefixed string, unlike the
				// varint tags around it.
				case 730:
				{
					Message = input.ReadString();
					break;
				}
				case 736:
				{
					Error = input.ReadInt32();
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
