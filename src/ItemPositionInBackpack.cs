/*
 * Holds one item's 64-bit uid and its X and Y position as protobuf fields 1 to 3, and serves as
 * the element type of the list in C2G_OrganizeBackpackRequest. MergeFrom clears all three fields
 * before reading, so entries built by the pooled parser start at zero.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 物品在背包里的位置
  /// </summary>
  public class ItemPositionInBackpack : Google.Protobuf.IMessage {
    private long itemUID_;
    /// <summary>
    /// 物品UID
    /// </summary>
    public long ItemUID {
      get { return itemUID_; }
      set {
        itemUID_ = value;
      }
    }

    private int posInBackpackX_;
    /// <summary>
    /// 物品坐标
    /// </summary>
    public int PosInBackpackX {
      get { return posInBackpackX_; }
      set {
        posInBackpackX_ = value;
      }
    }

    private int posInBackpackY_;
    public int PosInBackpackY {
      get { return posInBackpackY_; }
      set {
        posInBackpackY_ = value;
      }
    }

    public static Google.Protobuf.MessageParser<ItemPositionInBackpack> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // A uid of 0 and a coordinate of 0 are both omitted, so an item at X = 0 arrives with
      // PosInBackpackX unset, which reads as 0.
      if (ItemUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ItemUID);
      }
      if (PosInBackpackX != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PosInBackpackX);
      }
      if (PosInBackpackY != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PosInBackpackY);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ItemUID != 0L) {
        // The uid uses the 64-bit size; for example, 1L << 40 needs 6 varint bytes, so the total
        // is 1 + 6 = 7.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUID);
      }
      if (PosInBackpackX != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackX);
      }
      if (PosInBackpackY != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackY);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      ItemUID = 0L;
      PosInBackpackX = 0;
      PosInBackpackY = 0;
      uint tag;
      // When this message is nested in a list, the input is limited to the entry's length, so
      // ReadTag returns 0 at the end of this entry rather than at the end of the whole request.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemUID = input.ReadInt64();
            break;
          }
          case 16: {
            PosInBackpackX = input.ReadInt32();
            break;
          }
          case 24: {
            PosInBackpackY = input.ReadInt32();
            break;
          }
        }
      }
    }

    public ItemPositionInBackpack() {
    }
    private static readonly Google.Protobuf.MessageParser<ItemPositionInBackpack> _parser = new Google.Protobuf.MessageParser<ItemPositionInBackpack>(() => (ItemPositionInBackpack) MessagePool.Instance.Fetch(typeof (ItemPositionInBackpack)));
  }

  #endregion
  
}
