/*
 * Carries a single room id as protobuf field 1 (tag 8, varint). A zero id writes no bytes and
 * sizes to 0, and MergeFrom resets the id to 0 first, so an input without the field yields 0.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Dungeon_Move_Player_To_Room_Request_39004 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Move_Player_To_Room_Request_39004> _parser = new pb::MessageParser<Dungeon_Move_Player_To_Room_Request_39004>(()=>(Dungeon_Move_Player_To_Room_Request_39004)MessagePool.Instance.Fetch(typeof(Dungeon_Move_Player_To_Room_Request_39004)));
    public static pb::MessageParser<Dungeon_Move_Player_To_Room_Request_39004> Parser { get { return _parser; } }

    private int roomId_;
    public int RoomId {
      get { return roomId_; }
      set {
        roomId_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RoomId);
      }
    }

    /// <summary>
    /// Size is one tag byte plus the varint: RoomId 200 gives 1 + 2 = 3, and a negative id takes 1
    /// + 10.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      roomId_ = 0;
      uint tag;
      // Unknown tags are skipped; if tag 8 appears more than once, the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RoomId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
