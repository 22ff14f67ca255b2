/*
 * Holds a request with a name and avatar bytes plus the RpcId, SelfServerUuid and Tag fields, and
 * reads and writes its protobuf wire format. WriteTo and CalculateSize apply the same
 * skip-if-empty tests. MergeFrom resets all fields, then sends each tag to its field until ReadTag
 * returns 0.
 */
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class C2G_CreateWarAlliance : pb::IMessage {
    private static readonly pb::MessageParser<C2G_CreateWarAlliance> _parser = new pb::MessageParser<C2G_CreateWarAlliance>(() => (C2G_CreateWarAlliance)MessagePool.Instance.Fetch(typeof(C2G_CreateWarAlliance)));
    public static pb::MessageParser<C2G_CreateWarAlliance> Parser { get { return _parser; } }

    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws on null, so Name, Avatar and Tag are never null, and an empty value
        // means the field is unset.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private pb::ByteString avatar_ = pb::ByteString.Empty;
    public pb::ByteString Avatar {
      get { return avatar_; }
      set {
        avatar_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (Avatar.Length != 0) {
        // Byte 18 is field 2 with length-delimited wire type (2 << 3 | 2), and the bytes follow
        // their varint length.
        output.WriteRawTag(18);
        output.WriteBytes(Avatar);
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
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Avatar.Length != 0) {
        // ComputeBytesSize counts the length prefix too: a 200-byte avatar gives 1 + (2 + 200) =
        // 203.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Avatar);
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

    public void MergeFrom(pb::CodedInputStream input) {
      name_ = "";
      avatar_ = pb::ByteString.Empty;
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags up to 18 cover fields 1 and 2. The larger tags 720, 760 and 802 are fields 90, 95 and
      // 100, each read into its property, while any other tag is skipped.
      if (tag <= 18) {
        if (tag != 10) {
        if (tag != 18) {
          input.SkipLastField();
          continue;
        }
          Avatar = input.ReadBytes();
          continue;
        }
          Name = input.ReadString();
          continue;
        }
      else {
        if (tag != 720) {
        if (tag != 760) {
        if (tag != 802) {
          input.SkipLastField();
          continue;
        }
          // Tag is the string property for field 100, not the local wire tag of the same spelling.
          Tag = input.ReadString();
          continue;
        }
          SelfServerUuid = input.ReadInt64();
          continue;
        }
          RpcId = input.ReadInt32();
          continue;
        }
      }
    }
  }

  #endregion

}
