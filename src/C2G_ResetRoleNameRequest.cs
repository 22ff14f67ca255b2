/*
 * Carries an item uid and a new name, together with RPC and server ids, as protobuf fields 1, 2,
 * 90 and 95. WriteTo emits the fields in ascending number order, while CalculateSize sums them in
 * a different order; only the total matters there. MergeFrom resets all four fields, setting Name
 * to the empty string, and then reads what the stream holds.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 消耗道具 更改名字请求 Role.1184
  /// </summary>
  public class C2G_ResetRoleNameRequest : Google.Protobuf.IMessage {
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

    private long itemUid_;
    /// <summary>
    /// 描述 选择改名的道具uid
    /// </summary>
    public long ItemUid {
      get { return itemUid_; }
      set {
        itemUid_ = value;
      }
    }

    private string name_ = "";
    /// <summary>
    /// 描述 更改的名字
    /// </summary>
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an ArgumentNullException, so Name is never null, and WriteTo and
        // CalculateSize can read Name.Length directly.
        name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public static Google.Protobuf.MessageParser<C2G_ResetRoleNameRequest> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ItemUid != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ItemUid);
      }
      // Tag 18 is field 2, length-delimited. An empty name is omitted, so the receiver cannot tell
      // it from a name that was never set.
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (SelfServerUuid != 0L) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      if (ItemUid != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUid);
      }
      if (Name.Length != 0) {
        // A string's size is its varint length prefix plus its UTF-8 byte count. For example, a
        // name of four Chinese characters takes 12 UTF-8 bytes, so the total is 1 + 1 + 12 = 14.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      ItemUid = 0L;
      Name = "";
      RpcId = 0;
      SelfServerUuid = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemUid = input.ReadInt64();
            break;
          }
          case 18: {
            // ReadString decodes UTF-8, and the result passes through the setter, so the null
            // check still applies.
            Name = input.ReadString();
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
        }
      }
    }

    public C2G_ResetRoleNameRequest() {
    }
    private static readonly Google.Protobuf.MessageParser<C2G_ResetRoleNameRequest> _parser = new Google.Protobuf.MessageParser<C2G_ResetRoleNameRequest>(() => (C2G_ResetRoleNameRequest) MessagePool.Instance.Fetch(typeof (C2G_ResetRoleNameRequest)));
  }

  #endregion
  
}
