/*
 * Carries a single 32-bit reason code as protobuf field 1 (tag 8). MergeFrom resets it to 0 before
 * reading, so a pooled instance that receives an empty body ends with Reason 0.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 通知交易结束 24221
  /// </summary>
  public class Notify_End_Trade_24221 : Google.Protobuf.IMessage {
    private int reason_;
    /// <summary>
    /// 0交易成功 1 物品不足 2 钻石不足 3点券不足 4仙宠灵玉不足5银两不足6玄石不足
    /// </summary>
    public int Reason {
      get { return reason_; }
      set {
        reason_ = value;
      }
    }

    public static Google.Protobuf.MessageParser<Notify_End_Trade_24221> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // A Reason of 0 is never written, so that case travels as an empty message of zero bytes.
      if (Reason != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Reason);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Reason != 0) {
        // Any reason from 1 to 127 fits in one varint byte, so the size is 2.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Reason);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      Reason = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Reason = input.ReadInt32();
            break;
          }
        }
      }
    }

    public Notify_End_Trade_24221() {
    }
    private static readonly Google.Protobuf.MessageParser<Notify_End_Trade_24221> _parser = new Google.Protobuf.MessageParser<Notify_End_Trade_24221>(() => (Notify_End_Trade_24221) MessagePool.Instance.Fetch(typeof (Notify_End_Trade_24221)));
  }

  #endregion
  
}
