/*
 * Defines request and reply messages for war-alliance actions, each built directly on
 * Google.Protobuf with a static parser, plain properties, and matching WriteTo, CalculateSize and
 * MergeFrom methods. Each parser gets its instances from MessagePool.Instance.Fetch instead of a
 * constructor, so every MergeFrom resets all of its fields before reading. Types whose names start
 * with C2G put their own fields on numbers 1 and 2 and share fields 90, 95 and 100. Types starting
 * with G2C all use fields 90, 91, 92, 95 and 100. WriteTo and CalculateSize skip the same zero or
 * empty fields, so the reported size matches the bytes written.
 */
#pragma warning disable CS0162
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg
{
	/// <summary>
	/// Carries RpcId (field 90), Message (91), Error (92), SelfServerUuid (95) and Tag (100). The
	/// other G2C types in this document use this same layout and encoding.
	/// </summary>
	public class G2C_AppointedPositions:pb::IMessage	{
		/// <summary>
		/// The factory casts the object that MessagePool.Instance.Fetch returns to this type, so
		/// parsing does not go through a constructor or field initialisers; MergeFrom's reset
		/// supplies the defaults instead.
		/// </summary>
		private static readonly pb::MessageParser<G2C_AppointedPositions> _parser = new pb::MessageParser<G2C_AppointedPositions>(() => (G2C_AppointedPositions)MessagePool.Instance.Fetch(typeof(G2C_AppointedPositions)));
		public static pb::MessageParser<G2C_AppointedPositions> Parser { get { return _parser; } }
		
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
				// CheckNotNull throws ArgumentNullException for null, so Message is never null and
				// WriteTo and CalculateSize can read Message.Length without a null check.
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

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
			// A zero field is left off the wire entirely; the reader still gets 0 back because
			// MergeFrom resets RpcId before its loop.
			if (RpcId != 0) {
				// The bytes 208,5 are the varint form of tag 720, which is field 90 << 3 with wire
				// type 0: 720 & 0x7F = 80, plus the continuation bit gives 208, and 720 >> 7 = 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Message.Length != 0) {
				// The bytes 218,5 encode 730, which is field 91 with wire type 2
				// (length-delimited); WriteString follows it with the UTF-8 byte count and then
				// the bytes.
				output.WriteRawTag(218, 5);
				output.WriteString(Message);
			}
			if (Error != 0) {
				// The bytes 224,5 encode 736, field 92 as a varint; WriteInt32 writes a negative
				// Error as a ten-byte varint.
				output.WriteRawTag(224, 5);
				output.WriteInt32(Error);
			}
			if (SelfServerUuid != 0L) {
				// The bytes 248,5 encode 760, field 95 with wire type 0.
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				// The bytes 162,6 encode 802 = field 100 << 3 | 2: 802 & 0x7F = 34, plus the
				// continuation bit gives 162, and 802 >> 7 = 6.
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		/// <summary>
		/// Adds up tag length plus value length for each field that WriteTo would emit, under the
		/// same conditions, so the two agree. Example: RpcId 1 and Tag "ab" with everything else at
		/// its default give (2 + 1) + (2 + 1 + 2) = 8 bytes.
		/// </summary>
		public int CalculateSize()		{
			int size = 0;
			if (RpcId != 0) {
				// The 2 is the two-byte tag that WriteTo writes. ComputeInt32Size adds 1 to 5
				// bytes for non-negative values and 10 for negative ones.
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		/// <summary>
		/// Resets every field to its default, then reads tag and value pairs until ReadTag returns
		/// 0 at the end of input. A field missing from the input therefore ends up at its default,
		/// even on an instance that held values before.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)		{
			RpcId = 0;
			Message = "";
			Error = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
// The split at 730 only narrows the comparisons. Each tag is still matched against the exact value
// that WriteTo produces, including its wire type.
if(tag <= 730) {
if (tag == 720) {
RpcId = input.ReadInt32();
continue;
}
if (tag == 730) {
Message = input.ReadString();
continue;
}
} else {
if (tag == 736) {
Error = input.ReadInt32();
continue;
}
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
// Any tag that is not matched is skipped with SkipLastField and parsing goes on. This covers an
// unknown field, or a known field number arriving with a different wire type (for example 722 for
// field 90).
input.SkipLastField();
}
}

}

	/// <summary>
	/// Carries AllianceId on field 1 plus the shared RpcId, SelfServerUuid and Tag fields; it has
	/// no Message or Error.
	/// </summary>
	public class C2G_ApplyToJoinWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<C2G_ApplyToJoinWarAlliance> _parser = new pb::MessageParser<C2G_ApplyToJoinWarAlliance>(() => (C2G_ApplyToJoinWarAlliance)MessagePool.Instance.Fetch(typeof(C2G_ApplyToJoinWarAlliance)));
		public static pb::MessageParser<C2G_ApplyToJoinWarAlliance> Parser { get { return _parser; } }
		
		private long allianceId_;
		public long AllianceId {
			get { return allianceId_; }
			set {
				allianceId_ = value;
			}
		}

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
			if (AllianceId != 0L) {
				// Tag 8 is field 1 << 3 | 0 and fits in one byte, which is why CalculateSize adds
				// 1 rather than 2 for this field.
				output.WriteRawTag(8);
				output.WriteInt64(AllianceId);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		public int CalculateSize()		{
			int size = 0;
			if (AllianceId != 0L) {
				// Example: AllianceId 300 needs 9 bits, so 2 varint bytes, and with the tag byte
				// the term adds 3.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
			}
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		public void MergeFrom(pb::CodedInputStream input)		{
			AllianceId = 0L;
			RpcId = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
// Tags 8 and 720 take the lower branch and 760 and 802 the upper one; any other tag reaches
// SkipLastField.
if(tag <= 720) {
if (tag == 8) {
AllianceId = input.ReadInt64();
continue;
}
if(tag == 720) {
RpcId = input.ReadInt32();
continue;
}
} else {
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
input.SkipLastField();
}
}

}

	/// <summary>
	/// Same five fields, tags and encoding as G2C_AppointedPositions.
	/// </summary>
	public class G2C_ApplyToJoinWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<G2C_ApplyToJoinWarAlliance> _parser = new pb::MessageParser<G2C_ApplyToJoinWarAlliance>(() => (G2C_ApplyToJoinWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_ApplyToJoinWarAlliance)));
		public static pb::MessageParser<G2C_ApplyToJoinWarAlliance> Parser { get { return _parser; } }
		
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

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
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
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		public int CalculateSize()		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		/// <summary>
		/// If a tag appears twice in the input, the later value overwrites the earlier one, so the
		/// last occurrence wins.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)		{
			RpcId = 0;
			Message = "";
			Error = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
if(tag <= 730) {
if (tag == 720) {
RpcId = input.ReadInt32();
continue;
}
if (tag == 730) {
Message = input.ReadString();
continue;
}
} else {
if (tag == 736) {
Error = input.ReadInt32();
continue;
}
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
input.SkipLastField();
}
}

}

	/// <summary>
	/// Carries RequestId on field 1 and Agree on field 2, both with one-byte tags, ahead of the
	/// shared fields.
	/// </summary>
	public class C2G_AgreeOrRefusalToJoinWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<C2G_AgreeOrRefusalToJoinWarAlliance> _parser = new pb::MessageParser<C2G_AgreeOrRefusalToJoinWarAlliance>(() => (C2G_AgreeOrRefusalToJoinWarAlliance)MessagePool.Instance.Fetch(typeof(C2G_AgreeOrRefusalToJoinWarAlliance)));
		public static pb::MessageParser<C2G_AgreeOrRefusalToJoinWarAlliance> Parser { get { return _parser; } }
		
		private long requestId_;
		public long RequestId {
			get { return requestId_; }
			set {
				requestId_ = value;
			}
		}

		private int agree_;
		public int Agree {
			get { return agree_; }
			set {
				agree_ = value;
			}
		}

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
			if (RequestId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RequestId);
			}
			// Agree is written only when non-zero, so a value of 0 looks the same on the wire as
			// an absent field, and both read back as 0.
			if (Agree != 0) {
				// Tag 16 is field 2 << 3 | 0.
				output.WriteRawTag(16);
				output.WriteInt32(Agree);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		/// <summary>
		/// Example: RequestId 5 and Agree 1, with everything else at its default, give (1 + 1) + (1
		/// + 1) = 4 bytes.
		/// </summary>
		public int CalculateSize()		{
			int size = 0;
			if (RequestId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
			}
			if (Agree != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Agree);
			}
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		public void MergeFrom(pb::CodedInputStream input)		{
			RequestId = 0L;
			Agree = 0;
			RpcId = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
// Tags 8, 16 and 720 take the lower branch; the reset above leaves any of them that is missing at
// 0.
if(tag <= 720) {
if (tag == 8) {
RequestId = input.ReadInt64();
continue;
}
if (tag == 16) {
Agree = input.ReadInt32();
continue;
}
if(tag == 720) {
RpcId = input.ReadInt32();
continue;
}
} else {
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
input.SkipLastField();
}
}

}

	/// <summary>
	/// Same five-field reply layout as G2C_AppointedPositions, with identical WriteTo,
	/// CalculateSize and MergeFrom logic.
	/// </summary>
	public class G2C_AgreeOrRefusalToJoinWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<G2C_AgreeOrRefusalToJoinWarAlliance> _parser = new pb::MessageParser<G2C_AgreeOrRefusalToJoinWarAlliance>(() => (G2C_AgreeOrRefusalToJoinWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_AgreeOrRefusalToJoinWarAlliance)));
		public static pb::MessageParser<G2C_AgreeOrRefusalToJoinWarAlliance> Parser { get { return _parser; } }
		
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

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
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
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		public int CalculateSize()		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		public void MergeFrom(pb::CodedInputStream input)		{
			RpcId = 0;
			Message = "";
			Error = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
if(tag <= 730) {
if (tag == 720) {
RpcId = input.ReadInt32();
continue;
}
if (tag == 730) {
// ReadString reads a length prefix and then that many UTF-8 bytes; the Message setter then applies
// the same null check as any other assignment.
Message = input.ReadString();
continue;
}
} else {
if (tag == 736) {
Error = input.ReadInt32();
continue;
}
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
input.SkipLastField();
}
}

}

	/// <summary>
	/// Has only the shared RpcId, SelfServerUuid and Tag fields, with no field of its own.
	/// </summary>
	public class C2G_QuitWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<C2G_QuitWarAlliance> _parser = new pb::MessageParser<C2G_QuitWarAlliance>(() => (C2G_QuitWarAlliance)MessagePool.Instance.Fetch(typeof(C2G_QuitWarAlliance)));
		public static pb::MessageParser<C2G_QuitWarAlliance> Parser { get { return _parser; } }
		
		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// With every field at its default, WriteTo emits nothing and CalculateSize returns 0, an
		/// empty body that MergeFrom reads back as all defaults.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)		{
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		public int CalculateSize()		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		public void MergeFrom(pb::CodedInputStream input)		{
			RpcId = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
// A switch on the exact tag does the same job as the two-level if chain in the other types. Tags
// 720, 760 and 802 are read, and any other tag leaves the switch and reaches SkipLastField.
switch (tag) {
case 720:
RpcId = input.ReadInt32();
continue;
case 760:
SelfServerUuid = input.ReadInt64();
continue;
case 802:
Tag = input.ReadString();
continue;
}
input.SkipLastField();
}
}

}

	/// <summary>
	/// Same five-field reply layout as the other G2C types in this document.
	/// </summary>
	public class G2C_QuitWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<G2C_QuitWarAlliance> _parser = new pb::MessageParser<G2C_QuitWarAlliance>(() => (G2C_QuitWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_QuitWarAlliance)));
		public static pb::MessageParser<G2C_QuitWarAlliance> Parser { get { return _parser; } }
		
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

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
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
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		public int CalculateSize()		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Message.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Error != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (SelfServerUuid != 0L) {
				// ComputeInt64Size returns 1 to 10 bytes, and a negative SelfServerUuid takes all
				// 10, so this term ranges from 3 to 12 bytes.
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		public void MergeFrom(pb::CodedInputStream input)		{
			RpcId = 0;
			Message = "";
			Error = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
if(tag <= 730) {
if (tag == 720) {
RpcId = input.ReadInt32();
continue;
}
if (tag == 730) {
Message = input.ReadString();
continue;
}
} else {
if (tag == 736) {
Error = input.ReadInt32();
continue;
}
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
input.SkipLastField();
}
}

}

	/// <summary>
	/// Carries TargetPlayerUuid on field 1 (tag 8) plus the shared fields, laid out like
	/// C2G_ApplyToJoinWarAlliance.
	/// </summary>
	public class C2G_KickThePlayerOutOfTheWarAlliance:pb::IMessage	{
		private static readonly pb::MessageParser<C2G_KickThePlayerOutOfTheWarAlliance> _parser = new pb::MessageParser<C2G_KickThePlayerOutOfTheWarAlliance>(() => (C2G_KickThePlayerOutOfTheWarAlliance)MessagePool.Instance.Fetch(typeof(C2G_KickThePlayerOutOfTheWarAlliance)));
		public static pb::MessageParser<C2G_KickThePlayerOutOfTheWarAlliance> Parser { get { return _parser; } }
		
		private long targetPlayerUuid_;
		public long TargetPlayerUuid {
			get { return targetPlayerUuid_; }
			set {
				targetPlayerUuid_ = value;
			}
		}

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private long selfServerUuid_;
		public long SelfServerUuid {
			get { return selfServerUuid_; }
			set {
				selfServerUuid_ = value;
			}
		}

		private string tag_ = "";
		public string Tag {
			get { return tag_; }
			set {
				tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output)		{
			if (TargetPlayerUuid != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(TargetPlayerUuid);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (SelfServerUuid != 0L) {
				output.WriteRawTag(248, 5);
				output.WriteInt64(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				output.WriteRawTag(162, 6);
				output.WriteString(Tag);
			}
}

		public int CalculateSize()		{
			int size = 0;
			// Example: TargetPlayerUuid 1 adds 1 + 1 = 2 bytes, while 2^35 has 36 bits and so
			// needs 6 varint bytes, adding 7.
			if (TargetPlayerUuid != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetPlayerUuid);
			}
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (SelfServerUuid != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
			}
			if (Tag.Length != 0) {
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
			}
			return size;
}

		/// <summary>
		/// The reset matters here as well: input without field 1 gives TargetPlayerUuid 0, not a
		/// value left on the instance from an earlier use.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)		{
			TargetPlayerUuid = 0L;
			RpcId = 0;
			SelfServerUuid = 0L;
			Tag = "";
uint tag;
while ((tag = input.ReadTag()) != 0) {
if(tag <= 720) {
if (tag == 8) {
TargetPlayerUuid = input.ReadInt64();
continue;
}
if(tag == 720) {
RpcId = input.ReadInt32();
continue;
}
} else {
if (tag == 760) {
SelfServerUuid = input.ReadInt64();
continue;
}
if(tag == 802) {
Tag = input.ReadString();
continue;
}
}
// Skipping rather than failing lets input that carries fields this type does not read still parse;
// the skipped values are dropped, not kept.
input.SkipLastField();
}
}

}

#pragma warning restore CS0162
}
