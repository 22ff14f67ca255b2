/*
 * Carries an error code and a message text on field numbers 91 and 92, the same numbers the other
 * responses here use for these two values. Both tags take two bytes on the wire, which is why
 * CalculateSize adds 2 rather than 1 per present field. A zero error with an empty message
 * produces an empty encoding.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Dungeon_Move_Player_To_Room_Response_39005 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Move_Player_To_Room_Response_39005> _parser = new pb::MessageParser<Dungeon_Move_Player_To_Room_Response_39005>(()=>(Dungeon_Move_Player_To_Room_Response_39005)MessagePool.Instance.Fetch(typeof(Dungeon_Move_Player_To_Room_Response_39005)));
    public static pb::MessageParser<Dungeon_Move_Player_To_Room_Response_39005> Parser { get { return _parser; } }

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

    /// <summary>
    /// 216,5 is the varint for 728 (field 91, varint); 226,5 is 738 (field 92, length-delimited).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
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
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, so the message
        // "ok" costs 2 + 1 + 2 = 5 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Reset before reading, so fields missing from the input end as 0 and "".
      error_ = 0;
      message_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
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
