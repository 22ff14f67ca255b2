/*
 * Holds a circle as a centre point and a radius, stored as three 32-bit integers, and reads and
 * writes them in protobuf wire format with tags 8, 16 and 24 for fields 1 to 3. CalculateSize
 * predicts the exact byte count WriteTo emits. MergeFrom zeroes all three fields before reading,
 * so a pooled instance starts clean.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 圆形区域（包含关系）
  /// </summary>
  public class Boss_Struct_Round_Area : Google.Protobuf.IMessage {
    private int posX_;
    /// <summary>
    /// 中心点位置
    /// </summary>
    public int PosX {
      get { return posX_; }
      set {
        posX_ = value;
      }
    }

    private int posY_;
    public int PosY {
      get { return posY_; }
      set {
        posY_ = value;
      }
    }

    private int radius_;
    /// <summary>
    /// 圆形
    /// </summary>
    public int Radius {
      get { return radius_; }
      set {
        radius_ = value;
      }
    }

    public static Google.Protobuf.MessageParser<Boss_Struct_Round_Area> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PosX != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PosX);
      }
      if (PosY != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PosY);
      }
      // A radius of 0 is left out like any default value, so after a round trip a zero-radius
      // circle cannot be told apart from one whose radius was never set.
      if (Radius != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Radius);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PosX != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosX);
      }
      if (PosY != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosY);
      }
      if (Radius != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Radius);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      PosX = 0;
      PosY = 0;
      Radius = 0;
      uint tag;
      // If the same tag appears more than once, each read overwrites the last, so the final value
      // in the stream wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PosX = input.ReadInt32();
            break;
          }
          case 16: {
            PosY = input.ReadInt32();
            break;
          }
          case 24: {
            Radius = input.ReadInt32();
            break;
          }
        }
      }
    }

    public Boss_Struct_Round_Area() {
    }
    /// <summary>
    /// Instances come from MessagePool.Instance.Fetch rather than from a constructor call.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Boss_Struct_Round_Area> _parser = new Google.Protobuf.MessageParser<Boss_Struct_Round_Area>(() => (Boss_Struct_Round_Area) MessagePool.Instance.Fetch(typeof (Boss_Struct_Round_Area)));
  }

  #endregion
  
}
