/*
 * Holds a rectangle as two corner points, stored as four 32-bit integers, and converts it to and
 * from the protobuf wire format. CalculateSize predicts exactly the bytes WriteTo will emit, so a
 * caller can size a buffer with one and fill it with the other. MergeFrom first resets every
 * field, so an instance that is parsed again keeps nothing from its earlier contents.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 矩形区域（包含关系）
  /// </summary>
  public class Boss_Struct_Rect_Area : Google.Protobuf.IMessage {
    private int beginPosX_;
    /// <summary>
    /// 起始点
    /// </summary>
    public int BeginPosX {
      get { return beginPosX_; }
      set {
        beginPosX_ = value;
      }
    }

    private int beginPosY_;
    public int BeginPosY {
      get { return beginPosY_; }
      set {
        beginPosY_ = value;
      }
    }

    private int endPosX_;
    /// <summary>
    /// 终点
    /// </summary>
    public int EndPosX {
      get { return endPosX_; }
      set {
        endPosX_ = value;
      }
    }

    private int endPosY_;
    public int EndPosY {
      get { return endPosY_; }
      set {
        endPosY_ = value;
      }
    }

    public static Google.Protobuf.MessageParser<Boss_Struct_Rect_Area> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // A zero coordinate is not written at all, because protobuf omits default values; a corner
      // at (0,0) serializes to nothing and reads back as zeros. Tag 8 is field 1 with wire type 0
      // (varint).
      if (BeginPosX != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BeginPosX);
      }
      if (BeginPosY != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BeginPosY);
      }
      if (EndPosX != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(EndPosX);
      }
      if (EndPosY != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(EndPosY);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BeginPosX != 0) {
        // The size is one tag byte plus the varint length. For example, BeginPosX = 300 costs 1 +
        // 2 = 3 bytes, while a negative value costs 1 + 10 because int32 varints are
        // sign-extended.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BeginPosX);
      }
      if (BeginPosY != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BeginPosY);
      }
      if (EndPosX != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EndPosX);
      }
      if (EndPosY != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EndPosY);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      BeginPosX = 0;
      BeginPosY = 0;
      EndPosX = 0;
      EndPosY = 0;
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; tags this class does not
      // know are skipped and their values dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            BeginPosX = input.ReadInt32();
            break;
          }
          case 16: {
            BeginPosY = input.ReadInt32();
            break;
          }
          case 24: {
            EndPosX = input.ReadInt32();
            break;
          }
          case 32: {
            EndPosY = input.ReadInt32();
            break;
          }
        }
      }
    }

    public Boss_Struct_Rect_Area() {
    }
    /// <summary>
    /// The parser builds instances through MessagePool.Instance.Fetch instead of new, so a parsed
    /// object may be a reused one; that is why MergeFrom clears the fields first.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Boss_Struct_Rect_Area> _parser = new Google.Protobuf.MessageParser<Boss_Struct_Rect_Area>(() => (Boss_Struct_Rect_Area) MessagePool.Instance.Fetch(typeof (Boss_Struct_Rect_Area)));
  }

  #endregion
  
}
