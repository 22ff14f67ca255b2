/*
 * Holds a reply with RpcId, Message, Error, SelfServerUuid and Tag, and reads and writes its
 * protobuf wire format. Every field uses a two-byte tag (fields 90, 91, 92, 95 and 100). WriteTo
 * skips zero and empty values, so an all-default reply encodes as zero bytes. MergeFrom resets all
 * fields and then assigns each known tag's value until ReadTag returns 0.
 */
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class G2C_DisbandWarAlliance : pb::IMessage {
    private static readonly pb::MessageParser<G2C_DisbandWarAlliance> _parser = new pb::MessageParser<G2C_DisbandWarAlliance>(() => (G2C_DisbandWarAlliance)MessagePool.Instance.Fetch(typeof(G2C_DisbandWarAlliance)));
    public static pb::MessageParser<G2C_DisbandWarAlliance> Parser { get { return _parser; } }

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

    /// <summary>
    /// An Error of 0 is never written, so a reader cannot tell it apart from an absent Error.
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

    public void WriteTo(pb::CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        // Field 92 is a varint: 92 << 3 = 736 is sent as 224 (736 & 127 = 96, plus 128) and then
        // 5.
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
    /// Must mirror WriteTo's tests, with two tag bytes per field. For example, Error = -1 adds 2 +
    /// 10 = 12, since a negative int32 takes ten varint bytes.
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
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags 720 and 730 (fields 90 and 91) take the low branch, and 736, 760 and 802 the high
      // one. A field seen twice keeps its last value.
      if (tag <= 730) {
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
