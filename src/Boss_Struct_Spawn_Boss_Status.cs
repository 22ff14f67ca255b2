/*
 * Carries six 32-bit integers describing a spawn (an index, a scene ID, a position, a time left
 * and a direction) and serializes them as protobuf fields 1 to 6. Each tag 8, 16, 24, 32, 40 and
 * 48 is the field number shifted left by three, with wire type 0 (varint). WriteTo, CalculateSize
 * and MergeFrom must use the same numbers, or peers will misread the message. MergeFrom clears all
 * six fields first, then fills in whatever the stream carries.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 刷新BOSS状态
  /// </summary>
  public class Boss_Struct_Spawn_Boss_Status : Google.Protobuf.IMessage {
    private int index_;
    public int Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    private int sceneID_;
    public int SceneID {
      get { return sceneID_; }
      set {
        sceneID_ = value;
      }
    }

    private int posX_;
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

    private int spawnTimeLeft_;
    /// <summary>
    /// 距刚年兽下次刷新还需多久
    /// </summary>
    public int SpawnTimeLeft {
      get { return spawnTimeLeft_; }
      set {
        spawnTimeLeft_ = value;
      }
    }

    private int direction_;
    /// <summary>
    /// 刷新方向
    /// </summary>
    public int Direction {
      get { return direction_; }
      set {
        direction_ = value;
      }
    }

    public static Google.Protobuf.MessageParser<Boss_Struct_Spawn_Boss_Status> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Fields are written in ascending field-number order, and each non-zero value costs a
      // one-byte tag plus its varint.
      if (Index != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (SceneID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SceneID);
      }
      if (PosX != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PosX);
      }
      if (PosY != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PosY);
      }
      // A SpawnTimeLeft of 0 is not sent, so the receiver reads 0 exactly as if the field were
      // absent.
      if (SpawnTimeLeft != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(SpawnTimeLeft);
      }
      if (Direction != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Direction);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Worked example: with Index 1, SceneID 1001 and every other field 0, the size is (1 + 1) +
      // (1 + 2) = 5 bytes, since 1001 needs two varint bytes.
      if (Index != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      if (SceneID != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SceneID);
      }
      if (PosX != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosX);
      }
      if (PosY != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosY);
      }
      if (SpawnTimeLeft != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SpawnTimeLeft);
      }
      if (Direction != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Direction);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      Index = 0;
      SceneID = 0;
      PosX = 0;
      PosY = 0;
      SpawnTimeLeft = 0;
      Direction = 0;
      uint tag;
      // Unknown tags are skipped, so input carrying extra fields still parses here, but those
      // extra values are lost.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            break;
          }
          case 16: {
            SceneID = input.ReadInt32();
            break;
          }
          case 24: {
            PosX = input.ReadInt32();
            break;
          }
          case 32: {
            PosY = input.ReadInt32();
            break;
          }
          case 40: {
            SpawnTimeLeft = input.ReadInt32();
            break;
          }
          case 48: {
            Direction = input.ReadInt32();
            break;
          }
        }
      }
    }

    public Boss_Struct_Spawn_Boss_Status() {
    }
    /// <summary>
    /// The shared parser builds instances through MessagePool.Instance.Fetch, which is why
    /// MergeFrom must reset the fields rather than rely on a fresh object.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Boss_Struct_Spawn_Boss_Status> _parser = new Google.Protobuf.MessageParser<Boss_Struct_Spawn_Boss_Status>(() => (Boss_Struct_Spawn_Boss_Status) MessagePool.Instance.Fetch(typeof (Boss_Struct_Spawn_Boss_Status)));
  }

  #endregion
  
}
