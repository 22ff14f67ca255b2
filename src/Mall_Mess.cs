/*
 * Holds the mall request and response messages, and each one hand-encodes its int32 fields in the
 * protobuf wire format. CalculateSize predicts exactly the bytes WriteTo emits, and both leave out
 * zero values. The requests carry one id or amount in field 1 (tag 8). The responses carry a
 * result code in field 5 (tag 40), and the purchase response also returns a goods id in field 1.
 * MergeFrom zeroes every field before reading, because Parser gets its instances from MessagePool
 * and a reused message must start from zero; unknown tags are skipped.
 */
namespace ETHotfix
{
  /// <summary>
  /// 玩家请求购买商品
  /// </summary>
  public class Mall_Request_Buy_Goods_36000 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1 as a varint. A goods id of 0 cannot be told apart from an absent one on the wire.
    /// </summary>
    private int goodsId_;
    public static Google.Protobuf.MessageParser<Mall_Request_Buy_Goods_36000> Parser { get { return _parser; } }

    /// <summary>
    /// 物品ID
    /// </summary>
    public int GoodsId {
      get { return goodsId_; }
      set {
        goodsId_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (GoodsId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GoodsId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GoodsId != 0) {
        // Example: GoodsId 1001 lies in the 2-byte varint range of 128 to 16383, so the size is 1
        // + 2 = 3.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GoodsId);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Zeroed first, so a pooled instance holds no id left over from an earlier decode.
      goodsId_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GoodsId = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Mall_Request_Buy_Goods_36000() {
    }
    private static readonly Google.Protobuf.MessageParser<Mall_Request_Buy_Goods_36000> _parser = new Google.Protobuf.MessageParser<Mall_Request_Buy_Goods_36000>(()=>{return (Mall_Request_Buy_Goods_36000)MessagePool.Instance.Fetch(typeof(Mall_Request_Buy_Goods_36000));});
  }

  /// <summary>
  /// 商城回复购买商品
  /// </summary>
  public class Mall_Response_Buy_Goods_36001 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1 under tag 8, the same field number the purchase request uses for its id.
    /// </summary>
    private int goodsId_;
    /// <summary>
    /// Field 5 under tag 40, the result code.
    /// </summary>
    private int error_;
    public static Google.Protobuf.MessageParser<Mall_Response_Buy_Goods_36001> Parser { get { return _parser; } }

    /// <summary>
    /// 物品ID
    /// </summary>
    public int GoodsId {
      get { return goodsId_; }
      set {
        goodsId_ = value;
      }
    }

    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Writes field 1 and then field 5. MergeFrom dispatches on each tag, so a reader accepts
      // them in either order.
      if (GoodsId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GoodsId);
      }
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GoodsId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GoodsId);
      }
      if (Error != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      // Example: GoodsId 7 with Error 0 gives 2 bytes, and GoodsId 7 with Error 2 gives 4.
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Both fields are reset, so a response that carries only an error decodes with GoodsId 0.
      goodsId_ = 0;
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GoodsId = input.ReadInt32();
            break;
          }
          case 40: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Mall_Response_Buy_Goods_36001() {
    }
    private static readonly Google.Protobuf.MessageParser<Mall_Response_Buy_Goods_36001> _parser = new Google.Protobuf.MessageParser<Mall_Response_Buy_Goods_36001>(()=>{return (Mall_Response_Buy_Goods_36001)MessagePool.Instance.Fetch(typeof(Mall_Response_Buy_Goods_36001));});
  }

  /// <summary>
  /// 玩家请求兑换积分
  /// </summary>
  public class Mall_Request_Redeem_Integral_36010 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1 as a varint. A negative count would be sign-extended to 10 bytes.
    /// </summary>
    private int syceeNum_;
    public static Google.Protobuf.MessageParser<Mall_Request_Redeem_Integral_36010> Parser { get { return _parser; } }

    /// <summary>
    /// 元宝数量
    /// </summary>
    public int SyceeNum {
      get { return syceeNum_; }
      set {
        syceeNum_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (SyceeNum != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SyceeNum);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SyceeNum != 0) {
        // Example: SyceeNum 100 gives 1 + 1 = 2 bytes, and SyceeNum 200 gives 1 + 2 = 3.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SyceeNum);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      syceeNum_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SyceeNum = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Mall_Request_Redeem_Integral_36010() {
    }
    private static readonly Google.Protobuf.MessageParser<Mall_Request_Redeem_Integral_36010> _parser = new Google.Protobuf.MessageParser<Mall_Request_Redeem_Integral_36010>(()=>{return (Mall_Request_Redeem_Integral_36010)MessagePool.Instance.Fetch(typeof(Mall_Request_Redeem_Integral_36010));});
  }

  /// <summary>
  /// 玩家兑换积分返回
  /// </summary>
  public class Mall_Response_Redeem_Integral_36011 : Google.Protobuf.IMessage {
    /// <summary>
    /// Result code in field 5 under tag 40; 0 is not written.
    /// </summary>
    private int error_;
    public static Google.Protobuf.MessageParser<Mall_Response_Redeem_Integral_36011> Parser { get { return _parser; } }

    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Reset so that an input without field 5 reads as Error 0.
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 40: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Mall_Response_Redeem_Integral_36011() {
    }
    private static readonly Google.Protobuf.MessageParser<Mall_Response_Redeem_Integral_36011> _parser = new Google.Protobuf.MessageParser<Mall_Response_Redeem_Integral_36011>(()=>{return (Mall_Response_Redeem_Integral_36011)MessagePool.Instance.Fetch(typeof(Mall_Response_Redeem_Integral_36011));});
  }

  /// <summary>
  /// 玩家请求用1百万金币兑换元宝
  /// </summary>
  public class Mall_Request_Redeem_Sycee_By_Gold_36012 : Google.Protobuf.IMessage {
    /// <summary>
    /// Field 1 under tag 8; 0 is not sent.
    /// </summary>
    private int millionGoldNum_;
    public static Google.Protobuf.MessageParser<Mall_Request_Redeem_Sycee_By_Gold_36012> Parser { get { return _parser; } }

    /// <summary>
    /// 百万金币数量
    /// </summary>
    public int MillionGoldNum {
      get { return millionGoldNum_; }
      set {
        millionGoldNum_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MillionGoldNum != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(MillionGoldNum);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MillionGoldNum != 0) {
        // Example: MillionGoldNum 3 gives 1 + 1 = 2 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MillionGoldNum);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Zeroed before reading, so missing input leaves the count at 0.
      millionGoldNum_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MillionGoldNum = input.ReadInt32();
            break;
          }
        }
      }
    }


    public Mall_Request_Redeem_Sycee_By_Gold_36012() {
    }
    /// <summary>
    /// The factory fetches an instance from MessagePool by Type and casts it back to this class.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Mall_Request_Redeem_Sycee_By_Gold_36012> _parser = new Google.Protobuf.MessageParser<Mall_Request_Redeem_Sycee_By_Gold_36012>(()=>{return (Mall_Request_Redeem_Sycee_By_Gold_36012)MessagePool.Instance.Fetch(typeof(Mall_Request_Redeem_Sycee_By_Gold_36012));});
  }
}
