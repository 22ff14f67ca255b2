/*
 * Defines login and SMS-captcha messages that encode themselves in the protobuf wire format by
 * hand, using Google.Protobuf's CodedOutputStream and CodedInputStream. Every class follows one
 * pattern. A static Parser gets instances from MessagePool.Instance.Fetch. WriteTo emits each
 * non-default field as a tag plus a value, and CalculateSize predicts exactly those bytes.
 * MergeFrom resets every field and then reads tags until the input ends. WriteTo, CalculateSize
 * and MergeFrom must agree on field numbers, wire types and default checks, so any field change
 * has to be made in all three.
 */
namespace ETHotfix
{
	/// <summary>
	/// Account login response. Fields 2 to 7 and 10 to 11 carry AccountId, Key, ServerIp,
	/// ServerPort, ListServerIp, ListServerPort, BanToTime and BanContent, followed by RpcId,
	/// Message and Error at field numbers 90, 91 and 92. Field numbers 1, 8 and 9 have no case in
	/// MergeFrom, so input carrying them falls to the skip branch.
	/// </summary>
	public class Login_AccountLogin_Response_20021: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Login_AccountLogin_Response_20021> Parser { get { return _parser; } }		
			/// <summary>
			/// The factory takes its instance from MessagePool.Instance.Fetch instead of a
			/// constructor, and MergeFrom then fills it. The reset at the top of MergeFrom keeps
			/// earlier values out of the result wherever the instance came from.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Login_AccountLogin_Response_20021> _parser = new Google.Protobuf.MessageParser<Login_AccountLogin_Response_20021>(() => { return (Login_AccountLogin_Response_20021) MessagePool.Instance.Fetch(typeof (Login_AccountLogin_Response_20021)); });
			private long accountId_;
			public long AccountId {
				get { return accountId_; }
				set {
					accountId_ = value;
				}
			}
			/// <summary>
			/// Strings start empty rather than null, and the setter's CheckNotNull throws
			/// ArgumentNullException on null. So Key.Length in WriteTo and CalculateSize never
			/// meets a null reference; the same holds for every string field in this file.
			/// </summary>
			private string key_ = "";
			public string Key {
				get { return key_; }
				set {
					key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private string serverIp_ = "";
			public string ServerIp {
				get { return serverIp_; }
				set {
					serverIp_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int serverPort_;
			public int ServerPort {
				get { return serverPort_; }
				set {
					serverPort_ = value;
				}
			}
			private string listServerIp_ = "";
			public string ListServerIp {
				get { return listServerIp_; }
				set {
					listServerIp_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int listServerPort_;
			public int ListServerPort {
				get { return listServerPort_; }
				set {
					listServerPort_ = value;
				}
			}
			private long banToTime_;
			public long BanToTime {
				get { return banToTime_; }
				set {
					banToTime_ = value;
				}
			}
			private string banContent_ = "";
			public string BanContent {
				get { return banContent_; }
				set {
					banContent_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			/// <summary>
			/// RpcId, Message and Error use the same field numbers (90, 91, 92) and the same tags
			/// in every class of this file that has them.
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
					message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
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
			/// Writes fields in ascending field-number order, skipping any that holds its default
			/// (0 or an empty string). A message with every field at default writes nothing at all.
			/// CalculateSize tests exactly the same conditions, so the two must change together.
			/// </summary>
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		    if (AccountId != 0) {
		      // A tag is (field number << 3) | wire type. So 16 is field 2 as a varint (wire type
		      // 0), and 26 = (3 << 3) | 2 is field 3 as a length-delimited string.
		      output.WriteRawTag(16);
		      output.WriteInt64(AccountId);
		    }
		    if (Key.Length != 0) {
		      output.WriteRawTag(26);
		      output.WriteString(Key);
		    }
		    if (ServerIp.Length != 0) {
		      output.WriteRawTag(34);
		      output.WriteString(ServerIp);
		    }
		    // Ports are written as int32 varints: 8080 takes two bytes, while a negative value
		    // would take ten because it is sign-extended.
		    if (ServerPort != 0) {
		      output.WriteRawTag(40);
		      output.WriteInt32(ServerPort);
		    }
		    if (ListServerIp.Length != 0) {
		      output.WriteRawTag(50);
		      output.WriteString(ListServerIp);
		    }
		    if (ListServerPort != 0) {
		      output.WriteRawTag(56);
		      output.WriteInt32(ListServerPort);
		    }
		    if (BanToTime != 0) {
		      output.WriteRawTag(80);
		      output.WriteInt64(BanToTime);
		    }
		    if (BanContent.Length != 0) {
		      output.WriteRawTag(90);
		      output.WriteString(BanContent);
		    }
		    if (RpcId != 0) {
		      // Field 90 as a varint gives tag 720, which needs two varint bytes. 720 & 0x7F = 80;
		      // adding the continuation bit 128 gives 208, and 720 >> 7 = 5. Likewise 218, 5
		      // encodes 730 (field 91, string) and 224, 5 encodes 736 (field 92, varint).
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

		  /// <summary>
		  /// Returns the exact byte count WriteTo will produce by adding, for each non-default
		  /// field, its tag length and its encoded value length. Example: AccountId = 300 adds 1 +
		  /// 2 = 3, since 300 needs 9 bits and therefore two varint bytes. Key = "abc" adds 1 + (1
		  /// length byte + 3 UTF-8 bytes) = 5. With every other field at default the total is 8.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (AccountId != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
		    }
		    if (Key.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
		    }
		    if (ServerIp.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ServerIp);
		    }
		    if (ServerPort != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerPort);
		    }
		    if (ListServerIp.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ListServerIp);
		    }
		    if (ListServerPort != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ListServerPort);
		    }
		    if (BanToTime != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(BanToTime);
		    }
		    if (BanContent.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(BanContent);
		    }
		    if (RpcId != 0) {
		      // The 2 is the two-byte tag for field numbers 90 to 92 (the 208, 5 pair in WriteTo).
		      // Field numbers 1 to 15 fit a one-byte tag and 16 to 2047 need two, so moving a
		      // field between those ranges changes this constant.
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    if (Message.Length != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
		    }
		    if (Error != 0) {
		      // ComputeInt32Size counts a negative int as ten bytes because it is sign-extended to
		      // 64 bits, so Error = -1 adds 2 + 10 = 12.
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
		    }
		    return size;
		  }

		  /// <summary>
		  /// Reads fields until ReadTag returns 0 at the end of the input. Every field is reset to
		  /// its default first, so a field missing from the input ends as 0 or empty rather than
		  /// keeping an earlier value. This replaces the object's contents instead of merging into
		  /// them.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    accountId_ = 0;
		    key_ = "";
		    serverIp_ = "";
		    serverPort_ = 0;
		    listServerIp_ = "";
		    listServerPort_ = 0;
		    banToTime_ = 0;
		    banContent_ = "";
		    rpcId_ = 0;
		    message_ = "";
		    error_ = 0;
		    uint tag;
		    // Tags are compared whole, wire type included. A known field number sent with a
		    // different wire type therefore matches no case and goes to default.
		    while ((tag = input.ReadTag()) != 0) {
		    switch(tag) {
			      default:
			        // Unknown or mismatched fields are skipped and not stored, so they do not
			        // reappear if this object is written again.
			        input.SkipLastField();
			        break;
			      case 16: {
			        // Each case assigns rather than accumulates, so if a field number appears
			        // twice in the input, the later value wins.
			        AccountId = input.ReadInt64();
			        break;
			      }
			      case 26: {
			        Key = input.ReadString();
			        break;
			      }
			      case 34: {
			        ServerIp = input.ReadString();
			        break;
			      }
			      case 40: {
			        ServerPort = input.ReadInt32();
			        break;
			      }
			      case 50: {
			        ListServerIp = input.ReadString();
			        break;
			      }
			      case 56: {
			        ListServerPort = input.ReadInt32();
			        break;
			      }
			      case 80: {
			        BanToTime = input.ReadInt64();
			        break;
			      }
			      case 90: {
			        BanContent = input.ReadString();
			        break;
			      }
			      // 720, 730 and 736 are the decoded values of the two-byte tags written as 208,5,
			      // 218,5 and 224,5 in WriteTo.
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

	/// <summary>
	/// Request carrying WxCode at field 1 (tag 10 = (1 &lt;&lt; 3) | 2), plus RpcId, Message and
	/// Error at fields 90 to 92.
	/// </summary>
	public class Login_WechatLogin_Request_20022: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Login_WechatLogin_Request_20022> Parser { get { return _parser; } }		
			private static readonly Google.Protobuf.MessageParser<Login_WechatLogin_Request_20022> _parser = new Google.Protobuf.MessageParser<Login_WechatLogin_Request_20022>(() => { return (Login_WechatLogin_Request_20022) MessagePool.Instance.Fetch(typeof (Login_WechatLogin_Request_20022)); });
			private string wxCode_ = "";
			public string WxCode {
				get { return wxCode_; }
				set {
					wxCode_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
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
					message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int error_;
			public int Error {
				get { return error_; }
				set {
					error_ = value;
				}
			}
			
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		    // With WxCode empty and the other fields at zero, nothing is written and CalculateSize
		    // returns 0.
		    if (WxCode.Length != 0) {
		      output.WriteRawTag(10);
		      output.WriteString(WxCode);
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

		  /// <summary>
		  /// Example: a 20-character ASCII WxCode and RpcId = 7 give (1 + 1 + 20) + (2 + 1) = 25
		  /// bytes.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (WxCode.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(WxCode);
		    }
		    if (RpcId != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    if (Message.Length != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
		    }
		    if (Error != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
		    }
		    return size;
		  }

		  /// <summary>
		  /// Uses the same reset-then-read order as the other classes: the four fields return to
		  /// their defaults before the loop starts.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    wxCode_ = "";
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
			        WxCode = input.ReadString();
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

	/// <summary>
	/// Uses the same field numbers, types and tags as Login_AccountLogin_Response_20021, so bytes
	/// written by either class decode into the other field for field.
	/// </summary>
	public class Login_WechatLogin_Response_20023: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Login_WechatLogin_Response_20023> Parser { get { return _parser; } }		
			private static readonly Google.Protobuf.MessageParser<Login_WechatLogin_Response_20023> _parser = new Google.Protobuf.MessageParser<Login_WechatLogin_Response_20023>(() => { return (Login_WechatLogin_Response_20023) MessagePool.Instance.Fetch(typeof (Login_WechatLogin_Response_20023)); });
			private long accountId_;
			public long AccountId {
				get { return accountId_; }
				set {
					accountId_ = value;
				}
			}
			private string key_ = "";
			public string Key {
				get { return key_; }
				set {
					key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private string serverIp_ = "";
			public string ServerIp {
				get { return serverIp_; }
				set {
					serverIp_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int serverPort_;
			public int ServerPort {
				get { return serverPort_; }
				set {
					serverPort_ = value;
				}
			}
			private string listServerIp_ = "";
			public string ListServerIp {
				get { return listServerIp_; }
				set {
					listServerIp_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int listServerPort_;
			public int ListServerPort {
				get { return listServerPort_; }
				set {
					listServerPort_ = value;
				}
			}
			private long banToTime_;
			public long BanToTime {
				get { return banToTime_; }
				set {
					banToTime_ = value;
				}
			}
			private string banContent_ = "";
			public string BanContent {
				get { return banContent_; }
				set {
					banContent_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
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
					message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int error_;
			public int Error {
				get { return error_; }
				set {
					error_ = value;
				}
			}
			
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		    if (AccountId != 0) {
		      output.WriteRawTag(16);
		      output.WriteInt64(AccountId);
		    }
		    if (Key.Length != 0) {
		      output.WriteRawTag(26);
		      output.WriteString(Key);
		    }
		    if (ServerIp.Length != 0) {
		      output.WriteRawTag(34);
		      output.WriteString(ServerIp);
		    }
		    if (ServerPort != 0) {
		      output.WriteRawTag(40);
		      output.WriteInt32(ServerPort);
		    }
		    if (ListServerIp.Length != 0) {
		      output.WriteRawTag(50);
		      output.WriteString(ListServerIp);
		    }
		    if (ListServerPort != 0) {
		      output.WriteRawTag(56);
		      output.WriteInt32(ListServerPort);
		    }
		    if (BanToTime != 0) {
		      // Tag 80 = (10 << 3) | 0, field 10 as a varint; field numbers 8 and 9 are unused in
		      // this layout.
		      output.WriteRawTag(80);
		      output.WriteInt64(BanToTime);
		    }
		    if (BanContent.Length != 0) {
		      output.WriteRawTag(90);
		      output.WriteString(BanContent);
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

		  /// <summary>
		  /// Each "1 +" covers the one-byte tag of a field numbered 2 to 11. For example, BanToTime
		  /// = 1000 needs 10 bits, so its branch adds 1 + 2 = 3.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (AccountId != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
		    }
		    if (Key.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
		    }
		    if (ServerIp.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ServerIp);
		    }
		    if (ServerPort != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerPort);
		    }
		    if (ListServerIp.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ListServerIp);
		    }
		    if (ListServerPort != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ListServerPort);
		    }
		    if (BanToTime != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(BanToTime);
		    }
		    if (BanContent.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(BanContent);
		    }
		    if (RpcId != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    if (Message.Length != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
		    }
		    if (Error != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
		    }
		    return size;
		  }

		  /// <summary>
		  /// Clears all eleven fields before decoding, so the instance never mixes values from this
		  /// input with values it held before.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    accountId_ = 0;
		    key_ = "";
		    serverIp_ = "";
		    serverPort_ = 0;
		    listServerIp_ = "";
		    listServerPort_ = 0;
		    banToTime_ = 0;
		    banContent_ = "";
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
			      case 26: {
			        Key = input.ReadString();
			        break;
			      }
			      case 34: {
			        ServerIp = input.ReadString();
			        break;
			      }
			      case 40: {
			        ServerPort = input.ReadInt32();
			        break;
			      }
			      case 50: {
			        ListServerIp = input.ReadString();
			        break;
			      }
			      case 56: {
			        ListServerPort = input.ReadInt32();
			        break;
			      }
			      case 80: {
			        BanToTime = input.ReadInt64();
			        break;
			      }
			      // Tag 90 here is field 11 as a string ((11 << 3) | 2), not field 90; field 90
			      // arrives as tag 720.
			      case 90: {
			        BanContent = input.ReadString();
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

	/// <summary>
	/// Request carrying AccountId and Key at fields 1 and 2 (tags 8 and 18), not at 2 and 3 as in
	/// the login responses. Bytes from one of those responses decoded with this class would send
	/// both values to the skip branch.
	/// </summary>
	public class Login_keyLogin_Request_20024: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Login_keyLogin_Request_20024> Parser { get { return _parser; } }		
			private static readonly Google.Protobuf.MessageParser<Login_keyLogin_Request_20024> _parser = new Google.Protobuf.MessageParser<Login_keyLogin_Request_20024>(() => { return (Login_keyLogin_Request_20024) MessagePool.Instance.Fetch(typeof (Login_keyLogin_Request_20024)); });
			private long accountId_;
			public long AccountId {
				get { return accountId_; }
				set {
					accountId_ = value;
				}
			}
			private string key_ = "";
			public string Key {
				get { return key_; }
				set {
					key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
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
					message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int error_;
			public int Error {
				get { return error_; }
				set {
					error_ = value;
				}
			}
			
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		    if (AccountId != 0) {
		      // Tag 8 = (1 << 3) | 0: field 1 as a varint.
		      output.WriteRawTag(8);
		      output.WriteInt64(AccountId);
		    }
		    if (Key.Length != 0) {
		      // Tag 18 = (2 << 3) | 2: field 2 as a length-delimited string.
		      output.WriteRawTag(18);
		      output.WriteString(Key);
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

		  /// <summary>
		  /// Example: AccountId = 1, Key = "k" and RpcId = 3 give (1 + 1) + (1 + 1 + 1) + (2 + 1) =
		  /// 8 bytes.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (AccountId != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
		    }
		    if (Key.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
		    }
		    if (RpcId != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    if (Message.Length != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
		    }
		    if (Error != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
		    }
		    return size;
		  }

		  /// <summary>
		  /// A field added to this class must also be reset here; otherwise it keeps whatever value
		  /// the instance held before the call whenever the input omits it.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    accountId_ = 0;
		    key_ = "";
		    rpcId_ = 0;
		    message_ = "";
		    error_ = 0;
		    uint tag;
		    while ((tag = input.ReadTag()) != 0) {
		    switch(tag) {
			      default:
			        input.SkipLastField();
			        break;
			      case 8: {
			        AccountId = input.ReadInt64();
			        break;
			      }
			      case 18: {
			        Key = input.ReadString();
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

	/// <summary>
	/// Response carrying SessionID as an int at field 2 (tag 16) and ServerMark as a string at
	/// field 3 (tag 26), plus the fields at 90 to 92. SessionID uses the same tag as AccountId in
	/// the login responses but is read with ReadInt32.
	/// </summary>
	public class Login_keyLogin_Response_20025: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Login_keyLogin_Response_20025> Parser { get { return _parser; } }		
			private static readonly Google.Protobuf.MessageParser<Login_keyLogin_Response_20025> _parser = new Google.Protobuf.MessageParser<Login_keyLogin_Response_20025>(() => { return (Login_keyLogin_Response_20025) MessagePool.Instance.Fetch(typeof (Login_keyLogin_Response_20025)); });
			private int sessionID_;
			public int SessionID {
				get { return sessionID_; }
				set {
					sessionID_ = value;
				}
			}
			private string serverMark_ = "";
			public string ServerMark {
				get { return serverMark_; }
				set {
					serverMark_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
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
					message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int error_;
			public int Error {
				get { return error_; }
				set {
					error_ = value;
				}
			}
			
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		    // A SessionID of 0 cannot be told apart from an absent one: it is not written and
		    // decodes as 0.
		    if (SessionID != 0) {
		      output.WriteRawTag(16);
		      output.WriteInt32(SessionID);
		    }
		    if (ServerMark.Length != 0) {
		      output.WriteRawTag(26);
		      output.WriteString(ServerMark);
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

		  /// <summary>
		  /// A negative SessionID costs 1 + 10 bytes because int32 varints are sign-extended; 0
		  /// costs nothing.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (SessionID != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SessionID);
		    }
		    if (ServerMark.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ServerMark);
		    }
		    if (RpcId != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    if (Message.Length != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
		    }
		    if (Error != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
		    }
		    return size;
		  }

		  /// <summary>
		  /// Resets the five fields and then reads tags 16, 26, 720, 730 and 736; any other tag is
		  /// skipped.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    sessionID_ = 0;
		    serverMark_ = "";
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
			        SessionID = input.ReadInt32();
			        break;
			      }
			      case 26: {
			        ServerMark = input.ReadString();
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

	/// <summary>
	/// Request carrying only PhoneNum (field 1, tag 10) and RpcId (field 90). Unlike the other
	/// classes it has no Message or Error, so tags 730 and 736 in its input go to the skip branch.
	/// </summary>
	public class Request_PhoneSMSCaptcha_20026: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Request_PhoneSMSCaptcha_20026> Parser { get { return _parser; } }		
			private static readonly Google.Protobuf.MessageParser<Request_PhoneSMSCaptcha_20026> _parser = new Google.Protobuf.MessageParser<Request_PhoneSMSCaptcha_20026>(() => { return (Request_PhoneSMSCaptcha_20026) MessagePool.Instance.Fetch(typeof (Request_PhoneSMSCaptcha_20026)); });
			private string phoneNum_ = "";
			public string PhoneNum {
				get { return phoneNum_; }
				set {
					phoneNum_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int rpcId_;
			public int RpcId {
				get { return rpcId_; }
				set {
					rpcId_ = value;
				}
			}
			
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
		    if (PhoneNum.Length != 0) {
		      output.WriteRawTag(10);
		      output.WriteString(PhoneNum);
		    }
		    if (RpcId != 0) {
		      output.WriteRawTag(208, 5);
		      output.WriteInt32(RpcId);
		    }
		  }

		  /// <summary>
		  /// Example: an 11-digit PhoneNum and RpcId = 1 give (1 + 1 + 11) + (2 + 1) = 16 bytes.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (PhoneNum.Length != 0) {
		      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PhoneNum);
		    }
		    if (RpcId != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    return size;
		  }

		  /// <summary>
		  /// Only two fields are reset here; everything else in the input goes to SkipLastField.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    phoneNum_ = "";
		    rpcId_ = 0;
		    uint tag;
		    while ((tag = input.ReadTag()) != 0) {
		    switch(tag) {
			      default:
			        input.SkipLastField();
			        break;
			      case 10: {
			        PhoneNum = input.ReadString();
			        break;
			      }
			      case 720: {
			        RpcId = input.ReadInt32();
			        break;
			      }
			    }
		    }
		  }
	}

	/// <summary>
	/// Response holding only RpcId, Message and Error at fields 90 to 92, so every tag it writes or
	/// reads is two bytes long.
	/// </summary>
	public class Response_PhoneSMSCaptcha_20027: Google.Protobuf.IMessage
	{
			public static Google.Protobuf.MessageParser<Response_PhoneSMSCaptcha_20027> Parser { get { return _parser; } }		
			private static readonly Google.Protobuf.MessageParser<Response_PhoneSMSCaptcha_20027> _parser = new Google.Protobuf.MessageParser<Response_PhoneSMSCaptcha_20027>(() => { return (Response_PhoneSMSCaptcha_20027) MessagePool.Instance.Fetch(typeof (Response_PhoneSMSCaptcha_20027)); });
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
					message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
				}
			}
			private int error_;
			public int Error {
				get { return error_; }
				set {
					error_ = value;
				}
			}
			
			public void WriteTo(Google.Protobuf.CodedOutputStream output) {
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

		  /// <summary>
		  /// With all three fields at default this returns 0 and WriteTo writes nothing. Message =
		  /// "ok" adds 2 + (1 + 2) = 5.
		  /// </summary>
		  public int CalculateSize() {
		    int size = 0;
		    if (RpcId != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
		    }
		    if (Message.Length != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
		    }
		    if (Error != 0) {
		      size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
		    }
		    return size;
		  }

		  /// <summary>
		  /// Resets the three fields, then keeps only tags 720, 730 and 736 from the input.
		  /// </summary>
		  public void MergeFrom(Google.Protobuf.CodedInputStream input) {
		    rpcId_ = 0;
		    message_ = "";
		    error_ = 0;
		    uint tag;
		    while ((tag = input.ReadTag()) != 0) {
		    switch(tag) {
			      default:
			        input.SkipLastField();
			        break;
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

}
