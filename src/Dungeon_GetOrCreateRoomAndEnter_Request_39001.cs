/*
 * Carries three int32 values (a dungeon id, a target move index and an inner id) as protobuf
 * fields 1 to 3. Each is written only when nonzero, and CalculateSize applies the same checks so
 * the computed length matches what WriteTo emits. MergeFrom zeroes all three before reading, so
 * any field missing from the input reads back as 0.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Dungeon_GetOrCreateRoomAndEnter_Request_39001 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_GetOrCreateRoomAndEnter_Request_39001> _parser = new pb::MessageParser<Dungeon_GetOrCreateRoomAndEnter_Request_39001>(()=>(Dungeon_GetOrCreateRoomAndEnter_Request_39001)MessagePool.Instance.Fetch(typeof(Dungeon_GetOrCreateRoomAndEnter_Request_39001)));
    public static pb::MessageParser<Dungeon_GetOrCreateRoomAndEnter_Request_39001> Parser { get { return _parser; } }

    private int dungeonID_;
    public int DungeonID {
      get { return dungeonID_; }
      set {
        dungeonID_ = value;
      }
    }

    private int targetMoveIndex_;
    public int TargetMoveIndex {
      get { return targetMoveIndex_; }
      set {
        targetMoveIndex_ = value;
      }
    }

    private int innerId_;
    public int InnerId {
      get { return innerId_; }
      set {
        innerId_ = value;
      }
    }

    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. A value of 0 cannot be told
    /// apart from an absent field.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (DungeonID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DungeonID);
      }
      if (TargetMoveIndex != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TargetMoveIndex);
      }
      if (InnerId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(InnerId);
      }
    }

    /// <summary>
    /// A negative int32 is sign-extended to a 10-byte varint. For example, TargetMoveIndex = -1
    /// adds 1 + 10 = 11 bytes, while 5 adds 1 + 1 = 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (DungeonID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DungeonID);
      }
      if (TargetMoveIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetMoveIndex);
      }
      if (InnerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InnerId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      dungeonID_ = 0;
      targetMoveIndex_ = 0;
      innerId_ = 0;
      uint tag;
      // The loop stops when ReadTag returns 0 at end of input; unrecognized tags are skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            DungeonID = input.ReadInt32();
            break;
          }
          case 16: {
            TargetMoveIndex = input.ReadInt32();
            break;
          }
          case 24: {
            InnerId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
