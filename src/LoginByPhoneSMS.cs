/*
 * Defines wire messages for SMS phone login, token login and ID-card binding as three
 * request/response pairs, each implementing the Google.Protobuf IMessage contract by hand. A
 * sender fills properties, then calls CalculateSize and WriteTo; a receiver takes an instance from
 * the static Parser, whose factory gets it from MessagePool, and MergeFrom fills it from a
 * CodedInputStream. Every message carries RpcId at field 90, and each response also carries
 * Message at field 91 and Error at field 92. A field equal to its default is neither written nor
 * counted, and MergeFrom resets every field before reading, so a field that was not sent reads
 * back as its default.
 */
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Request carrying PhoneCode, Captcha and MachineCode as string fields 1 to 3, plus RpcId as
	/// field 90.
	/// </summary>
	public class Request_LoginByPhoneSMS_20028 : Google.Protobuf.IMessage
	{
		/// <summary>
		/// The parser's factory takes the instance to fill from MessagePool instead of allocating
		/// with new, so the instance may already hold values; this is why MergeFrom clears every
		/// field before reading.
		/// </summary>
		private static readonly MessageParser<Request_LoginByPhoneSMS_20028> _parser = new MessageParser<Request_LoginByPhoneSMS_20028>(() => (Request_LoginByPhoneSMS_20028)MessagePool.Instance.Fetch(typeof(Request_LoginByPhoneSMS_20028)));
		public static MessageParser<Request_LoginByPhoneSMS_20028> Parser { get { return _parser; } }

		/// <summary>
		/// String fields start as empty strings rather than null, the same value MergeFrom resets
		/// them to.
		/// </summary>
		private string phoneCode_ = "";
		public string PhoneCode
		{
			get { return phoneCode_; }
			// CheckNotNull throws ArgumentNullException on null, as in every string setter here,
			// so WriteTo and CalculateSize can read Length without a null check; assign an empty
			// string to clear a value.
			set { phoneCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string captcha_ = "";
		public string Captcha
		{
			get { return captcha_; }
			set { captcha_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string machineCode_ = "";
		public string MachineCode
		{
			get { return machineCode_; }
			set { machineCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		/// <summary>
		/// Emits each non-default field as a tag followed by its value, in ascending field-number
		/// order; an empty string or a zero produces no bytes at all, and the reader's reset
		/// restores that default.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (PhoneCode.Length != 0)
			{
				// Tag 10 is (field 1 << 3) | wire type 2, a length-delimited string; tags 18 and
				// 26 below are fields 2 and 3 built the same way.
				output.WriteRawTag(10);
				output.WriteString(PhoneCode);
			}
			if (Captcha.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Captcha);
			}
			if (MachineCode.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(MachineCode);
			}
			if (RpcId != 0)
			{
				// Field 90 with varint wire type gives tag 720, which takes two varint bytes: 720
				// & 127 = 80, plus the continuation bit 128 gives 208, and 720 >> 7 = 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// Must count exactly the bytes WriteTo emits under the same conditions, so a field added
		/// to WriteTo needs a matching term here.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (PhoneCode.Length != 0)
			{
				// One byte for tag 10 plus ComputeStringSize, which includes the length prefix:
				// "abc" costs 1 + (1 + 3) = 5 bytes.
				size += 1 + CodedOutputStream.ComputeStringSize(PhoneCode);
			}
			if (Captcha.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Captcha);
			}
			if (MachineCode.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(MachineCode);
			}
			if (RpcId != 0)
			{
				// Two tag bytes because field 90 needs a two-byte tag: RpcId 5 costs 2 + 1 = 3
				// bytes, while a negative RpcId is sign-extended to a 10-byte varint and costs 12.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Replaces rather than merges: all fields go back to their defaults, then tags are read
		/// and dispatched one by one.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			// Without this reset, an instance filled before would keep old values for any field
			// the new input leaves out, because WriteTo never sends defaults.
			phoneCode_ = "";
			captcha_ = "";
			machineCode_ = "";
			rpcId_ = 0;
			uint tag;
			// ReadTag returns 0 once the input is exhausted, which ends the loop; a field repeated
			// in the input keeps the last value read.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Any tag not listed, including a known field number arriving with another
					// wire type, is passed over by SkipLastField instead of failing the parse.
					default:
						input.SkipLastField();
						break;
					case 10:
						PhoneCode = input.ReadString();
						break;
					case 18:
						Captcha = input.ReadString();
						break;
					case 26:
						MachineCode = input.ReadString();
						break;
					// 720 is the decoded tag value, not the two raw bytes 208, 5 that WriteTo
					// writes for it.
					case 720:
						RpcId = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response to the phone login request: AccountId, Key, server and list-server addresses, Token
	/// and ban details as fields 2 to 8, 10 and 11, then RpcId, Message and Error at fields 90 to
	/// 92.
	/// </summary>
	public class Response_LoginByPhoneSMS_20029 : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<Response_LoginByPhoneSMS_20029> _parser = new MessageParser<Response_LoginByPhoneSMS_20029>(() => (Response_LoginByPhoneSMS_20029)MessagePool.Instance.Fetch(typeof(Response_LoginByPhoneSMS_20029)));
		public static MessageParser<Response_LoginByPhoneSMS_20029> Parser { get { return _parser; } }

		/// <summary>
		/// RpcId, Message and Error are declared first but have the highest field numbers, so
		/// WriteTo emits them last; declaration order does not affect the wire layout.
		/// </summary>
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
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}


		private long accountId_;
		/// <summary>
		///登录账号ID
		/// </summary>
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		private string key_ = "";
		/// <summary>
		/// 令牌
		/// </summary>
		public string Key
		{
			get { return key_; }
			set { key_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string serverIp_ = "";
		/// <summary>
		/// 跳转服务器IP
		/// </summary>
		public string ServerIp
		{
			get { return serverIp_; }
			set { serverIp_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int serverPort_;
		/// <summary>
		/// 跳转服务器port
		/// </summary>
		public int ServerPort
		{
			get { return serverPort_; }
			set { serverPort_ = value; }
		}

		private string listServerIp_ = "";
		/// <summary>
		/// 列表服务地址Ip，为空则不受限制跳转顶部专线列表服务
		/// </summary>
		public string ListServerIp
		{
			get { return listServerIp_; }
			set { listServerIp_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int listServerPort_;
		/// <summary>
		/// 列表服务地址Port，为空则不受限制跳转所有专线列表服务
		/// </summary>
		public int ListServerPort
		{
			get { return listServerPort_; }
			set { listServerPort_ = value; }
		}

		private string token_ = "";
		/// <summary>
		/// 登录游戏Token
		/// </summary>
		public string Token
		{
			get { return token_; }
			set { token_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private long banToTime_;
		/// <summary>
		/// 封禁截止时间，-1表示时间无限，0表示未被封禁
		/// </summary>
		public long BanToTime
		{
			get { return banToTime_; }
			set { banToTime_ = value; }
		}

		private string banContent_ = "";
		/// <summary>
		/// 封禁内容
		/// </summary>
		public string BanContent
		{
			get { return banContent_; }
			set { banContent_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Writes the one-byte-tag fields 2 to 11 first, then the two-byte-tag fields 90 to 92;
		/// each skip condition mirrors a term in CalculateSize.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				// Tag 16 is field 2 as a varint; ServerPort, ListServerPort and BanToTime use the
				// varint tags 40, 56 and 80, and the strings use the length-delimited tags 26, 34,
				// 50, 66 and 90.
				output.WriteRawTag(16);
				output.WriteInt64(AccountId);
			}
			if (Key.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Key);
			}
			if (ServerIp.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(ServerIp);
			}
			if (ServerPort != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(ServerPort);
			}
			if (ListServerIp.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(ListServerIp);
			}
			if (ListServerPort != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(ListServerPort);
			}
			if (Token.Length != 0)
			{
				output.WriteRawTag(66);
				output.WriteString(Token);
			}
			// A BanToTime of 0 is not written, so the receiver reads back 0; -1 is written as a
			// 10-byte varint and so costs 11 bytes with its tag.
			if (BanToTime != 0L)
			{
				output.WriteRawTag(80);
				output.WriteInt64(BanToTime);
			}
			if (BanContent.Length != 0)
			{
				output.WriteRawTag(90);
				output.WriteString(BanContent);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0)
			{
				// Bytes 218, 5 encode tag 730, field 91 with length-delimited wire type: 730 & 127
				// = 90, plus 128 gives 218, and 730 >> 7 = 5.
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0)
			{
				// Bytes 224, 5 encode tag 736, field 92 as a varint: 736 & 127 = 96, plus 128
				// gives 224, and 736 >> 7 = 5.
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
			}
		}

		/// <summary>
		/// Field numbers up to 15 fit in a one-byte tag and 90 to 92 need two bytes, which is where
		/// the 1 and 2 prefixes come from.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (Key.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Key);
			}
			if (ServerIp.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ServerIp);
			}
			if (ServerPort != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ServerPort);
			}
			if (ListServerIp.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ListServerIp);
			}
			if (ListServerPort != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ListServerPort);
			}
			if (Token.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Token);
			}
			if (BanToTime != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(BanToTime);
			}
			if (BanContent.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(BanContent);
			}
			if (RpcId != 0)
			{
				// Example: RpcId 5, Message "ok" and Error 0 add (2 + 1) + (2 + 1 + 2) = 8 bytes
				// to the total, Error adding nothing.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// Resets all twelve fields, then sends each decoded tag to its setter; tag 730 here is the
		/// decoded form of the raw bytes 218, 5.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			key_ = "";
			serverIp_ = "";
			serverPort_ = 0;
			listServerIp_ = "";
			listServerPort_ = 0;
			token_ = "";
			banToTime_ = 0L;
			banContent_ = "";
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 16:
						AccountId = input.ReadInt64();
						break;
					case 26:
						Key = input.ReadString();
						break;
					case 34:
						ServerIp = input.ReadString();
						break;
					case 40:
						ServerPort = input.ReadInt32();
						break;
					case 50:
						ListServerIp = input.ReadString();
						break;
					case 56:
						ListServerPort = input.ReadInt32();
						break;
					case 66:
						Token = input.ReadString();
						break;
					case 80:
						BanToTime = input.ReadInt64();
						break;
					case 90:
						BanContent = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 730:
						Message = input.ReadString();
						break;
					case 736:
						Error = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Token login request: Token at field 2 (tag 18), MachineCode at field 3 (tag 26) and RpcId at
	/// field 90; nothing is written at field 1.
	/// </summary>
	public class Request_LoginByToken_20030 : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<Request_LoginByToken_20030> _parser = new MessageParser<Request_LoginByToken_20030>(() => (Request_LoginByToken_20030)MessagePool.Instance.Fetch(typeof(Request_LoginByToken_20030)));
		public static MessageParser<Request_LoginByToken_20030> Parser { get { return _parser; } }

		private string token_ = "";
		public string Token
		{
			get { return token_; }
			set { token_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string machineCode_ = "";
		public string MachineCode
		{
			get { return machineCode_; }
			set { machineCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		/// <summary>
		/// Same conditional pattern as the phone request: empty strings and a zero RpcId are left
		/// out of the output.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Token.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Token);
			}
			if (MachineCode.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(MachineCode);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// Token "t1", MachineCode empty and RpcId 1 give 1 + (1 + 2) + 2 + 1 = 7 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Token.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Token);
			}
			if (MachineCode.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(MachineCode);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Resets Token, MachineCode and RpcId before reading; a tag 10 in the input falls to the
		/// default branch and is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			token_ = "";
			machineCode_ = "";
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 18:
						Token = input.ReadString();
						break;
					case 26:
						MachineCode = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Uses the same fields, tags and encoding as Response_LoginByPhoneSMS_20029, so the two
	/// produce identical bytes for identical values.
	/// </summary>
	public class Response_LoginByToken_20031 : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<Response_LoginByToken_20031> _parser = new MessageParser<Response_LoginByToken_20031>(() => (Response_LoginByToken_20031)MessagePool.Instance.Fetch(typeof(Response_LoginByToken_20031)));
		public static MessageParser<Response_LoginByToken_20031> Parser { get { return _parser; } }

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
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}


		private long accountId_;
		/// <summary>
		///登录账号ID
		/// </summary>
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		private string key_ = "";
		/// <summary>
		/// 令牌
		/// </summary>
		public string Key
		{
			get { return key_; }
			set { key_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string serverIp_ = "";
		/// <summary>
		/// 跳转服务器IP
		/// </summary>
		public string ServerIp
		{
			get { return serverIp_; }
			set { serverIp_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int serverPort_;
		/// <summary>
		/// 跳转服务器port
		/// </summary>
		public int ServerPort
		{
			get { return serverPort_; }
			set { serverPort_ = value; }
		}

		private string listServerIp_ = "";
		/// <summary>
		/// 列表服务地址Ip，为空则不受限制跳转顶部专线列表服务
		/// </summary>
		public string ListServerIp
		{
			get { return listServerIp_; }
			set { listServerIp_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int listServerPort_;
		/// <summary>
		/// 列表服务地址Port，为空则不受限制跳转所有专线列表服务
		/// </summary>
		public int ListServerPort
		{
			get { return listServerPort_; }
			set { listServerPort_ = value; }
		}

		private string token_ = "";
		/// <summary>
		/// 登录游戏Token
		/// </summary>
		public string Token
		{
			get { return token_; }
			set { token_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private long banToTime_;
		/// <summary>
		/// 封禁截止时间，-1表示时间无限，0表示未被封禁
		/// </summary>
		public long BanToTime
		{
			get { return banToTime_; }
			set { banToTime_ = value; }
		}

		private string banContent_ = "";
		/// <summary>
		/// 封禁内容
		/// </summary>
		public string BanContent
		{
			get { return banContent_; }
			set { banContent_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Writes fields 2 to 8, 10 and 11, then 90 to 92, under the same conditions that
		/// CalculateSize counts.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(AccountId);
			}
			if (Key.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Key);
			}
			if (ServerIp.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(ServerIp);
			}
			if (ServerPort != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(ServerPort);
			}
			if (ListServerIp.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(ListServerIp);
			}
			if (ListServerPort != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(ListServerPort);
			}
			if (Token.Length != 0)
			{
				output.WriteRawTag(66);
				output.WriteString(Token);
			}
			if (BanToTime != 0L)
			{
				output.WriteRawTag(80);
				output.WriteInt64(BanToTime);
			}
			if (BanContent.Length != 0)
			{
				output.WriteRawTag(90);
				output.WriteString(BanContent);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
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
		}

		/// <summary>
		/// Mirrors WriteTo term for term; for example AccountId 300 adds 1 + 2 = 3 bytes, since 300
		/// needs a two-byte varint.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (Key.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Key);
			}
			if (ServerIp.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ServerIp);
			}
			if (ServerPort != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ServerPort);
			}
			if (ListServerIp.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ListServerIp);
			}
			if (ListServerPort != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ListServerPort);
			}
			if (Token.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Token);
			}
			if (BanToTime != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(BanToTime);
			}
			if (BanContent.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(BanContent);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// Clearing every field first means a Key or Token from earlier input cannot survive into a
		/// response that leaves them out.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			key_ = "";
			serverIp_ = "";
			serverPort_ = 0;
			listServerIp_ = "";
			listServerPort_ = 0;
			token_ = "";
			banToTime_ = 0L;
			banContent_ = "";
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 16:
						AccountId = input.ReadInt64();
						break;
					case 26:
						Key = input.ReadString();
						break;
					case 34:
						ServerIp = input.ReadString();
						break;
					case 40:
						ServerPort = input.ReadInt32();
						break;
					case 50:
						ListServerIp = input.ReadString();
						break;
					case 56:
						ListServerPort = input.ReadInt32();
						break;
					case 66:
						Token = input.ReadString();
						break;
					case 80:
						BanToTime = input.ReadInt64();
						break;
					case 90:
						BanContent = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 730:
						Message = input.ReadString();
						break;
					case 736:
						Error = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// ID-card binding request: AccountId at field 1 as a varint (tag 8), IdCardOn, IdCardName and
	/// CaptchaSig as strings at fields 2 to 4, and RpcId at field 90.
	/// </summary>
	public class Request_BindIdCard_20032 : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<Request_BindIdCard_20032> _parser = new MessageParser<Request_BindIdCard_20032>(() => (Request_BindIdCard_20032)MessagePool.Instance.Fetch(typeof(Request_BindIdCard_20032)));
		public static MessageParser<Request_BindIdCard_20032> Parser { get { return _parser; } }

		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		private string idCardOn_ = "";
		public string IdCardOn
		{
			get { return idCardOn_; }
			set { idCardOn_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string idCardName_ = "";
		public string IdCardName
		{
			get { return idCardName_; }
			set { idCardName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string captchaSig_ = "";
		public string CaptchaSig
		{
			get { return captchaSig_; }
			set { captchaSig_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				// Tag 8 is field 1 with varint wire type; an AccountId of 0 is omitted and reads
				// back as 0.
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (IdCardOn.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(IdCardOn);
			}
			if (IdCardName.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(IdCardName);
			}
			if (CaptchaSig.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(CaptchaSig);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// Each field below 16 costs a one-byte tag plus its value, and RpcId a two-byte tag; a
		/// message with every field at its default has size 0.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (IdCardOn.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(IdCardOn);
			}
			if (IdCardName.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(IdCardName);
			}
			if (CaptchaSig.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(CaptchaSig);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Resets all five fields, then fills them from tags 8, 18, 26, 34 and 720, skipping any
		/// other tag.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			idCardOn_ = "";
			idCardName_ = "";
			captchaSig_ = "";
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						AccountId = input.ReadInt64();
						break;
					case 18:
						IdCardOn = input.ReadString();
						break;
					case 26:
						IdCardName = input.ReadString();
						break;
					case 34:
						CaptchaSig = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Reply carrying only RpcId, Message and Error at fields 90 to 92, so every tag it writes is
	/// two bytes long.
	/// </summary>
	public class Response_BindIdCard_20033 : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<Response_BindIdCard_20033> _parser = new MessageParser<Response_BindIdCard_20033>(() => (Response_BindIdCard_20033)MessagePool.Instance.Fetch(typeof(Response_BindIdCard_20033)));
		public static MessageParser<Response_BindIdCard_20033> Parser { get { return _parser; } }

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
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		/// <summary>
		/// Writes in field order 90, 91, 92; a reply with Error 0 and an empty Message carries at
		/// most the RpcId.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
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
		}

		/// <summary>
		/// Example: RpcId 5, Message "ok" and Error 0 give (2 + 1) + (2 + 1 + 2) = 8 bytes, with
		/// Error omitted.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// An empty input ends the loop at once and leaves RpcId 0, an empty Message and Error 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 730:
						Message = input.ReadString();
						break;
					case 736:
						Error = input.ReadInt32();
						break;
				}
			}
		}
	}
}
