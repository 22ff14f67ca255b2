/*
 * Hand-written Protocol Buffers message classes for draw results, a prize-pool list, an energy
 * value and mail records, each implementing Google.Protobuf.IMessage through three cooperating
 * methods. CalculateSize predicts the encoded byte count. WriteTo emits each non-default field as
 * a one-byte tag followed by its value, in ascending field order. MergeFrom first resets every
 * field to its default, then reads tags until the input returns 0, skipping any tag it does not
 * recognise. Every class's static Parser obtains instances through MessagePool.Instance.Fetch, and
 * MergeFrom passes nested messages it held before to MessagePool.Instance.Recycle, so decoded
 * objects are reused across reads.
 */
namespace ETHotfix
{
	public class Response_Start_Draw_Prize_GB_35005 : Google.Protobuf.IMessage
	{
		/// <summary>
		/// The parser's factory takes instances from MessagePool.Instance.Fetch instead of
		/// constructing them, so a parsed object may have been used before; only the field reset at
		/// the top of MergeFrom keeps old values out of the result.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Response_Start_Draw_Prize_GB_35005> _parser = new Google.Protobuf.MessageParser<Response_Start_Draw_Prize_GB_35005>(() => (Response_Start_Draw_Prize_GB_35005)MessagePool.Instance.Fetch(typeof (Response_Start_Draw_Prize_GB_35005)));
		public static Google.Protobuf.MessageParser<Response_Start_Draw_Prize_GB_35005> Parser { get { return _parser; } }

		/// <summary>
		/// Null means the submessage is absent: WriteTo and CalculateSize then skip field 1
		/// entirely, and MergeFrom leaves it null unless tag 10 arrives.
		/// </summary>
		private Struct_Prizes_Status prizesStatus_;
		/// <summary>
		/// 免费大转盘的抽取结果
		/// 付费大转盘的幸运值
		/// </summary>
		public Struct_Prizes_Status PrizesStatus
		{
			get { return prizesStatus_; }
			set
			{
				// Unlike the Win setter there is no null check here; assigning null simply drops
				// field 1 from the encoding.
				prizesStatus_ = value;
			}
		}

