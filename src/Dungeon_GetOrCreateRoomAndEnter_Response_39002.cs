/*
 * Carries the reply to a get-or-create-room request: a dungeon id, a room id, an error code and a
 * message text. Fields 1 and 2 use one-byte tags, while the error and message use field numbers 91
 * and 92, whose tags need two bytes. WriteTo and CalculateSize must agree on those tag widths, and
 * MergeFrom resets every field before reading so absent ones come back as 0 or "".
 */
using pb = global::Google.Protobuf;


namespace ETHotfix {
  public class Dungeon_GetOrCreateRoomAndEnter_Response_39002 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_GetOrCreateRoomAndEnter_Response_39002> _parser = new pb::MessageParser<Dungeon_GetOrCreateRoomAndEnter_Response_39002>(()=>(Dungeon_GetOrCreateRoomAndEnter_Response_39002)MessagePool.Instance.Fetch(typeof(Dungeon_GetOrCreateRoomAndEnter_Response_39002)));
    public static pb::MessageParser<Dungeon_GetOrCreateRoomAndEnter_Response_39002> Parser { get { return _parser; } }

    private int dungeonID_;
    public int DungeonID {
      get { return dungeonID_; }
      set {
        dungeonID_ = value;
      }
    }

    private int roomID_;
    public int RoomID {
      get { return roomID_; }
      set {
        roomID_ = value;
      }
    }

    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (DungeonID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DungeonID);
      }
      if (RoomID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RoomID);
      }
      // The raw bytes 216, 5 form the varint 728 (88 + 5×128), which is field 91 with wire type 0.
      // Likewise 226, 5 give 738, field 92 length-delimited.
      if (Error != 0) {
        output.WriteRawTag(216, 5);
        output.WriteInt32(Error);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(226, 5);
        output.WriteString(Message);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (DungeonID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DungeonID);
      }
      if (RoomID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomID);
      }
      // The constant 2 counts those two tag bytes, so a change of field number would require this
      // constant and the raw tag bytes to change together.
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      dungeonID_ = 0;
      roomID_ = 0;
      error_ = 0;
      message_ = "";
      uint tag;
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
            RoomID = input.ReadInt32();
            break;
          }
          // These case values are the decoded forms of the tags written above as 216,5 and 226,5.
          case 728: {
            Error = input.ReadInt32();
            break;
          }
          case 738: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
