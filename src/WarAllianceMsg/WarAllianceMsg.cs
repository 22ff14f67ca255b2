/*
 * Defines request and reply messages for war-alliance operations, in request/reply pairs: listing
 * join applications, searching alliances by name with paging fields, fetching one alliance's
 * details, and resetting an alliance notice. Each class implements the protobuf IMessage contract
 * by hand, with a static parser, WriteTo, CalculateSize and MergeFrom. Every message carries the
 * same header fields: RpcId (field 90), SelfServerUuid (field 95) and Tag (field 100). The three
 * reply classes add Message (field 91) and Error (field 92). Parsers take instances from
 * MessagePool, and each MergeFrom resets its fields and recycles nested messages so that a reused
 * instance starts clean.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ETHotfix.WarAllianceMsg {

  #region Messages
  /// <summary>
  /// A request that holds only the shared header fields, so its encoded body is just RpcId,
  /// SelfServerUuid and Tag, each written only when not zero or empty.
  /// </summary>
  public class C2G_GetJoinWarAllianceApplicationInfo : pb::IMessage {
    /// <summary>
    /// The factory takes an instance from MessagePool instead of allocating one, so a parsed object
    /// may have been used before. This is why MergeFrom clears every field before it reads.
    /// </summary>
    private static readonly pb::MessageParser<C2G_GetJoinWarAllianceApplicationInfo> _parser = new pb::MessageParser<C2G_GetJoinWarAllianceApplicationInfo>(() => (C2G_GetJoinWarAllianceApplicationInfo) MessagePool.Instance.Fetch(typeof(C2G_GetJoinWarAllianceApplicationInfo)));
    public static pb::MessageParser<C2G_GetJoinWarAllianceApplicationInfo> Parser { get { return _parser; } }

    /// <summary>rpcId</summary>
    private int rpcId_;
    /// <summary>
    /// Sent as field 90 (varint). A value of 0 is not written, and the receiver reads it back as 0
    /// because MergeFrom resets it.
    /// </summary>
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    /// Sent as field 95 (int64 varint). It is omitted when 0.
    /// </summary>
    private long selfServerUuid_;
    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set {
        selfServerUuid_ = value;
      }
    }

    /// <summary>
    /// Starts as "" and never null, so the Length checks in WriteTo and CalculateSize can never
    /// throw.
    /// </summary>
    private string tag_ = "";
    public string Tag {
      get { return tag_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule that
        // the Length checks rely on.
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Writes only fields that differ from their default. Each raw tag is the varint of (field
    /// &lt;&lt; 3) | wire type: 208,5 decodes to 80 + 5*128 = 720, which is field 90 with wire type
    /// 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L) {
        // 248,5 decodes to 120 + 5*128 = 760, which is field 95 with wire type 0.
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        // 162,6 decodes to 34 + 6*128 = 802, which is field 100 with wire type 2 (length-delimited
        // string).
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    /// <summary>
    /// This method must test the same conditions as WriteTo, or the computed size will not match
    /// the bytes written. The leading 2 is the tag length, because field numbers above 15 need a
    /// two-byte tag. Example: RpcId 300 is a 2-byte varint, giving 2 + 2 = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (SelfServerUuid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Tag "ab" costs 2 + 1
        // + 2 = 5 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
      }
      return size;
    }

    /// <summary>
    /// Unlike library merge semantics, this first resets every field to its default. Fields missing
    /// from the input therefore read as default instead of keeping values from the pooled object's
    /// earlier use.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are skipped without error, so fields this class does not know are
            // dropped.
            input.SkipLastField();
            break;
          // The case labels are full tags, not field numbers: 720 matches the 208,5 bytes that
          // WriteTo emits for RpcId.
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
          // Tag 802 is field 100, length-delimited.
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The reply to the join-application request. It adds Message and Error to the header and carries
  /// a repeated list of stJoinApplicationInfo as field 1.
  /// </summary>
  public class G2C_GetJoinWarAllianceApplicationInfo : pb::IMessage {
    private static readonly pb::MessageParser<G2C_GetJoinWarAllianceApplicationInfo> _parser = new pb::MessageParser<G2C_GetJoinWarAllianceApplicationInfo>(() => (G2C_GetJoinWarAllianceApplicationInfo) MessagePool.Instance.Fetch(typeof(G2C_GetJoinWarAllianceApplicationInfo)));
    public static pb::MessageParser<G2C_GetJoinWarAllianceApplicationInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Codec tag 10 is field 1 with wire type 2. Each list entry is written as its own tag, length
    /// prefix and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.WarAllianceMsg.stJoinApplicationInfo> _repeated_allJoinApplicationInfo_codec
        = pb::FieldCodec.ForMessage(10, global::ETHotfix.WarAllianceMsg.stJoinApplicationInfo.Parser);
    /// <summary>
    /// Created empty, so WriteTo, CalculateSize and MergeFrom can use it without null checks.
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.WarAllianceMsg.stJoinApplicationInfo> allJoinApplicationInfo_ = new pbc::RepeatedField<global::ETHotfix.WarAllianceMsg.stJoinApplicationInfo>();

    /// <summary>rpcId</summary>
    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    /// Sent as field 91, a length-delimited string. It is omitted when empty.
    /// </summary>
    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Sent as field 92 (varint). Zero is not written, so an absent error and an error of 0 look
    /// the same to the receiver.
    /// </summary>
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

    public pbc::RepeatedField<global::ETHotfix.WarAllianceMsg.stJoinApplicationInfo> AllJoinApplicationInfo {
      get { return allJoinApplicationInfo_; }
      // Replaces the whole list object. The entries of whatever list is held here are the ones
      // MergeFrom later returns to MessagePool.
      set {
        allJoinApplicationInfo_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // The list goes out first. An empty list writes no bytes.
      allJoinApplicationInfo_.WriteTo(output, _repeated_allJoinApplicationInfo_codec);
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        // 218,5 decodes to 90 + 5*128 = 730, which is field 91 with wire type 2.
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        // 224,5 decodes to 96 + 5*128 = 736, which is field 92 with wire type 0.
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

    /// <summary>
    /// The terms are summed in a different order from WriteTo, but the total does not depend on
    /// order. Only the conditions must match.
    /// </summary>
    public int CalculateSize() {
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
      // Includes the one-byte tag and length prefix of each entry. Example: two entries with
      // 20-byte bodies give 2 * (1 + 1 + 20) = 44 bytes.
      size += allJoinApplicationInfo_.CalculateSize(_repeated_allJoinApplicationInfo_codec);
      return size;
    }

    /// <summary>
    /// Returns every old entry to MessagePool before clearing the list. Code that kept references
    /// to those entries must not use them after this message is parsed again.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      for (int i = 0; i < allJoinApplicationInfo_.Count; i++) {
        MessagePool.Instance.Recycle(allJoinApplicationInfo_[i]);
      }
      allJoinApplicationInfo_.Clear();
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Appends one entry for each occurrence of tag 10, so entries build up in wire order
            // across the loop.
            allJoinApplicationInfo_.AddEntriesFrom(input, _repeated_allJoinApplicationInfo_codec);
            break;
          }
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          // Tag 730 is field 91 (Message).
          case 730: {
            Message = input.ReadString();
            break;
          }
          // Tag 736 is field 92 (Error).
          case 736: {
            Error = input.ReadInt32();
            break;
          }
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A name-search request with paging values. Name, StartPos and Amount use fields 1 to 3, so
  /// their tags fit in one byte, while the header fields still need two.
  /// </summary>
  public class C2G_SearchWarAllianceInfoByName : pb::IMessage {
    private static readonly pb::MessageParser<C2G_SearchWarAllianceInfoByName> _parser = new pb::MessageParser<C2G_SearchWarAllianceInfoByName>(() => (C2G_SearchWarAllianceInfoByName) MessagePool.Instance.Fetch(typeof(C2G_SearchWarAllianceInfoByName)));
    public static pb::MessageParser<C2G_SearchWarAllianceInfoByName> Parser { get { return _parser; } }

    /// <summary>rpcId</summary>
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
    /// Field 1, a length-delimited string. It is omitted when empty.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field 2 (varint). As an int32, a negative value is sign-extended and encoded as 10 bytes.
    /// </summary>
    private int startPos_;
    public int StartPos {
      get { return startPos_; }
      set {
        startPos_ = value;
      }
    }

    /// <summary>
    /// Field 3 (varint). It is omitted when 0.
    /// </summary>
    private int amount_;
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }

    /// <summary>
    /// The single-byte tags are 10 (field 1, string), 16 (field 2, varint) and 24 (field 3,
    /// varint), written ahead of the header fields.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (StartPos != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StartPos);
      }
      if (Amount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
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

    public int CalculateSize() {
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
      // Here the tag costs 1 byte. Name "abc" gives 1 + 1 + 3 = 5 bytes.
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      // Example: StartPos -1 gives 1 + 10 = 11 bytes, because negative int32 values take ten
      // varint bytes.
      if (StartPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartPos);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    /// <summary>
    /// Resets the paging and header fields so that a pooled instance does not keep the previous
    /// search's values.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      name_ = "";
      startPos_ = 0;
      amount_ = 0;
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 16: {
            StartPos = input.ReadInt32();
            break;
          }
          case 24: {
            Amount = input.ReadInt32();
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
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The reply to the name search. Its field 1 is a repeated stSearchWarAllianceInfo list and its
  /// field 2 is MaxAmount, alongside the reply header fields.
  /// </summary>
  public class G2C_SearchWarAllianceInfoByName : pb::IMessage {
    private static readonly pb::MessageParser<G2C_SearchWarAllianceInfoByName> _parser = new pb::MessageParser<G2C_SearchWarAllianceInfoByName>(() => (G2C_SearchWarAllianceInfoByName) MessagePool.Instance.Fetch(typeof(G2C_SearchWarAllianceInfoByName)));
    public static pb::MessageParser<G2C_SearchWarAllianceInfoByName> Parser { get { return _parser; } }

    /// <summary>
    /// Codec tag 10 is field 1, length-delimited, with one tag per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.WarAllianceMsg.stSearchWarAllianceInfo> _repeated_allSearchWarAllianceInfo_codec
        = pb::FieldCodec.ForMessage(10, global::ETHotfix.WarAllianceMsg.stSearchWarAllianceInfo.Parser);
    private pbc::RepeatedField<global::ETHotfix.WarAllianceMsg.stSearchWarAllianceInfo> allSearchWarAllianceInfo_ = new pbc::RepeatedField<global::ETHotfix.WarAllianceMsg.stSearchWarAllianceInfo>();

    /// <summary>rpcId</summary>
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

    public pbc::RepeatedField<global::ETHotfix.WarAllianceMsg.stSearchWarAllianceInfo> AllSearchWarAllianceInfo {
      get { return allSearchWarAllianceInfo_; }
      set {
        allSearchWarAllianceInfo_ = value;
      }
    }

    /// <summary>
    /// Field 2 (varint). It is not written when 0, so a zero value and a missing value cannot be
    /// told apart after parsing.
    /// </summary>
    private int maxAmount_;
    public int MaxAmount {
      get { return maxAmount_; }
      set {
        maxAmount_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // The list is written before MaxAmount and the header fields. An empty list contributes
      // nothing.
      allSearchWarAllianceInfo_.WriteTo(output, _repeated_allSearchWarAllianceInfo_codec);
      if (MaxAmount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxAmount);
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
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    public int CalculateSize() {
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
      // Adds the tag byte, length prefix and body of each list entry. MaxAmount follows with a
      // one-byte tag.
      size += allSearchWarAllianceInfo_.CalculateSize(_repeated_allSearchWarAllianceInfo_codec);
      if (MaxAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxAmount);
      }
      return size;
    }

    /// <summary>
    /// Recycles every old entry to MessagePool and clears the list before parsing. Without this,
    /// repeated parsing into a pooled instance would append to stale results.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      for (int i = 0; i < allSearchWarAllianceInfo_.Count; i++) {
        MessagePool.Instance.Recycle(allSearchWarAllianceInfo_[i]);
      }
      allSearchWarAllianceInfo_.Clear();
      maxAmount_ = 0;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            allSearchWarAllianceInfo_.AddEntriesFrom(input, _repeated_allSearchWarAllianceInfo_codec);
            break;
          }
          // Tag 16 is field 2 with wire type 0 (MaxAmount).
          case 16: {
            MaxAmount = input.ReadInt32();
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
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A request naming one alliance by AllianceId (field 1, int64), plus the shared header fields.
  /// </summary>
  public class C2G_GetWarAllianceInfo : pb::IMessage {
    private static readonly pb::MessageParser<C2G_GetWarAllianceInfo> _parser = new pb::MessageParser<C2G_GetWarAllianceInfo>(() => (C2G_GetWarAllianceInfo) MessagePool.Instance.Fetch(typeof(C2G_GetWarAllianceInfo)));
    public static pb::MessageParser<C2G_GetWarAllianceInfo> Parser { get { return _parser; } }

    /// <summary>rpcId</summary>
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
    /// AllianceId is sent as field 1 (int64 varint) and is omitted when 0.
    /// </summary>
    private long allianceId_;
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0. An AllianceId of 0 is not written, so such a request
      // arrives the same as one with no id.
      if (AllianceId != 0L) {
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

    public int CalculateSize() {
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
      // Example: AllianceId 1 gives 1 + 1 = 2 bytes, and a large positive id of up to 9 varint
      // bytes gives at most 10.
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      return size;
    }

    /// <summary>
    /// Clears AllianceId along with the header fields so that a reused instance cannot carry over
    /// the previous id.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      allianceId_ = 0L;
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AllianceId = input.ReadInt64();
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
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The reply holding one nested stWarAllianceInfo as field 1, alongside the reply header fields.
  /// </summary>
  public class G2C_GetWarAllianceInfo : pb::IMessage {
    private static readonly pb::MessageParser<G2C_GetWarAllianceInfo> _parser = new pb::MessageParser<G2C_GetWarAllianceInfo>(() => (G2C_GetWarAllianceInfo) MessagePool.Instance.Fetch(typeof(G2C_GetWarAllianceInfo)));
    public static pb::MessageParser<G2C_GetWarAllianceInfo> Parser { get { return _parser; } }

    /// <summary>rpcId</summary>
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

    /// <summary>
    /// Null means the field is absent. Presence is decided by whether this reference is null, not
    /// by the nested object's contents.
    /// </summary>
    private global::ETHotfix.WarAllianceMsg.stWarAllianceInfo warAllianceInfo_;
    public global::ETHotfix.WarAllianceMsg.stWarAllianceInfo WarAllianceInfo {
      get { return warAllianceInfo_; }
      set {
        warAllianceInfo_ = value;
      }
    }

    private string tag_ = "";
    public string Tag {
      get { return tag_; }
      set {
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // A non-null but empty nested object is still written, as tag 10 with zero length, which
      // takes 2 bytes.
      if (warAllianceInfo_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's length before its body.
        output.WriteMessage(WarAllianceInfo);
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
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    public int CalculateSize() {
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
      if (warAllianceInfo_ != null) {
        // ComputeMessageSize includes the length prefix. A 30-byte body gives 1 + 1 + 30 = 32
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WarAllianceInfo);
      }
      if (Tag.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Hands the previous nested object back to MessagePool before dropping the reference.
      // Callers must not keep using it after this message is parsed again.
      if (warAllianceInfo_ != null) {
        MessagePool.Instance.Recycle(warAllianceInfo_);
      }
      warAllianceInfo_ = null;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Because the field was just reset, the first occurrence of tag 10 creates an instance
            // with new. Any later occurrence in the same input is read into that same instance.
            if (warAllianceInfo_ == null) {
              warAllianceInfo_ = new global::ETHotfix.WarAllianceMsg.stWarAllianceInfo();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the nested
            // object.
            input.ReadMessage(warAllianceInfo_);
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
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A request to change an alliance notice. It carries PlayerUuid (field 1), AllianceId (field 2)
  /// and Notice (field 3), plus the shared header fields.
  /// </summary>
  public class C2G_ResetWarAllianceNotice : pb::IMessage {
    private static readonly pb::MessageParser<C2G_ResetWarAllianceNotice> _parser = new pb::MessageParser<C2G_ResetWarAllianceNotice>(() => (C2G_ResetWarAllianceNotice) MessagePool.Instance.Fetch(typeof(C2G_ResetWarAllianceNotice)));
    public static pb::MessageParser<C2G_ResetWarAllianceNotice> Parser { get { return _parser; } }

    /// <summary>rpcId</summary>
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
    /// Field 1 (int64 varint). It is omitted when 0.
    /// </summary>
    private long playerUuid_;
    public long PlayerUuid {
      get { return playerUuid_; }
      set {
        playerUuid_ = value;
      }
    }

    /// <summary>
    /// Field 2 (int64 varint). It is omitted when 0.
    /// </summary>
    private long allianceId_;
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>
    /// 公告内容
    /// </summary>
    private string notice_ = "";
    /// <summary>
    /// Field 3, length-delimited. The setter rejects null, so empty text is sent as an omitted
    /// field rather than as an explicit value.
    /// </summary>
    public string Notice {
      get { return notice_; }
      set {
        notice_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// The field-1 to field-3 tags (8, 16, 26) each take one byte and are written before the
    /// two-byte header tags.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerUuid != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUuid);
      }
      if (AllianceId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(AllianceId);
      }
      if (Notice.Length != 0) {
        // Tag 26 is field 3 with wire type 2.
        output.WriteRawTag(26);
        output.WriteString(Notice);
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

    public int CalculateSize() {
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
      if (PlayerUuid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerUuid);
      }
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      // The length counts UTF-8 bytes, not characters. A notice of two three-byte characters gives
      // 1 + 1 + 6 = 8 bytes.
      if (Notice.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Notice);
      }
      return size;
    }

    /// <summary>
    /// Resets every field, including Notice, so that an omitted notice reads as "" rather than as
    /// text from the object's earlier use.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      playerUuid_ = 0L;
      allianceId_ = 0L;
      notice_ = "";
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PlayerUuid = input.ReadInt64();
            break;
          }
          case 16: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 26: {
            Notice = input.ReadString();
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
          case 802: {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}
