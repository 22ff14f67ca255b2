/*
 * Defines a request and response pair encoded with Google.Protobuf coded streams. In each class,
 * WriteTo emits only non-default fields in ascending field-number order, and CalculateSize returns
 * exactly that byte count. MergeFrom resets every field and then reads tags until the input ends.
 * The static Parser creates instances through MessagePool.Instance.Fetch. The response adds
 * Message (field 91) and Error (field 92) next to the RpcId (90) and SelfServerUuid (95) fields
 * that the request also carries, on the same numbers.
 */
using Google.Protobuf;
namespace ETHotfix
{
	//ResourceCreator 自动生成   fd2135a3  dd21  40be  ab13  2baca1e2929b
	public class C2G_MovePlayerToTargetAreaRequest:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<C2G_MovePlayerToTargetAreaRequest> Parser { get { return _parser; } }
		/// <summary>
		/// The factory takes the instance from MessagePool instead of constructing it, so MergeFrom
		/// cannot rely on field initializers and clears every field itself.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2G_MovePlayerToTargetAreaRequest> _parser = new Google.Protobuf.MessageParser<C2G_MovePlayerToTargetAreaRequest>(() => (C2G_MovePlayerToTargetAreaRequest) MessagePool.Instance.Fetch(typeof(C2G_MovePlayerToTargetAreaRequest)));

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

		private int targetIndex_;
		public int TargetIndex
		{
			get { return targetIndex_; }
			set { targetIndex_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// A field equal to 0 is left out, and MergeFrom's reset makes it read back as 0, so
			// zero and absent are the same on the wire.
			if (TargetIndex != 0)
			{
				// Tag 0x08 is field 1 with varint wire type (1 << 3 | 0), which MergeFrom matches
				// as case 8.
				output.WriteRawTag(0x08);
				output.WriteInt32(TargetIndex);
			}
			if (RpcId != 0)
			{
				// Field numbers from 16 up need a two-byte varint tag: 0xd0 0x05 is 0x50 + 5 × 128
				// = 720, meaning field 90 with varint wire type, which is case 720 in MergeFrom.
				output.WriteRawTag(0xd0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0L)
			{
				// 0xf8 0x05 is 0x78 + 640 = 760, which is field 95 with varint wire type.
				output.WriteRawTag(0xf8, 0x5);
				output.WriteInt64(SelfServerUuid);
			}
		}

		/// <summary>
		/// The result must equal the bytes WriteTo emits, so each term is the tag length plus the
		/// varint length of the value. The checks run in a different order from WriteTo, but the
		/// sum does not depend on order.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;

			if (RpcId != 0)
			{
				// Example: RpcId = 300 encodes as the two varint bytes 0xAC 0x02 and adds 2 + 2 =
				// 4. A negative int32 is sign-extended and adds 2 + 10.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (TargetIndex != 0)
			{
				// TargetIndex is field 1, so its tag takes one byte; TargetIndex = 3 adds 1 + 1 =
				// 2.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TargetIndex);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All fields are cleared first, so a field absent from the input ends at 0 instead of
			// a value the instance already held.
			targetIndex_ = 0;
			rpcId_ = 0;
			selfServerUuid_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. A field that appears
			// twice is overwritten, so the last occurrence wins.
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 8: {
						TargetIndex = input.ReadInt32();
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
					// Unknown tags are skipped rather than rejected, including a known field
					// number that arrives with another wire type.
					input.SkipLastField();
					break;
				}
		}

	}

	//ResourceCreator 自动生成   05f266b5  ef7d  4a11  bc18  fa9d31d23f7d
	public class G2C_MovePlayerToTargetAreaResponse:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<G2C_MovePlayerToTargetAreaResponse> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<G2C_MovePlayerToTargetAreaResponse> _parser = new Google.Protobuf.MessageParser<G2C_MovePlayerToTargetAreaResponse>(() => (G2C_MovePlayerToTargetAreaResponse) MessagePool.Instance.Fetch(typeof(G2C_MovePlayerToTargetAreaResponse)));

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
			// Message starts as "", and CheckNotNull throws on null, so Message.Length can be read
			// in WriteTo and CalculateSize without a null check.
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

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(0xd0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0)
			{
				// 0xda 0x05 is 730, which is field 91 with wire type 2 (length-delimited), so
				// WriteString emits a length prefix and then the UTF-8 bytes.
				output.WriteRawTag(0xda, 0x5);
				output.WriteString(Message);
			}
			if (Error != 0)
			{
				output.WriteRawTag(0xe0, 0x5);
				// 0xe0 0x05 is 736, which is field 92 with varint wire type.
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
				// ComputeStringSize already counts the length prefix, so a 5-byte string adds 2 +
				// 1 + 5 = 8.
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

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			rpcId_ = 0;
			// Message goes back to "" rather than null, keeping the non-null rule the setter
			// enforces.
			message_ = "";
			error_ = 0;
			selfServerUuid_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 730: {
						Message = input.ReadString();
						break;
					}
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
