/*
 * Carries a target index on field 1 plus an error code and message text on fields 91 and 92.
 * WriteTo emits only nonzero or nonempty fields in ascending field order, and CalculateSize
 * mirrors each check, counting one tag byte for field 1 and two for the others. MergeFrom resets
 * all three before reading.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Dungeon_Player_Want_Exit_Room_Response_39007 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Player_Want_Exit_Room_Response_39007> _parser = new pb::MessageParser<Dungeon_Player_Want_Exit_Room_Response_39007>(()=>(Dungeon_Player_Want_Exit_Room_Response_39007)MessagePool.Instance.Fetch(typeof(Dungeon_Player_Want_Exit_Room_Response_39007)));
    public static pb::MessageParser<Dungeon_Player_Want_Exit_Room_Response_39007> Parser { get { return _parser; } }

    private int targetIndex_;
    public int TargetIndex {
      get { return targetIndex_; }
      set {
        targetIndex_ = value;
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
      if (TargetIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TargetIndex);
      }
      if (Error != 0) {
        // Two-byte raw tag: 216,5 decodes to 728 (field 91, varint), and 226,5 below decodes to
        // 738 (field 92, length-delimited).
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
      if (TargetIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetIndex);
      }
      // Example: TargetIndex 3 and Error 1 with no message give (1 + 1) + (2 + 1) = 5 bytes.
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      targetIndex_ = 0;
      error_ = 0;
      message_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TargetIndex = input.ReadInt32();
            break;
          }
          // 728 and 738 are the same tags that WriteTo writes as raw bytes.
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
