/*
 * Defines protobuf wire messages for a login exchange and for prize draws, each writing the proto3
 * binary format by hand through Google.Protobuf's coded streams. Every class pairs WriteTo with
 * CalculateSize, which must count exactly the bytes WriteTo emits, and MergeFrom, which resets all
 * fields and then reads tags until the input ends. Each static Parser builds its instances through
 * MessagePool.Instance.Fetch, and MergeFrom hands nested and repeated sub-messages to
 * MessagePool.Instance.Recycle before reading new ones. Struct_Item_Info_In_Prize nests inside
 * Struct_Prizes_Status, which in turn nests inside the two draw responses.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	/// <summary>
	/// Carries one string at field 1 and the RPC id at field 90; the high field number makes the
	/// RPC id tag two bytes long on the wire.
	/// </summary>
	public class Login_TripartiteRequest: Google.Protobuf.IMessage 
	{
		private int rpcId_;

		public static MessageParser<Login_TripartiteRequest> Parser { get { return _parser; } }

		/// <summary>
		/// Parsed instances come from MessagePool.Instance.Fetch rather than a constructor, and
		/// MergeFrom's reset of every field means a parse result holds only what the stream
		/// carried.
		/// </summary>
		private static readonly MessageParser<Login_TripartiteRequest> _parser = new MessageParser<Login_TripartiteRequest>(() => (Login_TripartiteRequest)MessagePool.Instance.Fetch(typeof(Login_TripartiteRequest)));

		public string UserCode
		{
			get { return userCode_; }
			set
			{
				// CheckNotNull throws ArgumentNullException on null, so the field never holds null
				// and the Length checks in WriteTo and CalculateSize cannot fail on it.
				userCode_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string userCode_ = "";

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		/// <summary>
		/// Fields equal to their default (empty string, zero) are omitted, as in proto3, and a
		/// reader then sees the default from MergeFrom's reset. Tag 10 is field 1 with wire type 2
		/// (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
		/// </summary>
		public void WriteTo(CodedOutputStream output) 
		{
			if (UserCode.Length != 0) 
			{
				output.WriteRawTag(10);
				output.WriteString(UserCode);
			}
			if (RpcId != 0) 
			{
				// Tag 720 is field 90 with wire type 0: (90 << 3) | 0 = 720. As a varint, the low
				// seven bits are 80, which becomes 208 with the continuation bit added, and the
				// remainder 720 >> 7 = 5 is the second byte.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// Each present field adds its tag length plus its value length. The 1 and 2 are the byte
		/// counts of the tags WriteTo writes, so a tag change in one method needs the same change
		/// here.
		/// </summary>
		public int CalculateSize() 
		{
			int size = 0;
			if (UserCode.Length != 0) 
			{
				// ComputeStringSize counts the length prefix as well as the UTF-8 bytes, so "abc"
				// gives 1 + 3 = 4 and the whole field takes 5 bytes.
				size += 1 + CodedOutputStream.ComputeStringSize(UserCode);
			}
			if (RpcId != 0) 
			{
				// A negative RpcId is sign-extended to a ten-byte varint by ComputeInt32Size, so
				// this term then comes to 12.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Unlike the usual protobuf merge, this replaces the content. Both fields are reset first,
		/// then each tag read overwrites its field, so a field number sent twice keeps the last
		/// value.
		/// </summary>
		public void MergeFrom(CodedInputStream input) 
		{
			userCode_ = "";
			rpcId_ = 0;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop, so an empty message
			// parses to the reset defaults.
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						// Unknown tags are skipped and dropped. This includes a known field number
						// sent with a different wire type, since each case matches the whole tag.
						input.SkipLastField();
						break;
					case 10:
					{
						UserCode = input.ReadString();
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Holds an account id, a key, two host/port pairs, ban fields, and the RPC id, message and
	/// error trailer. Fields 2 to 7, 10 and 11 use one-byte tags, while RpcId, Message and Error
	/// sit at fields 90 to 92 and use two-byte tags.
	/// </summary>
	public class Login_TripartiteResponse: Google.Protobuf.IMessage 
	{
		private long accountId_;
		private int serverPort_;
		private int listServerPort_;
		private long banToTime_;
		private int rpcId_;
		private int error_;

		public static MessageParser<Login_TripartiteResponse> Parser { get { return _parser; } }

		private static readonly MessageParser<Login_TripartiteResponse> _parser = new MessageParser<Login_TripartiteResponse>(() => (Login_TripartiteResponse)MessagePool.Instance.Fetch(typeof(Login_TripartiteResponse)));

		public long AccountId
		{
			get { return accountId_; }
			set
			{
				accountId_ = value;
			}
		}

		public string Key
		{
			get { return key_; }
			set
			{
				key_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string key_ = "";

		public string ServerIp
		{
			get { return serverIp_; }
			set
			{
				serverIp_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string serverIp_ = "";

		public int ServerPort
		{
			get { return serverPort_; }
			set
			{
				serverPort_ = value;
			}
		}

		public string ListServerIp
		{
			get { return listServerIp_; }
			set
			{
				listServerIp_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string listServerIp_ = "";

		public int ListServerPort
		{
			get { return listServerPort_; }
			set
			{
				listServerPort_ = value;
			}
		}

		public long BanToTime
		{
			get { return banToTime_; }
			set
			{
				banToTime_ = value;
			}
		}

		public string BanContent
		{
			get { return banContent_; }
			set
			{
				banContent_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string banContent_ = "";

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		public string Message
		{
			get { return message_; }
			set
			{
				message_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		private string message_ = "";

		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		/// <summary>
		/// Fields are written in ascending field number. Readers accept any order, but
		/// CalculateSize must use the same tag byte counts as this method.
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
			if (BanToTime != 0L) 
			{
				// Tag 80 is field 10 as a varint: (10 << 3) | 0 = 80. BanToTime goes through
				// WriteInt64, so values beyond the int range keep all their bits.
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
				// The bytes 218, 5 encode tag 730, which is field 91 with wire type 2. Since 730 =
				// 90 + 5 * 128, the first byte is 90 + 128 = 218.
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0) 
			{
				// The bytes 224, 5 encode tag 736, field 92 as a varint: 736 = 96 + 5 * 128.
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
			}
		}

		/// <summary>
		/// Mirrors WriteTo field by field. The last three fields add 2 for their two-byte tags, and
		/// every other field adds 1.
		/// </summary>
		public int CalculateSize() 
		{
			int size = 0;
			if (AccountId != 0L) 
			{
				// ComputeInt64Size counts varint bytes. For example, AccountId = 300 needs 2
				// bytes, so it contributes 1 + 2 = 3.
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
		/// All eleven fields are reset before reading, so the result never mixes values from an
		/// earlier use of the instance with the new stream.
		/// </summary>
		public void MergeFrom(CodedInputStream input) 
		{
			accountId_ = 0L;
			key_ = "";
			serverIp_ = "";
			serverPort_ = 0;
			listServerIp_ = "";
			listServerPort_ = 0;
			banToTime_ = 0L;
			banContent_ = "";
			rpcId_ = 0;
			message_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 16:
					{
						AccountId = input.ReadInt64();
						break;
					}
					case 26:
					{
						// Assigning through the property rather than key_ runs the same null check
						// that a caller's assignment would.
						Key = input.ReadString();
						break;
					}
					case 34:
					{
						ServerIp = input.ReadString();
						break;
					}
					case 40:
					{
						ServerPort = input.ReadInt32();
						break;
					}
					case 50:
					{
						ListServerIp = input.ReadString();
						break;
					}
					case 56:
					{
						ListServerPort = input.ReadInt32();
						break;
					}
					case 80:
					{
						BanToTime = input.ReadInt64();
						break;
					}
					case 90:
					{
						BanContent = input.ReadString();
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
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
				}
			}
		}

	}


	/// <summary>
	/// Holds an item id and index plus four lists of Struct_Property sub-messages, each list with
	/// its own field number and codec.
	/// </summary>
	public class Struct_Item_Info_In_Prize: Google.Protobuf.IMessage 
	{
		private long itemUUID_;
		private int itemIndex_;
		/// <summary>
		/// Repeated fields start as empty lists rather than null, so WriteTo, CalculateSize and
		/// MergeFrom can call into them directly.
		/// </summary>
		private RepeatedField<global::ETHotfix.Struct_Property> properties_ = new RepeatedField<global::ETHotfix.Struct_Property>();
		private RepeatedField<global::ETHotfix.Struct_Property> optionExcellent_ = new RepeatedField<global::ETHotfix.Struct_Property>();
		private RepeatedField<global::ETHotfix.Struct_Property> option380_ = new RepeatedField<global::ETHotfix.Struct_Property>();
		private RepeatedField<global::ETHotfix.Struct_Property> optionRebirth_ = new RepeatedField<global::ETHotfix.Struct_Property>();

		public static MessageParser<Struct_Item_Info_In_Prize> Parser { get { return _parser; } }

		private static readonly MessageParser<Struct_Item_Info_In_Prize> _parser = new MessageParser<Struct_Item_Info_In_Prize>(() => (Struct_Item_Info_In_Prize)MessagePool.Instance.Fetch(typeof(Struct_Item_Info_In_Prize)));

		public long ItemUUID
		{
			get { return itemUUID_; }
			set
			{
				itemUUID_ = value;
			}
		}

		public int ItemIndex
		{
			get { return itemIndex_; }
			set
			{
				itemIndex_ = value;
			}
		}

		public RepeatedField<global::ETHotfix.Struct_Property> Properties
		{
			get { return properties_; }
			set
			{
				properties_ = value;
			}
		}
		/// <summary>
		/// The codec binds this list to tag 26 (field 3, length-delimited) and parses each element
		/// with Struct_Property.Parser. The four codecs use tags 26, 34, 42 and 50, for fields 3 to
		/// 6.
		/// </summary>
		private static readonly FieldCodec<global::ETHotfix.Struct_Property> _repeated_properties_codec = FieldCodec.ForMessage(26, global::ETHotfix.Struct_Property.Parser);

		public RepeatedField<global::ETHotfix.Struct_Property> OptionExcellent
		{
			get { return optionExcellent_; }
			set
			{
				optionExcellent_ = value;
			}
		}
		private static readonly FieldCodec<global::ETHotfix.Struct_Property> _repeated_optionExcellent_codec = FieldCodec.ForMessage(34, global::ETHotfix.Struct_Property.Parser);

		public RepeatedField<global::ETHotfix.Struct_Property> Option380
		{
			get { return option380_; }
			set
			{
				option380_ = value;
			}
		}
		private static readonly FieldCodec<global::ETHotfix.Struct_Property> _repeated_option380_codec = FieldCodec.ForMessage(42, global::ETHotfix.Struct_Property.Parser);

		public RepeatedField<global::ETHotfix.Struct_Property> OptionRebirth
		{
			get { return optionRebirth_; }
			set
			{
				optionRebirth_ = value;
			}
		}
		private static readonly FieldCodec<global::ETHotfix.Struct_Property> _repeated_optionRebirth_codec = FieldCodec.ForMessage(50, global::ETHotfix.Struct_Property.Parser);

		/// <summary>
		/// Scalars are written first. Each RepeatedField.WriteTo then emits one tag and one
		/// length-prefixed message per element, and nothing for an empty list.
		/// </summary>
		public void WriteTo(CodedOutputStream output) 
		{
			if (ItemUUID != 0L) 
			{
				output.WriteRawTag(8);
				output.WriteInt64(ItemUUID);
			}
			if (ItemIndex != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(ItemIndex);
			}
			properties_.WriteTo(output, _repeated_properties_codec);
			optionExcellent_.WriteTo(output, _repeated_optionExcellent_codec);
			option380_.WriteTo(output, _repeated_option380_codec);
			optionRebirth_.WriteTo(output, _repeated_optionRebirth_codec);
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (ItemUUID != 0L) 
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
			}
			if (ItemIndex != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ItemIndex);
			}
			// RepeatedField.CalculateSize uses the same codec as WriteTo, so the per-element tag
			// and length bytes stay in step. For example, two 4-byte elements come to 2 * (1 + 1 +
			// 4) = 12.
			size += properties_.CalculateSize(_repeated_properties_codec);
			size += optionExcellent_.CalculateSize(_repeated_optionExcellent_codec);
			size += option380_.CalculateSize(_repeated_option380_codec);
			size += optionRebirth_.CalculateSize(_repeated_optionRebirth_codec);
			return size;
		}

		/// <summary>
		/// Before reading, every element of the four lists is passed to
		/// MessagePool.Instance.Recycle and the list is cleared, so parsed lists hold only entries
		/// from this stream.
		/// </summary>
		public void MergeFrom(CodedInputStream input) 
		{
			itemUUID_ = 0L;
			itemIndex_ = 0;
			// Recycling has to happen before Clear, because Clear drops the references this loop
			// walks.
			for (int i = 0; i < properties_.Count; ++i)
			{
				MessagePool.Instance.Recycle(properties_[i]);
			}
			properties_.Clear();
			for (int i = 0; i < optionExcellent_.Count; ++i)
			{
				MessagePool.Instance.Recycle(optionExcellent_[i]);
			}
			optionExcellent_.Clear();
			for (int i = 0; i < option380_.Count; ++i)
			{
				MessagePool.Instance.Recycle(option380_[i]);
			}
			option380_.Clear();
			for (int i = 0; i < optionRebirth_.Count; ++i)
			{
				MessagePool.Instance.Recycle(optionRebirth_[i]);
			}
			optionRebirth_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						ItemUUID = input.ReadInt64();
						break;
					}
					case 16:
					{
						ItemIndex = input.ReadInt32();
						break;
					}
					case 26:
					{
						// Each tag 26 met in the stream appends parsed elements to the list, so
						// entries keep their stream order even when they are interleaved with
						// other fields.
						properties_.AddEntriesFrom(input, _repeated_properties_codec);
						break;
					}
					case 34:
					{
						optionExcellent_.AddEntriesFrom(input, _repeated_optionExcellent_codec);
						break;
					}
					case 42:
					{
						option380_.AddEntriesFrom(input, _repeated_option380_codec);
						break;
					}
					case 50:
					{
						optionRebirth_.AddEntriesFrom(input, _repeated_optionRebirth_codec);
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Pairs two ints with an optional nested Struct_Item_Info_In_Prize at field 3.
	/// </summary>
	public class Struct_Prizes_Status: Google.Protobuf.IMessage 
	{
		private int id_;
		private int iconID_;
		/// <summary>
		/// Null, not an empty instance, marks the sub-message as absent. WriteTo and CalculateSize
		/// test itemInfo_ for null to decide whether to emit it.
		/// </summary>
		private global::ETHotfix.Struct_Item_Info_In_Prize itemInfo_ = null;

		public static MessageParser<Struct_Prizes_Status> Parser { get { return _parser; } }

		private static readonly MessageParser<Struct_Prizes_Status> _parser = new MessageParser<Struct_Prizes_Status>(() => (Struct_Prizes_Status)MessagePool.Instance.Fetch(typeof(Struct_Prizes_Status)));

		public int Id
		{
			get { return id_; }
			set
			{
				id_ = value;
			}
		}

		public int IconID
		{
			get { return iconID_; }
			set
			{
				iconID_ = value;
			}
		}

		public global::ETHotfix.Struct_Item_Info_In_Prize ItemInfo
		{
			get { return itemInfo_; }
			set
			{
				itemInfo_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output) 
		{
			if (Id != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (IconID != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(IconID);
			}
			// A non-null ItemInfo is written even when all its fields are default, as tag 26 with
			// a zero length. A reader turns that into an empty sub-message rather than null.
			if (itemInfo_ != null) 
			{
				output.WriteRawTag(26);
				output.WriteMessage(ItemInfo);
			}
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (Id != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
			}
			if (IconID != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(IconID);
			}
			if (itemInfo_ != null) 
			{
				// ComputeMessageSize counts the length prefix plus the nested message's own
				// CalculateSize result.
				size += 1 + CodedOutputStream.ComputeMessageSize(ItemInfo);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input) 
		{
			id_ = 0;
			iconID_ = 0;
			// The old sub-message goes back to the pool before the reference is dropped, so a
			// caller still holding the previous ItemInfo shares it with the pool after this call.
			if (itemInfo_ != null) 
			{
				MessagePool.Instance.Recycle(itemInfo_);
			}
			itemInfo_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						Id = input.ReadInt32();
						break;
					}
					case 16:
					{
						IconID = input.ReadInt32();
						break;
					}
					case 26:
					{
						// A sub-message is created only for the first tag 26. A later tag 26 is
						// read into the same instance, whose own MergeFrom resets it first, so the
						// last occurrence wins.
						if (itemInfo_ == null) 
						{
							itemInfo_ = new global::ETHotfix.Struct_Item_Info_In_Prize();
						}
						input.ReadMessage(itemInfo_);
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Carries a single int, Delay, at field 1.
	/// </summary>
	public class Request_Start_Draw_Prize_35000: Google.Protobuf.IMessage 
	{
		private int delay_;

		public static MessageParser<Request_Start_Draw_Prize_35000> Parser { get { return _parser; } }

		private static readonly MessageParser<Request_Start_Draw_Prize_35000> _parser = new MessageParser<Request_Start_Draw_Prize_35000>(() => (Request_Start_Draw_Prize_35000)MessagePool.Instance.Fetch(typeof(Request_Start_Draw_Prize_35000)));

		public int Delay
		{
			get { return delay_; }
			set
			{
				delay_ = value;
			}
		}

		/// <summary>
		/// A Delay of 0 writes nothing, so the encoded message is zero bytes long and parses back
		/// to Delay = 0.
		/// </summary>
		public void WriteTo(CodedOutputStream output) 
		{
			if (Delay != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(Delay);
			}
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (Delay != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Delay);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input) 
		{
			delay_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						Delay = input.ReadInt32();
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Holds an optional Struct_Prizes_Status at field 1 and Error at field 5.
	/// Response_Use_Energy_Draw_Prize_35003 has the same layout.
	/// </summary>
	public class Response_Start_Draw_Prize_35001: Google.Protobuf.IMessage 
	{
		private int error_;
		private global::ETHotfix.Struct_Prizes_Status prizesStatus_ = null;

		public static MessageParser<Response_Start_Draw_Prize_35001> Parser { get { return _parser; } }

		private static readonly MessageParser<Response_Start_Draw_Prize_35001> _parser = new MessageParser<Response_Start_Draw_Prize_35001>(() => (Response_Start_Draw_Prize_35001)MessagePool.Instance.Fetch(typeof(Response_Start_Draw_Prize_35001)));

		public global::ETHotfix.Struct_Prizes_Status PrizesStatus
		{
			get { return prizesStatus_; }
			set
			{
				prizesStatus_ = value;
			}
		}

		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output) 
		{
			if (prizesStatus_ != null) 
			{
				output.WriteRawTag(10);
				output.WriteMessage(PrizesStatus);
			}
			if (Error != 0) 
			{
				// Tag 40 is field 5 as a varint. Error sits at field 5 here, while
				// Login_TripartiteResponse keeps its Error at field 92.
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (prizesStatus_ != null) 
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PrizesStatus);
			}
			if (Error != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// The nested status is recycled and set to null before reading, so a stream without tag 10
		/// leaves PrizesStatus null.
		/// </summary>
		public void MergeFrom(CodedInputStream input) 
		{
			if (prizesStatus_ != null) 
			{
				MessagePool.Instance.Recycle(prizesStatus_);
			}
			prizesStatus_ = null;
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 10:
					{
						if (prizesStatus_ == null) 
						{
							prizesStatus_ = new global::ETHotfix.Struct_Prizes_Status();
						}
						input.ReadMessage(prizesStatus_);
						break;
					}
					case 40:
					{
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Two ints, Delay at field 1 and Btn at field 2, each omitted when zero.
	/// </summary>
	public class Request_Use_Energy_Draw_Prize_35002: Google.Protobuf.IMessage 
	{
		private int delay_;
		private int btn_;

		public static MessageParser<Request_Use_Energy_Draw_Prize_35002> Parser { get { return _parser; } }

		private static readonly MessageParser<Request_Use_Energy_Draw_Prize_35002> _parser = new MessageParser<Request_Use_Energy_Draw_Prize_35002>(() => (Request_Use_Energy_Draw_Prize_35002)MessagePool.Instance.Fetch(typeof(Request_Use_Energy_Draw_Prize_35002)));

		public int Delay
		{
			get { return delay_; }
			set
			{
				delay_ = value;
			}
		}

		public int Btn
		{
			get { return btn_; }
			set
			{
				btn_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output) 
		{
			if (Delay != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(Delay);
			}
			if (Btn != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(Btn);
			}
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (Delay != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Delay);
			}
			if (Btn != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Btn);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input) 
		{
			delay_ = 0;
			btn_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						Delay = input.ReadInt32();
						break;
					}
					case 16:
					{
						Btn = input.ReadInt32();
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Same wire layout and reset behaviour as Response_Start_Draw_Prize_35001: the status at field
	/// 1 and Error at field 5.
	/// </summary>
	public class Response_Use_Energy_Draw_Prize_35003: Google.Protobuf.IMessage 
	{
		private int error_;
		private global::ETHotfix.Struct_Prizes_Status prizesStatus_ = null;

		public static MessageParser<Response_Use_Energy_Draw_Prize_35003> Parser { get { return _parser; } }

		private static readonly MessageParser<Response_Use_Energy_Draw_Prize_35003> _parser = new MessageParser<Response_Use_Energy_Draw_Prize_35003>(() => (Response_Use_Energy_Draw_Prize_35003)MessagePool.Instance.Fetch(typeof(Response_Use_Energy_Draw_Prize_35003)));

		public global::ETHotfix.Struct_Prizes_Status PrizesStatus
		{
			get { return prizesStatus_; }
			set
			{
				prizesStatus_ = value;
			}
		}

		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output) 
		{
			if (prizesStatus_ != null) 
			{
				output.WriteRawTag(10);
				output.WriteMessage(PrizesStatus);
			}
			if (Error != 0) 
			{
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (prizesStatus_ != null) 
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PrizesStatus);
			}
			if (Error != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input) 
		{
			if (prizesStatus_ != null) 
			{
				MessagePool.Instance.Recycle(prizesStatus_);
			}
			prizesStatus_ = null;
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 10:
					{
						if (prizesStatus_ == null) 
						{
							prizesStatus_ = new global::ETHotfix.Struct_Prizes_Status();
						}
						input.ReadMessage(prizesStatus_);
						break;
					}
					case 40:
					{
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}


	/// <summary>
	/// Holds Delay at field 1 and a string Win at field 2, whose tag 18 is (2 &lt;&lt; 3) | 2.
	/// </summary>
	public class Request_Start_Draw_Prize_GB_35004: Google.Protobuf.IMessage 
	{
		private int delay_;
		/// <summary>
		/// The empty default means Win.Length in WriteTo and CalculateSize never meets null.
		/// </summary>
		private string win_ = "";

		public static MessageParser<Request_Start_Draw_Prize_GB_35004> Parser { get { return _parser; } }

		private static readonly MessageParser<Request_Start_Draw_Prize_GB_35004> _parser = new MessageParser<Request_Start_Draw_Prize_GB_35004>(() => (Request_Start_Draw_Prize_GB_35004)MessagePool.Instance.Fetch(typeof(Request_Start_Draw_Prize_GB_35004)));

		public int Delay
		{
			get { return delay_; }
			set
			{
				delay_ = value;
			}
		}

		public string Win
		{
			get { return win_; }
			set
			{
				win_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(CodedOutputStream output) 
		{
			if (Delay != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(Delay);
			}
			if (Win.Length != 0) 
			{
				output.WriteRawTag(18);
				output.WriteString(Win);
			}
		}

		public int CalculateSize() 
		{
			int size = 0;
			if (Delay != 0) 
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Delay);
			}
			if (Win.Length != 0) 
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Win);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input) 
		{
			delay_ = 0;
			// Resetting to "" rather than null keeps that invariant on every parse.
			win_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) 
			{
				switch(tag) 
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						Delay = input.ReadInt32();
						break;
					}
					case 18:
					{
						Win = input.ReadString();
						break;
					}
				}
			}
		}

	}


}
