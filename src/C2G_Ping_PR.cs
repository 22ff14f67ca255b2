/*
 * Encodes a ping exchange. The request carries ClientTimestamp as field 1 and the response carries
 * ServerTimestamp as field 2. Both sit next to RpcId (field 90) and SelfServerUuid (field 95), and
 * the response also has Message (91) and Error (92). WriteTo emits only non-zero fields in
 * ascending field order, CalculateSize gives the same byte count, and MergeFrom zeroes every field
 * before reading tags until the input ends. Parsing goes through the static Parser, whose factory
 * takes instances from MessagePool.
 */
using Google.Protobuf;
namespace ETHotfix
{
	//ResourceCreator 自动生成   aa79e411  8614  42ec  b52d  bcb6ee17b731
	public class C2G_PingRequest:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<C2G_PingRequest> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2G_PingRequest> _parser = new Google.Protobuf.MessageParser<C2G_PingRequest>(() => (C2G_PingRequest) MessagePool.Instance.Fetch(typeof(C2G_PingRequest)));

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long selfServerUuid_;
		public long SelfServerUuid
		{
			get { return selfServerUuid_; }
			set { selfServerUuid_ = value; }
		}

		private long clientTimestamp_;
		public long ClientTimestamp
		{
			get { return clientTimestamp_; }
			set { clientTimestamp_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// A ClientTimestamp of 0 is not written and reads back as 0, so a zero timestamp
			// cannot be told apart from a missing one.
			if (ClientTimestamp != 0L)
			{
				output.WriteRawTag(0x08);
				// The value is written as a plain int64 varint, not zigzag-encoded, so any
				// negative timestamp costs 10 bytes.
				output.WriteInt64(ClientTimestamp);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(0xd0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0L)
			{
				output.WriteRawTag(0xf8, 0x5);
				output.WriteInt64(SelfServerUuid);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (ClientTimestamp != 0L)
			{
				// The tag takes one byte because field 1 is below 16. For example, 1,000,000 needs
				// a 3-byte varint (it lies between 2^14 and 2^21), adding 1 + 3 = 4.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ClientTimestamp);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every field is reset first, so a field missing from the input ends at 0 instead of a
			// value left in the instance.
			clientTimestamp_ = 0L;
			rpcId_ = 0;
			selfServerUuid_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					// The case labels are the raw tags that WriteTo emits: 8 is field 1 varint,
					// 720 is field 90, and 760 is field 95.
					case 8: {
						ClientTimestamp = input.ReadInt64();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 760: {
						SelfServerUuid = input.ReadInt64();
						break;
					}
				default:
					input.SkipLastField();
					break;
				}
		}

	}

	//ResourceCreator 自动生成   1cdb381a  2b02  4a81  90ec  aa98581c292e
	public class G2C_PingResponse:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<G2C_PingResponse> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<G2C_PingResponse> _parser = new Google.Protobuf.MessageParser<G2C_PingResponse>(() => (G2C_PingResponse) MessagePool.Instance.Fetch(typeof(G2C_PingResponse)));

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private long selfServerUuid_;
		public long SelfServerUuid
		{
			get { return selfServerUuid_; }
			set { selfServerUuid_ = value; }
		}

		private long serverTimestamp_;
		public long ServerTimestamp
		{
			get { return serverTimestamp_; }
			set { serverTimestamp_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// 0x10 = 16 is field 2 with varint wire type; field 1 is not used by the response.
			if (ServerTimestamp != 0L)
			{
				output.WriteRawTag(0x10);
				output.WriteInt64(ServerTimestamp);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(0xd0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(0xda, 0x5);
				// An empty Message is skipped, so an empty string and one never set look the same
				// on the wire.
				output.WriteString(Message);
			}
			if (Error != 0)
			{
				output.WriteRawTag(0xe0, 0x5);
				output.WriteInt32(Error);
			}
			if (SelfServerUuid != 0L)
			{
				output.WriteRawTag(0xf8, 0x5);
				output.WriteInt64(SelfServerUuid);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (SelfServerUuid != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (ServerTimestamp != 0L)
			{
				// For example, a value of 2^35 has 36 significant bits and needs 6 varint bytes,
				// adding 1 + 6 = 7.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ServerTimestamp);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All five fields are reset before reading; Message returns to "" so that
			// Message.Length stays readable.
			serverTimestamp_ = 0L;
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			selfServerUuid_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 16: {
						ServerTimestamp = input.ReadInt64();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 730: {
						Message = input.ReadString();
						break;
					}
					// Tag 736 is field 92 varint. As with the other cases, a repeated occurrence
					// overwrites the earlier value.
					case 736: {
						Error = input.ReadInt32();
						break;
					}
					case 760: {
						SelfServerUuid = input.ReadInt64();
						break;
					}
				default:
					input.SkipLastField();
					break;
				}
		}

	}

}
