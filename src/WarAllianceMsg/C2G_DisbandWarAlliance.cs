/*
 * Holds a request with only the RpcId, SelfServerUuid and Tag fields and reads and writes its
 * protobuf wire format. An instance with all three at default serializes to zero bytes. MergeFrom
 * resets the fields, then reads tags until ReadTag returns 0.
 */
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class C2G_DisbandWarAlliance : pb::IMessage {
    private static readonly pb::MessageParser<C2G_DisbandWarAlliance> _parser = new pb::MessageParser<C2G_DisbandWarAlliance>(() => (C2G_DisbandWarAlliance)MessagePool.Instance.Fetch(typeof(C2G_DisbandWarAlliance)));
    public static pb::MessageParser<C2G_DisbandWarAlliance> Parser { get { return _parser; } }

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

    public void WriteTo(pb::CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        // 802 is field 100 (100 << 3 | 2, length-delimited), written as 162 (802 & 127 = 34, plus
        // 128) and then 6 (802 >> 7).
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        // Each field here has a two-byte tag. A negative RpcId takes 10 varint bytes, so the size
        // grows by 12.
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

    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The cases match the tags WriteTo emits. Any other tag goes to default and is skipped, so
      // unknown fields are not kept.
      switch (tag) {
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
