/*
 * Holds a reply with an optional stWarAllianceInfo, a Message string, an Error code and the RpcId,
 * SelfServerUuid and Tag fields, and reads and writes its protobuf wire format. WriteTo,
 * CalculateSize and MergeFrom must agree on which fields are present: the nested info counts only
 * when it is not null, the others only when nonzero or nonempty. MergeFrom returns any held nested
 * info to MessagePool before parsing.
 */
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class G2C_CreateWarAlliance : pb::IMessage {
    private static readonly pb::MessageParser<G2C_CreateWarAlliance> _parser = new pb::MessageParser<G2C_CreateWarAlliance>(() => (G2C_CreateWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_CreateWarAlliance)));
    public static pb::MessageParser<G2C_CreateWarAlliance> Parser { get { return _parser; } }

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
    /// Null means the reply carries no alliance info. This setter accepts null without a check,
    /// unlike the string setters.
    /// </summary>
    private ETHotfix.WarAllianceMsg.stWarAllianceInfo warAllianceInfo_;
    public ETHotfix.WarAllianceMsg.stWarAllianceInfo WarAllianceInfo {
      get { return warAllianceInfo_; }
      set {
        warAllianceInfo_ = value;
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

    public void WriteTo(pb::CodedOutputStream output) {
      if (warAllianceInfo_ != null) {
        // Field 1 is length-delimited (1 << 3 | 2 = 10), and WriteMessage writes the nested
        // message's length and then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(WarAllianceInfo);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        // Field 91, length-delimited, gives 730 = 218, 5. Field 92, a varint below, gives 736 =
        // 224, 5.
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
      if (warAllianceInfo_ != null) {
        // Counted last here though written first, since only the sum matters. ComputeMessageSize
        // includes the nested length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WarAllianceInfo);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // The old nested instance goes back to MessagePool and the field is cleared, so a parse with
      // no field 1 leaves WarAllianceInfo null.
      if (warAllianceInfo_ != null) MessagePool.Instance.Recycle(warAllianceInfo_);
      warAllianceInfo_ = null;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags up to 730 cover fields 1, 90 and 91. Tags 736, 760 and 802 are fields 92, 95 and 100.
      if (tag <= 730) {
        if (tag != 10) {
        if (tag != 720) {
        if (tag != 730) {
          input.SkipLastField();
          continue;
        }
          Message = input.ReadString();
          continue;
        }
          RpcId = input.ReadInt32();
          continue;
        }
          // A missing nested instance is made with new, not taken from MessagePool. A repeated
          // field 1 is read into the same instance.
          if (warAllianceInfo_ == null) warAllianceInfo_ = new stWarAllianceInfo(); input.ReadMessage(warAllianceInfo_);
          continue;
        }
      else {
        if (tag != 736) {
        if (tag != 760) {
        if (tag != 802) {
          input.SkipLastField();
          continue;
        }
          Tag = input.ReadString();
          continue;
        }
          SelfServerUuid = input.ReadInt64();
          continue;
        }
          Error = input.ReadInt32();
          continue;
        }
      }
    }
  }

  #endregion
}