		private string win_ = "";
		public string Win
		{
			get { return win_; }
			set
			{
				// ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so Win is
				// never null and the Length tests in WriteTo and CalculateSize depend on that; use
				// "" to mean absent.
				win_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int error_;
		/// <summary>
		/// 错误码
		/// </summary>
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Each field is written only when it differs from its default, so an all-default
			// message encodes to zero bytes and decodes back to the same defaults.
			if (prizesStatus_ != null)
			{
				// Tag 10 is (field 1 << 3) | wire type 2, length-delimited; WriteMessage then
				// writes the submessage's length as a varint followed by its bytes.
				output.WriteRawTag(10);
				output.WriteMessage(PrizesStatus);
			}
			if (Win.Length != 0)
			{
				// Tag 18 is field 2 with wire type 2; WriteString writes the UTF-8 byte count as a
				// varint and then the bytes.
				output.WriteRawTag(18);
				output.WriteString(Win);
			}
			if (Error != 0)
			{
				// Tag 40 is field 5 with wire type 0 (varint); field numbers 3 and 4 are not used
				// by this message.
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		/// <summary>
		/// Must test exactly the same conditions as WriteTo: when this message is nested,
		/// ComputeMessageSize uses this result as the length prefix, so any mismatch would misalign
		/// everything read after it.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (prizesStatus_ != null)
			{
				// Each leading 1 is the single tag byte, which suffices because every field number
				// here is below 16; ComputeMessageSize adds the length prefix to the submessage's
				// own size.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PrizesStatus);
			}
			if (Win.Length != 0)
			{
				// Example: Win = "abc" gives ComputeStringSize 4 (one length byte plus three data
				// bytes), so 5 bytes with the tag.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Win);
			}
			if (Error != 0)
			{
				// Example: Error = 300 encodes as the varint AC 02, so 1 + 2 = 3 bytes; a negative
				// Error is sign-extended and takes 10 varint bytes, 11 in total.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The old submessage goes back to the pool before the reference is cleared, so code
			// that kept a reference from PrizesStatus should not use it after this call.
			if (prizesStatus_ != null)
			{
				MessagePool.Instance.Recycle(prizesStatus_);
			}
			// Resetting every field first makes this a replace rather than a merge: fields missing
			// from the input end at their defaults instead of keeping values from the object's
			// earlier use.
			prizesStatus_ = null;
			win_ = "";
			error_ = 0;
			uint tag;
			// ReadTag returns 0 at the end of the input, or at the end of the current
			// length-limited submessage, which ends the loop.
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							// Unrecognised tags, including a known field number arriving with a
							// different wire type, are skipped and not stored, so re-encoding
							// drops them.
							input.SkipLastField();
							break;
						case 10: {
							// After the reset this is null on the first tag 10; if tag 10 occurs
							// again, the second read goes into the same instance instead of
							// creating another.
							if (prizesStatus_ == null)
							{
								prizesStatus_ = new Struct_Prizes_Status();
							}
							input.ReadMessage(prizesStatus_);
							break;
						}
						case 18: {
							// Assigning through the property keeps the non-null rule; ReadString
							// returns "" for a zero-length string.
							Win = input.ReadString();
							break;
						}
						case 40: {
							Error = input.ReadInt32();
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 请求免费抽奖 4
	/// </summary>
	public class Request_Use_Energy_Draw_Prize_GB_35006 : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Request_Use_Energy_Draw_Prize_GB_35006> _parser = new Google.Protobuf.MessageParser<Request_Use_Energy_Draw_Prize_GB_35006>(() => (Request_Use_Energy_Draw_Prize_GB_35006)MessagePool.Instance.Fetch(typeof (Request_Use_Energy_Draw_Prize_GB_35006)));
		public static Google.Protobuf.MessageParser<Request_Use_Energy_Draw_Prize_GB_35006> Parser { get { return _parser; } }

		private int delay_;
		public int Delay
		{
			get { return delay_; }
			set
			{
				delay_ = value;
			}
		}

		private int btn_;
		public int Btn
		{
			get { return btn_; }
			set
			{
				btn_ = value;
			}
		}

		private string win_ = "";
		public string Win
		{
			get { return win_; }
			set
			{
				win_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Fields 1, 2 and 3 use tags 8 and 16 (varint) and 26 (length-delimited). Example:
			// Delay 0, Btn 2, Win "" encodes to just 10 02, two bytes.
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
			if (Win.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Win);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Delay != 0)
			{
				// Example: Delay = 1000 is the varint E8 07, so this adds 1 + 2 = 3 bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Delay);
			}
			if (Btn != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Btn);
			}
			if (Win.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Win);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Reset so a pooled instance does not carry a previous Delay, Btn or Win into a
			// message whose input omits them.
			delay_ = 0;
			btn_ = 0;
			win_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 8: {
							Delay = input.ReadInt32();
							break;
						}
						case 16: {
							Btn = input.ReadInt32();
							break;
						}
						case 26: {
							Win = input.ReadString();
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 响应免费抽奖 4
	/// </summary>
	public class Response_Use_Energy_Draw_Prize_GB_35007 : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Response_Use_Energy_Draw_Prize_GB_35007> _parser = new Google.Protobuf.MessageParser<Response_Use_Energy_Draw_Prize_GB_35007>(() => (Response_Use_Energy_Draw_Prize_GB_35007)MessagePool.Instance.Fetch(typeof (Response_Use_Energy_Draw_Prize_GB_35007)));
		public static Google.Protobuf.MessageParser<Response_Use_Energy_Draw_Prize_GB_35007> Parser { get { return _parser; } }

		private Struct_Prizes_Status prizesStatus_;
		/// <summary>
		/// 抽的结果
		/// </summary>
		public Struct_Prizes_Status PrizesStatus
		{
			get { return prizesStatus_; }
			set
			{
				prizesStatus_ = value;
			}
		}

		private string win_ = "";
		public string Win
		{
			get { return win_; }
			set
			{
				win_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int error_;
		/// <summary>
		/// 错误码
		/// </summary>
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Same tags and types as Response_Start_Draw_Prize_GB_35005 (field 1 submessage, field
			// 2 string, field 5 varint), so the same bytes decode into either class with identical
			// field values.
			if (prizesStatus_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(PrizesStatus);
			}
			if (Win.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Win);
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
			// Mirrors the three conditions in WriteTo one for one; Error = 0 and Win = ""
			// contribute nothing.
			if (prizesStatus_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PrizesStatus);
			}
			if (Win.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Win);
			}
			if (Error != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Recycles the held submessage before clearing it, as in
			// Response_Start_Draw_Prize_GB_35005.
			if (prizesStatus_ != null)
			{
				MessagePool.Instance.Recycle(prizesStatus_);
			}
			prizesStatus_ = null;
			win_ = "";
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 10: {
							if (prizesStatus_ == null)
							{
								prizesStatus_ = new Struct_Prizes_Status();
							}
							input.ReadMessage(prizesStatus_);
							break;
						}
						case 18: {
							Win = input.ReadString();
							break;
						}
						case 40: {
							Error = input.ReadInt32();
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 奖池状态
	/// </summary>
	public class Notify_Prizes_Changed_In_The_Prize_Pool_35100 : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Starts as an empty list, so a message with no elements still has a non-null collection
		/// to read from.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<Struct_Prizes_Status> allPrizesStatus_ = new Google.Protobuf.Collections.RepeatedField<Struct_Prizes_Status>();
		/// <summary>
		/// The codec carries tag 10, so every element is written as its own tag-10 length-delimited
		/// record, and decoding creates elements through Struct_Prizes_Status.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Struct_Prizes_Status> _repeated_allPrizesStatus_codec = Google.Protobuf.FieldCodec.ForMessage<Struct_Prizes_Status>(10, ETHotfix.Struct_Prizes_Status.Parser);
		private static readonly Google.Protobuf.MessageParser<Notify_Prizes_Changed_In_The_Prize_Pool_35100> _parser = new Google.Protobuf.MessageParser<Notify_Prizes_Changed_In_The_Prize_Pool_35100>(() => (Notify_Prizes_Changed_In_The_Prize_Pool_35100)MessagePool.Instance.Fetch(typeof (Notify_Prizes_Changed_In_The_Prize_Pool_35100)));
		public static Google.Protobuf.MessageParser<Notify_Prizes_Changed_In_The_Prize_Pool_35100> Parser { get { return _parser; } }

		/// <summary>
		/// 奖池种所有开启的奖品状态（统计么多玩家自己开启的奖品状态）
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<Struct_Prizes_Status> AllPrizesStatus
		{
			get { return allPrizesStatus_; }
			// The setter stores the given list as is; WriteTo, CalculateSize and MergeFrom use
			// this field directly, so it must stay non-null.
			set
			{
				allPrizesStatus_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// An empty list writes nothing; n elements write n tag-10 records in list order.
			allPrizesStatus_.WriteTo(output, _repeated_allPrizesStatus_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			// Each element costs one tag byte, its length prefix and its body. Example: two
			// elements with bodies of 3 and 0 bytes give (1 + 1 + 3) + (1 + 1 + 0) = 7.
			size += allPrizesStatus_.CalculateSize(_repeated_allPrizesStatus_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Each element is recycled before Clear, so elements taken from AllPrizesStatus before
			// a MergeFrom should not be used after it.
			for(int _i=0;_i<allPrizesStatus_.Count;++_i)
			{
				MessagePool.Instance.Recycle(allPrizesStatus_[_i]);
			}
			allPrizesStatus_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 10: {
							// AddEntriesFrom appends one element per tag-10 record; because of the
							// Clear above, the list ends up holding only elements from this input,
							// in arrival order.
							allPrizesStatus_.AddEntriesFrom(input, _repeated_allPrizesStatus_codec);
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 玩家大转盘中的幸运值（本次游戏中）
	/// </summary>
	public class Notify_Lottery_Energy_Change_35101 : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Notify_Lottery_Energy_Change_35101> _parser = new Google.Protobuf.MessageParser<Notify_Lottery_Energy_Change_35101>(() => (Notify_Lottery_Energy_Change_35101)MessagePool.Instance.Fetch(typeof (Notify_Lottery_Energy_Change_35101)));
		public static Google.Protobuf.MessageParser<Notify_Lottery_Energy_Change_35101> Parser { get { return _parser; } }

		private int energyValue_;
		public int EnergyValue
		{
			get { return energyValue_; }
			set
			{
				energyValue_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// An EnergyValue of 0 writes nothing, so the receiver sees an empty message and reads
			// 0; an explicit zero cannot be told apart from a missing field.
			if (EnergyValue != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(EnergyValue);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (EnergyValue != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EnergyValue);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Reset so a missing field decodes as 0 rather than a pooled object's previous value.
			energyValue_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 8: {
							EnergyValue = input.ReadInt32();
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 邮件的状态
	/// </summary>
	public class Struct_Mail_Status : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Struct_Mail_Status> _parser = new Google.Protobuf.MessageParser<Struct_Mail_Status>(() => (Struct_Mail_Status)MessagePool.Instance.Fetch(typeof (Struct_Mail_Status)));
		public static Google.Protobuf.MessageParser<Struct_Mail_Status> Parser { get { return _parser; } }

		private int mailID_;
		/// <summary>
		/// 邮件的ID
		/// </summary>
		public int MailID
		{
			get { return mailID_; }
			set
			{
				mailID_ = value;
			}
		}

		private bool haveRead_;
		/// <summary>
		/// 邮件是否已读
		/// </summary>
		public bool HaveRead
		{
			get { return haveRead_; }
			set
			{
				haveRead_ = value;
			}
		}

		private bool receivedReward_;
		/// <summary>
		/// 邮件的物品是否领取
		/// </summary>
		public bool ReceivedReward
		{
			get { return receivedReward_; }
			set
			{
				receivedReward_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MailID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MailID);
			}
			// Booleans are written only when true; false is the default and costs nothing.
			if (HaveRead != false)
			{
				output.WriteRawTag(16);
				output.WriteBool(HaveRead);
			}
			if (ReceivedReward != false)
			{
				output.WriteRawTag(24);
				output.WriteBool(ReceivedReward);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MailID != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MailID);
			}
			if (HaveRead != false)
			{
				// A true bool is one tag byte plus the one-byte varint 01. Example: MailID 5,
				// HaveRead true, ReceivedReward false encodes as 08 05 10 01, 4 bytes.
				size += 1 + 1;
			}
			if (ReceivedReward != false)
			{
				size += 1 + 1;
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			mailID_ = 0;
			haveRead_ = false;
			receivedReward_ = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 8: {
							MailID = input.ReadInt32();
							break;
						}
						case 16: {
							// ReadBool yields true for any nonzero varint, so the value stored
							// here is always a plain bool whatever the sender wrote.
							HaveRead = input.ReadBool();
							break;
						}
						case 24: {
							ReceivedReward = input.ReadBool();
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 邮件物品词条
	/// </summary>
	public class Struct_Item_Option_In_Mail : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Struct_Item_Option_In_Mail> _parser = new Google.Protobuf.MessageParser<Struct_Item_Option_In_Mail>(() => (Struct_Item_Option_In_Mail)MessagePool.Instance.Fetch(typeof (Struct_Item_Option_In_Mail)));
		public static Google.Protobuf.MessageParser<Struct_Item_Option_In_Mail> Parser { get { return _parser; } }

		private int optionID_;
		/// <summary>
		/// 词条的ID
		/// </summary>
		public int OptionID
		{
			get { return optionID_; }
			set
			{
				optionID_ = value;
			}
		}

		private int value_;
		/// <summary>
		/// 词条的数值
		/// </summary>
		public int Value
		{
			get { return value_; }
			set
			{
				value_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Field 1 (tag 8) and field 2 (tag 16) are both varints. Example: OptionID 3, Value 0
			// encodes as 08 03 only.
			if (OptionID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(OptionID);
			}
			if (Value != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Value);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (OptionID != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(OptionID);
			}
			if (Value != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Value);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Reset before reading, because these objects are also created through the pooled
			// Parser when decoded as list elements.
			optionID_ = 0;
			value_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 8: {
							OptionID = input.ReadInt32();
							break;
						}
						case 16: {
							Value = input.ReadInt32();
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 邮件中物品的信息
	/// </summary>
	public class Struct_Item_Info_In_Mail : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Struct_Item_Info_In_Mail> _parser = new Google.Protobuf.MessageParser<Struct_Item_Info_In_Mail>(() => (Struct_Item_Info_In_Mail)MessagePool.Instance.Fetch(typeof (Struct_Item_Info_In_Mail)));
		public static Google.Protobuf.MessageParser<Struct_Item_Info_In_Mail> Parser { get { return _parser; } }

		private int itemIndex_;
		/// <summary>
		/// 物品ID
		/// </summary>
		public int ItemIndex
		{
			get { return itemIndex_; }
			set
			{
				itemIndex_ = value;
			}
		}

		private int level_;
		/// <summary>
		/// 物品等级
		/// </summary>
		public int Level
		{
			get { return level_; }
			set
			{
				level_ = value;
			}
		}

		private int quantity_;
		/// <summary>
		/// 物品数量
		/// </summary>
		public int Quantity
		{
			get { return quantity_; }
			set
			{
				quantity_ = value;
			}
		}

		private Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail> optionExcellent_ = new Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail>();
		/// <summary>
		/// The three option lists share one element type and differ only by tag (34, 42, 50: fields
		/// 4, 5, 6, length-delimited); the tag alone decides which list a decoded element joins.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Struct_Item_Option_In_Mail> _repeated_optionExcellent_codec = Google.Protobuf.FieldCodec.ForMessage<Struct_Item_Option_In_Mail>(34, ETHotfix.Struct_Item_Option_In_Mail.Parser);
		/// <summary>
		/// 物品的卓越属性
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail> OptionExcellent
		{
			get { return optionExcellent_; }
			set
			{
				optionExcellent_ = value;
			}
		}

		private Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail> option380_ = new Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail>();
		private static readonly Google.Protobuf.FieldCodec<Struct_Item_Option_In_Mail> _repeated_option380_codec = Google.Protobuf.FieldCodec.ForMessage<Struct_Item_Option_In_Mail>(42, ETHotfix.Struct_Item_Option_In_Mail.Parser);
		/// <summary>
		/// 物品的380属性
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail> Option380
		{
			get { return option380_; }
			set
			{
				option380_ = value;
			}
		}

		private Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail> optionRebirth_ = new Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail>();
		private static readonly Google.Protobuf.FieldCodec<Struct_Item_Option_In_Mail> _repeated_optionRebirth_codec = Google.Protobuf.FieldCodec.ForMessage<Struct_Item_Option_In_Mail>(50, ETHotfix.Struct_Item_Option_In_Mail.Parser);
		/// <summary>
		/// 物品的重生属性
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<Struct_Item_Option_In_Mail> OptionRebirth
		{
			get { return optionRebirth_; }
			set
			{
				optionRebirth_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ItemIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ItemIndex);
			}
			if (Level != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Level);
			}
			if (Quantity != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Quantity);
			}
			// The lists are written after the scalar fields, each list complete, so the elements
			// of one list stay contiguous in the output.
			optionExcellent_.WriteTo(output, _repeated_optionExcellent_codec);
			option380_.WriteTo(output, _repeated_option380_codec);
			optionRebirth_.WriteTo(output, _repeated_optionRebirth_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ItemIndex != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ItemIndex);
			}
			if (Level != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Level);
			}
			if (Quantity != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Quantity);
			}
			// Each list adds, per element, one tag byte, a length prefix and the element's own
			// size; empty lists add 0.
			size += optionExcellent_.CalculateSize(_repeated_optionExcellent_codec);
			size += option380_.CalculateSize(_repeated_option380_codec);
			size += optionRebirth_.CalculateSize(_repeated_optionRebirth_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			itemIndex_ = 0;
			level_ = 0;
			quantity_ = 0;
			// All three lists are recycled element by element and cleared before reading, so
			// previous options never mix with newly decoded ones.
			for(int _i=0;_i<optionExcellent_.Count;++_i)
			{
				MessagePool.Instance.Recycle(optionExcellent_[_i]);
			}
			optionExcellent_.Clear();
			for(int _i=0;_i<option380_.Count;++_i)
			{
				MessagePool.Instance.Recycle(option380_[_i]);
			}
			option380_.Clear();
			for(int _i=0;_i<optionRebirth_.Count;++_i)
			{
				MessagePool.Instance.Recycle(optionRebirth_[_i]);
			}
			optionRebirth_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 8: {
							ItemIndex = input.ReadInt32();
							break;
						}
						case 16: {
							Level = input.ReadInt32();
							break;
						}
						case 24: {
							Quantity = input.ReadInt32();
							break;
						}
						case 34: {
							// Appends one Struct_Item_Option_In_Mail per tag-34 record; records
							// for one list may be interleaved with the other lists' records and
							// still land in the right list.
							optionExcellent_.AddEntriesFrom(input, _repeated_optionExcellent_codec);
							break;
						}
						case 42: {
							option380_.AddEntriesFrom(input, _repeated_option380_codec);
							break;
						}
						case 50: {
							optionRebirth_.AddEntriesFrom(input, _repeated_optionRebirth_codec);
							break;
						}
					}
			}
		}

	}
	/// <summary>
	/// 邮件的数据
	/// </summary>
	public class Struct_Mail_Info : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<Struct_Mail_Info> _parser = new Google.Protobuf.MessageParser<Struct_Mail_Info>(() => (Struct_Mail_Info)MessagePool.Instance.Fetch(typeof (Struct_Mail_Info)));
		public static Google.Protobuf.MessageParser<Struct_Mail_Info> Parser { get { return _parser; } }

		private int mailID_;
		/// <summary>
		/// 邮件的ID
		/// </summary>
		public int MailID
		{
			get { return mailID_; }
			set
			{
				mailID_ = value;
			}
		}

		/// <summary>
		/// Null means field 2 is absent; WriteTo and CalculateSize then skip it, and MergeFrom sets
		/// it only when tag 18 arrives.
		/// </summary>
		private Struct_Mail_Status mailStatus_;
		/// <summary>
		/// 邮件的状态
		/// </summary>
		public Struct_Mail_Status MailStatus
		{
			get { return mailStatus_; }
			set
			{
				mailStatus_ = value;
			}
		}

		/// <summary>
		/// Written as a plain int64 varint under tag 24, so a negative value takes 10 bytes.
		/// </summary>
		private long senderUUID_;
		/// <summary>
		/// 邮件的发送者
		/// </summary>
		public long SenderUUID
		{
			get { return senderUUID_; }
			set
			{
				senderUUID_ = value;
			}
		}

		private string senderName_ = "";
		/// <summary>
		/// 邮件发送者的名字
		/// </summary>
		public string SenderName
		{
			get { return senderName_; }
			set
			{
				senderName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// Also a plain int64 varint (tag 40); the code gives no unit, it only carries the number.
		/// </summary>
		private long sendTime_;
		/// <summary>
		/// 邮件的发送时间
		/// </summary>
		public long SendTime
		{
			get { return sendTime_; }
			set
			{
				sendTime_ = value;
			}
		}

		private string title_ = "";
		/// <summary>
		/// 邮件的标题
		/// </summary>
		public string Title
		{
			get { return title_; }
			set
			{
				title_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private string content_ = "";
		/// <summary>
		/// 邮件的内容
		/// </summary>
		public string Content
		{
			get { return content_; }
			set
			{
				content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private Google.Protobuf.Collections.RepeatedField<Struct_Item_Info_In_Mail> rewardItems_ = new Google.Protobuf.Collections.RepeatedField<Struct_Item_Info_In_Mail>();
		/// <summary>
		/// Tag 66 is field 8, length-delimited; each reward item becomes its own record, decoded
		/// through Struct_Item_Info_In_Mail.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Struct_Item_Info_In_Mail> _repeated_rewardItems_codec = Google.Protobuf.FieldCodec.ForMessage<Struct_Item_Info_In_Mail>(66, ETHotfix.Struct_Item_Info_In_Mail.Parser);
		/// <summary>
		/// 邮件的物品奖励
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<Struct_Item_Info_In_Mail> RewardItems
		{
			get { return rewardItems_; }
			set
			{
				rewardItems_ = value;
			}
		}

		private int rewardGold_;
		/// <summary>
		/// 邮件的红包奖励
		/// </summary>
		public int RewardGold
		{
			get { return rewardGold_; }
			set
			{
				rewardGold_ = value;
			}
		}

		/// <summary>
		/// Fields go out in number order 1 through 9, which puts the RewardItems records between
		/// Content and RewardGold.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MailID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MailID);
			}
			if (mailStatus_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(MailStatus);
			}
			if (SenderUUID != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(SenderUUID);
			}
			if (SenderName.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(SenderName);
			}
			if (SendTime != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(SendTime);
			}
			if (Title.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(Title);
			}
			if (Content.Length != 0)
			{
				output.WriteRawTag(58);
				output.WriteString(Content);
			}
			rewardItems_.WriteTo(output, _repeated_rewardItems_codec);
			if (RewardGold != 0)
			{
				// Tag 72 is field 9 with wire type 0 (varint).
				output.WriteRawTag(72);
				output.WriteInt32(RewardGold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MailID != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MailID);
			}
			if (mailStatus_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MailStatus);
			}
			if (SenderUUID != 0L)
			{
				// Example: SenderUUID = 1 adds 1 + 1 = 2 bytes; large or negative 64-bit values
				// take up to 10 varint bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SenderUUID);
			}
			if (SenderName.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(SenderName);
			}
			if (SendTime != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SendTime);
			}
			if (Title.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Title);
			}
			if (Content.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
			}
			size += rewardItems_.CalculateSize(_repeated_rewardItems_codec);
			if (RewardGold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RewardGold);
			}
			// When this mail is itself nested in another message, this total becomes its length
			// prefix, so each branch here must stay matched to WriteTo.
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			mailID_ = 0;
			// The previous status is recycled before the reset, so references from MailStatus
			// taken before this call should not be used afterwards.
			if (mailStatus_ != null)
			{
				MessagePool.Instance.Recycle(mailStatus_);
			}
			mailStatus_ = null;
			senderUUID_ = 0L;
			senderName_ = "";
			sendTime_ = 0L;
			title_ = "";
			content_ = "";
			// Reward items are recycled one by one before Clear, for the same reason as the single
			// status above.
			for(int _i=0;_i<rewardItems_.Count;++_i)
			{
				MessagePool.Instance.Recycle(rewardItems_[_i]);
			}
			rewardItems_.Clear();
			rewardGold_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
					switch(tag) {
						default:
							input.SkipLastField();
							break;
						case 8: {
							MailID = input.ReadInt32();
							break;
						}
						case 18: {
							if (mailStatus_ == null)
							{
								mailStatus_ = new Struct_Mail_Status();
							}
							// ReadMessage reads the length prefix and decodes the bytes into
							// mailStatus_ through Struct_Mail_Status.MergeFrom, which resets its
							// three fields before reading.
							input.ReadMessage(mailStatus_);
							break;
						}
						case 24: {
							SenderUUID = input.ReadInt64();
							break;
						}
						case 34: {
							SenderName = input.ReadString();
							break;
						}
						case 40: {
							SendTime = input.ReadInt64();
							break;
						}
						case 50: {
							Title = input.ReadString();
							break;
						}
						case 58: {
							Content = input.ReadString();
							break;
						}
						case 66: {
							// Appends one Struct_Item_Info_In_Mail per tag-66 record; after the
							// Clear above the list holds only this input's items, in arrival
							// order.
							rewardItems_.AddEntriesFrom(input, _repeated_rewardItems_codec);
							break;
						}
						case 72: {
							RewardGold = input.ReadInt32();
							break;
						}
					}
			}
		}

	}
}
