/*
 * Carries a list of item positions plus an RPC id and a server id, serialized as protobuf fields
 * 1, 90 and 95. Each list entry is an ItemPositionInBackpack, written as a nested length-delimited
 * message through the shared codec and parsed back through that type's pooled parser. MergeFrom
 * hands the old entries to MessagePool.Instance.Recycle and clears the list before reading, so a
 * reused instance does not pile up entries.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 整理背包请求 Misc.1098
  /// </summary>
  public class C2G_OrganizeBackpackRequest : Google.Protobuf.IMessage {
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited), and the codec uses
    /// ItemPositionInBackpack.Parser to build each entry.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<ETHotfix.ItemPositionInBackpack> _repeated_itemsNewPosition_codec
        = Google.Protobuf.FieldCodec.ForMessage(10, ETHotfix.ItemPositionInBackpack.Parser);
    private Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemPositionInBackpack> itemsNewPosition_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemPositionInBackpack>();
    public Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemPositionInBackpack> ItemsNewPosition {
      get { return itemsNewPosition_; }
      set {
        itemsNewPosition_ = value;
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

    public static Google.Protobuf.MessageParser<C2G_OrganizeBackpackRequest> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // The list writes one tag-10 record per entry; an empty list writes nothing.
      itemsNewPosition_.WriteTo(output, _repeated_itemsNewPosition_codec);
      if (RpcId != 0) {
        // The bytes 208, 5 are the varint of tag 720 (field 90, varint), so these fields spend two
        // bytes on the tag, which matches the 2 + in CalculateSize.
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
      // Each entry adds one tag byte, a length prefix and the entry's own size.
      size += itemsNewPosition_.CalculateSize(_repeated_itemsNewPosition_codec);
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Recycling has to happen before Clear, while the list still holds references to the old
      // entries.
      for (int i = 0; i < itemsNewPosition_.Count; i++) {
        MessagePool.Instance.Recycle(itemsNewPosition_[i]);
      }
      itemsNewPosition_.Clear();
      RpcId = 0;
      SelfServerUuid = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            itemsNewPosition_.AddEntriesFrom(input, _repeated_itemsNewPosition_codec);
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

    public C2G_OrganizeBackpackRequest() {
    }
    private static readonly Google.Protobuf.MessageParser<C2G_OrganizeBackpackRequest> _parser = new Google.Protobuf.MessageParser<C2G_OrganizeBackpackRequest>(() => (C2G_OrganizeBackpackRequest) MessagePool.Instance.Fetch(typeof (C2G_OrganizeBackpackRequest)));
  }

  #endregion
  
}
