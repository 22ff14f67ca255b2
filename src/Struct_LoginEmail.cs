/*
 * Defines three pooled protobuf messages: an email registration request, its reply, and an account
 * login request. Each holds its own fields plus RpcId, Message and Error on field numbers 90 to
 * 92. Parsing goes through the static Parser, whose factory takes an instance from MessagePool
 * instead of allocating one. MergeFrom then resets every field before reading, so a reused
 * instance never keeps values from its last use. WriteTo skips fields that hold their default, and
 * CalculateSize has to count exactly the bytes WriteTo emits, field by field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

	#region Messages
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Login_RegisterEmail_Request_20010: pb::IMessage {
		/// <summary>
		/// Instances made during parsing come from MessagePool, so a parsed message may be an
		/// object used before; the reset at the start of MergeFrom is what keeps that from leaking
		/// old values.
		/// </summary>
		static readonly pb::MessageParser<Login_RegisterEmail_Request_20010> _parser = new pb::MessageParser<Login_RegisterEmail_Request_20010>(() => (Login_RegisterEmail_Request_20010) MessagePool.Instance.Fetch(typeof (Login_RegisterEmail_Request_20010)));
		public static pb::MessageParser<Login_RegisterEmail_Request_20010> Parser { get { return _parser; } }

		private string name_ = "";
		public string Name {
			get { return name_; }
			set {
				// CheckNotNull throws on null, which keeps every string field non-null, so WriteTo
				// and CalculateSize can read Length without a null check.
				name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private string email_ = "";
		public string Email {
			get { return email_; }
			set {
				email_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private string password_ = "";
		public string Password {
			get { return password_; }
			set {
				password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// RpcId, Message and Error use field numbers 90, 91 and 92 in all three login messages,
		/// which puts their tags above 127 and makes each tag two bytes long.
		/// </summary>
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		/// <summary>
		/// A field equal to its default (empty string or 0) is not written; the reader still gets
		/// that default because MergeFrom resets before reading. A tag is the field number shifted
		/// left 3 plus the wire type: 10 is field 1 length-delimited, 18 field 2, 26 field 3.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (Name.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Name);
			}
			if (Email.Length != 0) {
				output.WriteRawTag(18);
				output.WriteString(Email);
			}
			if (Password.Length != 0) {
				output.WriteRawTag(26);
				output.WriteString(Password);
			}
			if (RpcId != 0) {
				// 720 is field 90 with wire type 0 (90 << 3), written as a two-byte varint: 720 &
				// 127 = 80, plus the continuation bit gives 208, and 720 >> 7 = 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0) {
				// 218,5 encodes 730 (field 91, wire type 2), and 224,5 below encodes 736 (field
				// 92, wire type 0), in the same way.
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0) {
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
			}
		}

		/// <summary>
		/// Counts one tag byte for fields 1 to 3 and two for fields 90 to 92, plus the value.
		/// Example: Name "abc" adds 1 + (1 length byte + 3) = 5, and RpcId 1 adds 2 + 1 = 3.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (Name.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
			}
			if (Email.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Email);
			}
			if (Password.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
			}
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				// A negative int32 is sign-extended to a 10-byte varint, so Error = -1 costs 2 +
				// 10 = 12 bytes.
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// Resets all fields first, since the instance may come from MessagePool holding an earlier
		/// message, and any field absent from the input must read as its default. The loop ends
		/// when ReadTag returns 0 at the end of the input.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			name_ = "";
			email_ = "";
			password_ = "";
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					// Any tag not listed is skipped rather than failing the parse, including a
					// known field number sent with a different wire type, because that produces a
					// different tag value.
					default:
						input.SkipLastField();
						break;
					case 10: {
						// A repeated tag overwrites the earlier value, so the last occurrence
						// wins.
						Name = input.ReadString();
						break;
					}
					case 18: {
						Email = input.ReadString();
						break;
					}
					case 26: {
						Password = input.ReadString();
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
					case 736: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Login_RegisterEmail_Response_20011: pb::IMessage {
		static readonly pb::MessageParser<Login_RegisterEmail_Response_20011> _parser = new pb::MessageParser<Login_RegisterEmail_Response_20011>(() => (Login_RegisterEmail_Response_20011) MessagePool.Instance.Fetch(typeof (Login_RegisterEmail_Response_20011)));
		public static pb::MessageParser<Login_RegisterEmail_Response_20011> Parser { get { return _parser; } }

		/// <summary>
		/// AccountId is field 2 with wire type 0 (tag 16) and is read as a 64-bit varint; this
		/// message has no field 1.
		/// </summary>
		private long accountId_;
		public long AccountId {
			get { return accountId_; }
			set {
				accountId_ = value;
			}
		}

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (AccountId != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0) {
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (AccountId != 0L) {
				// Must match WriteInt64 above: one tag byte plus the varint length of the long.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// Uses the same reset-then-read pattern as the request, so a pooled reply starts with
		/// AccountId 0 and an empty Message before any tag is read.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			accountId_ = 0L;
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 16: {
						AccountId = input.ReadInt64();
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
					case 736: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Login_AccountLogin_Request_20020: pb::IMessage {
		static readonly pb::MessageParser<Login_AccountLogin_Request_20020> _parser = new pb::MessageParser<Login_AccountLogin_Request_20020>(() => (Login_AccountLogin_Request_20020) MessagePool.Instance.Fetch(typeof (Login_AccountLogin_Request_20020)));
		public static pb::MessageParser<Login_AccountLogin_Request_20020> Parser { get { return _parser; } }

		/// <summary>
		/// Account and Password are fields 1 and 2 (tags 10 and 18), while the register request
		/// puts Email at field 2 and Password at field 3.
		/// </summary>
		private string account_ = "";
		public string Account {
			get { return account_; }
			set {
				account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private string password_ = "";
		public string Password {
			get { return password_; }
			set {
				password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (Account.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Account);
			}
			if (Password.Length != 0) {
				output.WriteRawTag(18);
				output.WriteString(Password);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0) {
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (Account.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
			}
			if (Password.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
			}
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// The reset list mirrors the five fields. A field added to the class needs a line here as
		/// well as in WriteTo and CalculateSize, or a pooled instance would keep its old value when
		/// the input omits it.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			account_ = "";
			password_ = "";
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						Account = input.ReadString();
						break;
					}
					case 18: {
						Password = input.ReadString();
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
					case 736: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	#endregion

}
