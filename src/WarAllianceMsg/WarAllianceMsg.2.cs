#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix.WarAllianceMsg {

  /// <summary>code-5-1002 **战盟系统重置测试**请求</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_ResetWarAllianceNotice : pb::IMessage
  {
    /// <summary>
    /// The parser's factory fetches an instance from MessagePool instead of calling new, so a
    /// parsed message may be a reused object, and only the reset at the top of MergeFrom keeps old
    /// values out.
    /// </summary>
    private static readonly pb::MessageParser<G2C_ResetWarAllianceNotice> _parser = new pb::MessageParser<G2C_ResetWarAllianceNotice>(() => (G2C_ResetWarAllianceNotice)MessagePool.Instance.Fetch(typeof(G2C_ResetWarAllianceNotice)));
    public static pb::MessageParser<G2C_ResetWarAllianceNotice> Parser { get { return _parser; } }

    /// <summary>
    /// RpcId, Message, Error and SelfServerUuid use field numbers 90, 91, 92 and 95, and Tag uses
    /// 100; the other request and response classes below use the same numbers for the same names.
    /// </summary>
    private int rpcId_;
    /// <summary>
    /// Strings start empty and the setters throw on null through CheckNotNull, so WriteTo and
    /// CalculateSize can read Length with no null check.
    /// </summary>
    private string message_ = "";
    private int error_;
    private long selfServerUuid_;
    private string tag_ = "";

    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int Error {
      get { return error_; }
      set { error_ = value; }
    }

    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set { selfServerUuid_ = value; }
    }

    public string Tag {
      get { return tag_; }
      set {
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (RpcId != 0) {
        // Bytes 208, 5 form the varint 720: the low seven bits are 208 - 128 = 80, plus 5 × 128 =
        // 640, and 720 = (90 << 3) | 0, a varint field. Any field number above 15 needs a two-byte
        // tag like this.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        // 218, 5 is 90 + 640 = 730 = (91 << 3) | 2, where wire type 2 means a length-prefixed
        // string.
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
      if (SelfServerUuid != 0L) {
        // 248, 5 is 760 = (95 << 3) | 0; as an Int64 varint, a negative SelfServerUuid takes ten
        // bytes.
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        // 162, 6 is 34 + 6 × 128 = 802 = (100 << 3) | 2, which is also why this field costs 2 tag
        // bytes in CalculateSize.
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    public int CalculateSize()
    {
      // Each term is 2 tag bytes plus the encoded value, under the same conditions as WriteTo. For
      // example, RpcId 300 adds 2 + 2 = 4, and a negative Error adds 2 + 10 = 12.
      // ComputeStringSize already counts the string's length prefix.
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

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Because instances come from MessagePool, every field is reset first. A field missing from
      // the input then reads as its default rather than as the value from the last message.
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. The case labels are whole tag
      // values, so 720 below matches the bytes 208, 5 written above.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unknown tag is skipped, not treated as an error. So is a known field number sent
            // with another wire type, because its tag value differs from every case label.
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

  /// <summary>code-5-1004 **战盟系统自己被解散**推送</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_TheWarAllianceIsDisbanded : pb::IMessage
  {
    /// <summary>
    /// Uses the same pooled factory as the class above.
    /// </summary>
    private static readonly pb::MessageParser<G2C_TheWarAllianceIsDisbanded> _parser = new pb::MessageParser<G2C_TheWarAllianceIsDisbanded>(() => (G2C_TheWarAllianceIsDisbanded)MessagePool.Instance.Fetch(typeof(G2C_TheWarAllianceIsDisbanded)));
    public static pb::MessageParser<G2C_TheWarAllianceIsDisbanded> Parser { get { return _parser; } }

    private long allianceId_;

    public long AllianceId {
      get { return allianceId_; }
      set { allianceId_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (AllianceId != 0L) {
        // Tag 8 is (1 << 3) | 0, one byte because field 1 is below 16. An AllianceId of 0 is not
        // written at all, so a receiver reads 0 whether it was sent as 0 or left out.
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (AllianceId != 0L) {
        // For example, AllianceId 1000 adds 1 tag byte plus a 2-byte varint, 3 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Cleared so that a pooled instance reads 0 when the input has no tag 8.
      allianceId_ = 0L;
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
        }
      }
    }

  }

  /// <summary>code-5-1006 **成功加入战盟**推送</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_JoinTheWarAlliance : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_JoinTheWarAlliance> _parser = new pb::MessageParser<G2C_JoinTheWarAlliance>(() => (G2C_JoinTheWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_JoinTheWarAlliance)));
    public static pb::MessageParser<G2C_JoinTheWarAlliance> Parser { get { return _parser; } }

    /// <summary>
    /// A null nested message means absent and nothing is written for it. A non-null but empty one
    /// is still written as tag 10 with length 0.
    /// </summary>
    private stWarAllianceInfo warAllianceInfo_;
    private long targetPlayerUid_;

    public stWarAllianceInfo WarAllianceInfo {
      get { return warAllianceInfo_; }
      set {
        warAllianceInfo_ = value;
      }
    }

    public long TargetPlayerUid {
      get { return targetPlayerUid_; }
      set { targetPlayerUid_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (warAllianceInfo_ != null) {
        // Tag 10 is (1 << 3) | 2. WriteMessage writes the nested size before the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(WarAllianceInfo);
      }
      if (TargetPlayerUid != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TargetPlayerUid);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (warAllianceInfo_ != null) {
        // ComputeMessageSize includes the nested length prefix, so a nested message whose own size
        // is 0 still costs 1 + 1 = 2 bytes here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WarAllianceInfo);
      }
      if (TargetPlayerUid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetPlayerUid);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      if (warAllianceInfo_ != null) {
        // The old nested object goes back to MessagePool before the field is cleared. A reference
        // to the earlier WarAllianceInfo that was kept elsewhere may then point at a pooled
        // object.
        MessagePool.Instance.Recycle(warAllianceInfo_);
      }
      warAllianceInfo_ = null;
      targetPlayerUid_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // After the reset this is null at the first tag 10, so a new object is made. A second
            // tag 10 in the same input is read into that same object.
            if (warAllianceInfo_ == null) {
              warAllianceInfo_ = new stWarAllianceInfo();
            }
            input.ReadMessage(warAllianceInfo_);
            break;
          }
          case 16: {
            // Tag 16 is (2 << 3) | 0, field 2 as a varint.
            TargetPlayerUid = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1008 **成功离开战盟**推送</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_LeaveTheWarAlliance : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_LeaveTheWarAlliance> _parser = new pb::MessageParser<G2C_LeaveTheWarAlliance>(() => (G2C_LeaveTheWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_LeaveTheWarAlliance)));
    public static pb::MessageParser<G2C_LeaveTheWarAlliance> Parser { get { return _parser; } }

    private long allianceId_;
    /// <summary>
    /// Both fields are varints at numbers 1 and 2, with one-byte tags 8 and 16.
    /// </summary>
    private long targetPlayerUid_;

    public long AllianceId {
      get { return allianceId_; }
      set { allianceId_ = value; }
    }

    public long TargetPlayerUid {
      get { return targetPlayerUid_; }
      set { targetPlayerUid_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (TargetPlayerUid != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TargetPlayerUid);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (TargetPlayerUid != 0L) {
        // For example, AllianceId 5 and TargetPlayerUid 0 give 1 + 1 = 2 bytes; the zero uid adds
        // nothing.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetPlayerUid);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Both ids are reset so that missing fields decode as 0 on a reused instance.
      allianceId_ = 0L;
      targetPlayerUid_ = 0L;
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
          case 16: {
            TargetPlayerUid = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1010 **职位改变通知**推送</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_JobChanged : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_JobChanged> _parser = new pb::MessageParser<G2C_JobChanged>(() => (G2C_JobChanged)MessagePool.Instance.Fetch(typeof(G2C_JobChanged)));
    public static pb::MessageParser<G2C_JobChanged> Parser { get { return _parser; } }

    private long allianceId_;
    private int newJob_;

    public long AllianceId {
      get { return allianceId_; }
      set { allianceId_ = value; }
    }

    public int NewJob {
      get { return newJob_; }
      set { newJob_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      // NewJob goes through WriteInt32, so a negative value is sign-extended to a ten-byte varint,
      // and a job of 0 is not written.
      if (NewJob != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NewJob);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (NewJob != 0) {
        // Must mirror the NewJob condition in WriteTo. For example, NewJob 3 adds 1 + 1 = 2 bytes,
        // and NewJob -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewJob);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      allianceId_ = 0L;
      // Reset first, as in the other classes, so NewJob reads 0 when tag 16 is absent.
      newJob_ = 0;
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
          case 16: {
            NewJob = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1012 **收到 新的加入战盟申请**推送</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_JoinWarAllianceApplication : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_JoinWarAllianceApplication> _parser = new pb::MessageParser<G2C_JoinWarAllianceApplication>(() => (G2C_JoinWarAllianceApplication)MessagePool.Instance.Fetch(typeof(G2C_JoinWarAllianceApplication)));
    public static pb::MessageParser<G2C_JoinWarAllianceApplication> Parser { get { return _parser; } }

    private stJoinApplicationInfo joinApplicationInfo_;

    public stJoinApplicationInfo JoinApplicationInfo {
      get { return joinApplicationInfo_; }
      set {
        joinApplicationInfo_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      // Only the nested application object is carried. Its presence is decided by null, not by any
      // content check.
      if (joinApplicationInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(JoinApplicationInfo);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (joinApplicationInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JoinApplicationInfo);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // The earlier JoinApplicationInfo object is returned to the pool before parsing, so the pool
      // may hand it out again while this message fills a fresh one.
      if (joinApplicationInfo_ != null) {
        MessagePool.Instance.Recycle(joinApplicationInfo_);
      }
      joinApplicationInfo_ = null;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (joinApplicationInfo_ == null) {
              joinApplicationInfo_ = new stJoinApplicationInfo();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the nested
            // object, so the outer loop continues right after it.
            input.ReadMessage(joinApplicationInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1014 收到**战盟加成通知**推送</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_WarAllianceInfoChange : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_WarAllianceInfoChange> _parser = new pb::MessageParser<G2C_WarAllianceInfoChange>(() => (G2C_WarAllianceInfoChange)MessagePool.Instance.Fetch(typeof(G2C_WarAllianceInfoChange)));
    public static pb::MessageParser<G2C_WarAllianceInfoChange> Parser { get { return _parser; } }

    private stWarAllianceInfo warAllianceInfo_;

    public stWarAllianceInfo WarAllianceInfo {
      get { return warAllianceInfo_; }
      set {
        warAllianceInfo_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      // The layout matches the nested field of G2C_JoinTheWarAlliance: field 1, tag 10,
      // length-delimited.
      if (warAllianceInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(WarAllianceInfo);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (warAllianceInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WarAllianceInfo);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // The nested object from any earlier parse is recycled here, so this message never holds two
      // of them at once.
      if (warAllianceInfo_ != null) {
        MessagePool.Instance.Recycle(warAllianceInfo_);
      }
      warAllianceInfo_ = null;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (warAllianceInfo_ == null) {
              warAllianceInfo_ = new stWarAllianceInfo();
            }
            // Any unknown fields inside the nested bytes are handled by stWarAllianceInfo's own
            // reader, not by this loop.
            input.ReadMessage(warAllianceInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1016 战盟攻城掌座 请求</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class C2G_BFGSiegeCitySitThroneRequest : pb::IMessage
  {
    private static readonly pb::MessageParser<C2G_BFGSiegeCitySitThroneRequest> _parser = new pb::MessageParser<C2G_BFGSiegeCitySitThroneRequest>(() => (C2G_BFGSiegeCitySitThroneRequest)MessagePool.Instance.Fetch(typeof(C2G_BFGSiegeCitySitThroneRequest)));
    public static pb::MessageParser<C2G_BFGSiegeCitySitThroneRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Only the two header fields are carried, at numbers 90 and 95, with the same two-byte tags as
    /// the classes above.
    /// </summary>
    private int rpcId_;
    private long selfServerUuid_;

    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set { selfServerUuid_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (RpcId != 0) {
        // For example, RpcId 1 and SelfServerUuid 0 give 2 + 1 = 3 bytes in all.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (SelfServerUuid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Both fields are cleared so that a pooled request missing either tag reads it as 0.
      rpcId_ = 0;
      selfServerUuid_ = 0L;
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
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1018 战盟攻城掌座 响应</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_BFGSiegeCitySitThroneResponse : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_BFGSiegeCitySitThroneResponse> _parser = new pb::MessageParser<G2C_BFGSiegeCitySitThroneResponse>(() => (G2C_BFGSiegeCitySitThroneResponse)MessagePool.Instance.Fetch(typeof(G2C_BFGSiegeCitySitThroneResponse)));
    public static pb::MessageParser<G2C_BFGSiegeCitySitThroneResponse> Parser { get { return _parser; } }

    /// <summary>
    /// This class has the same fields and numbers as the first class without Tag. Its bytes would
    /// therefore parse as that class with Tag left empty.
    /// </summary>
    private int rpcId_;
    private string message_ = "";
    private int error_;
    private long selfServerUuid_;

    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int Error {
      get { return error_; }
      set { error_ = value; }
    }

    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set { selfServerUuid_ = value; }
    }

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      // An Error of 0 is left out, so a decoded Error of 0 cannot be told apart from a response
      // sent with no error field.
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
    }

    public int CalculateSize()
    {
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
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Message is reset to the empty string, not null, which keeps the non-null rule that the
      // setter enforces.
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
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
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1020 战盟攻城离开王座 请求</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class C2G_BFGSiegeCityLeaveThroneRequest : pb::IMessage
  {
    private static readonly pb::MessageParser<C2G_BFGSiegeCityLeaveThroneRequest> _parser = new pb::MessageParser<C2G_BFGSiegeCityLeaveThroneRequest>(() => (C2G_BFGSiegeCityLeaveThroneRequest)MessagePool.Instance.Fetch(typeof(C2G_BFGSiegeCityLeaveThroneRequest)));
    public static pb::MessageParser<C2G_BFGSiegeCityLeaveThroneRequest> Parser { get { return _parser; } }

    private int rpcId_;
    private long selfServerUuid_;

    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set { selfServerUuid_ = value; }
    }

    /// <summary>
    /// The layout is the same as C2G_BFGSiegeCitySitThroneRequest, so the bytes alone do not show
    /// which of the two requests was sent; the type to parse has to be known beforehand.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (SelfServerUuid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Reset before reading so that a pooled request does not carry an old RpcId into a new call.
      rpcId_ = 0;
      selfServerUuid_ = 0L;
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
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>code-5-1022 战盟攻城离开王座 响应</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class G2C_BFGSiegeCityLeaveThroneResponse : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_BFGSiegeCityLeaveThroneResponse> _parser = new pb::MessageParser<G2C_BFGSiegeCityLeaveThroneResponse>(() => (G2C_BFGSiegeCityLeaveThroneResponse)MessagePool.Instance.Fetch(typeof(G2C_BFGSiegeCityLeaveThroneResponse)));
    public static pb::MessageParser<G2C_BFGSiegeCityLeaveThroneResponse> Parser { get { return _parser; } }

    private int rpcId_;
    private string message_ = "";
    private int error_;
    private long selfServerUuid_;

    public int RpcId {
      get { return rpcId_; }
      set { rpcId_ = value; }
    }

    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int Error {
      get { return error_; }
      set { error_ = value; }
    }

    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set { selfServerUuid_ = value; }
    }

    /// <summary>
    /// The layout is the same as G2C_BFGSiegeCitySitThroneResponse, with field order 90, 91, 92, 95
    /// by ascending number.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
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
    }

    public int CalculateSize()
    {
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
      return size;
    }

    /// <summary>
    /// All four fields are reset first, so a response with no Error tag decodes with Error 0 even
    /// on a reused instance.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input)
    {
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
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
            // ReadString decodes the length-prefixed UTF-8 bytes. The result goes through the
            // Message setter, which rejects null.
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
        }
      }
    }

  }

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
