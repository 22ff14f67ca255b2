/*
 * Holds a list of room status entries and encodes it as repeated protobuf field 1, with each entry
 * written as its own length-delimited Struct_Dungeon_Room_Status. WriteTo and CalculateSize both
 * hand off to the RepeatedField with one shared codec, so an empty list writes no bytes and sizes
 * to 0.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009> _parser = new pb::MessageParser<Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009>(()=>(Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009)MessagePool.Instance.Fetch(typeof(Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009)));
    public static pb::MessageParser<Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 10 is field 1 with wire type 2; the codec reads and writes nested entries through
    /// Struct_Dungeon_Room_Status.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<Struct_Dungeon_Room_Status> _repeated_roomStatus_codec
        = pb::FieldCodec.ForMessage(10, Struct_Dungeon_Room_Status.Parser);
    private pbc::RepeatedField<Struct_Dungeon_Room_Status> roomStatus_ = new pbc::RepeatedField<Struct_Dungeon_Room_Status>();
    public pbc::RepeatedField<Struct_Dungeon_Room_Status> RoomStatus {
      get { return roomStatus_; }
      set {
        roomStatus_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      roomStatus_.WriteTo(output, _repeated_roomStatus_codec);
    }

    public int CalculateSize() {
      int size = 0;
      size += roomStatus_.CalculateSize(_repeated_roomStatus_codec);
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Entries left from an earlier use go back to MessagePool before the list is cleared, so
      // each parse starts from an empty list instead of appending to old entries.
      for (int i = 0; i < roomStatus_.Count; i++)
      {
          MessagePool.Instance.Recycle(roomStatus_[i]);
      }
      roomStatus_.Clear();
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // AddEntriesFrom reads one length-delimited entry per tag-10 occurrence, so N
            // occurrences produce N entries in stream order.
            roomStatus_.AddEntriesFrom(input, _repeated_roomStatus_codec);
            break;
          }
        }
      }
    }
  }
}
