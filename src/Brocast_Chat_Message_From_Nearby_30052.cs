/*
 * Carries one chat message (a sender id, a sender name, a send time and the text) and converts it
 * to and from the protobuf wire format. WriteTo and CalculateSize walk the four fields in the same
 * order and skip any field left at zero or empty, so the size one reports matches the bytes the
 * other writes. MergeFrom resets every field first and then fills in whatever tags it reads, so an
 * omitted field comes back as 0 or "".
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;

namespace ETHotfix {
  public class Brocast_Chat_Message_From_Nearby_30052 : pb::IMessage {
    /// <summary>
    /// The parser gets each new instance from MessagePool.Instance.Fetch rather than a constructor,
    /// which is why MergeFrom clears the fields before reading.
    /// </summary>
    private static readonly pb::MessageParser<Brocast_Chat_Message_From_Nearby_30052> _parser = new pb::MessageParser<Brocast_Chat_Message_From_Nearby_30052>(()=>(Brocast_Chat_Message_From_Nearby_30052)MessagePool.Instance.Fetch(typeof(Brocast_Chat_Message_From_Nearby_30052)));
    public static pb::MessageParser<Brocast_Chat_Message_From_Nearby_30052> Parser { get { return _parser; } }
    private long sendEntityUUID_;
    public long SendEntityUUID {
      get { return sendEntityUUID_; }
      set {
        sendEntityUUID_ = value;
      }
    }
    private string sendEntityName_ = "";
    public string SendEntityName {
      get { return sendEntityName_; }
      set {
        // CheckNotNull makes a null throw instead of being stored, so WriteTo and CalculateSize
        // can read Length without a null test.
        sendEntityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private long sendTime_;
    public long SendTime {
      get { return sendTime_; }
      set {
        sendTime_ = value;
      }
    }
    private string chatMessage_ = "";
    public string ChatMessage {
      get { return chatMessage_; }
      set {
        chatMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Each tag is the field number shifted left by three, ORed with the wire type. 8 is field 1
    /// varint, 18 is field 2 length-delimited, 24 is field 3 varint and 34 is field 4
    /// length-delimited, and each fits in one byte.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SendEntityUUID != 0) {
        output.WriteRawTag(8);
        output.WriteInt64(SendEntityUUID);
      }
      if (SendEntityName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SendEntityName);
      }
      if (SendTime != 0) {
        output.WriteRawTag(24);
        output.WriteInt64(SendTime);
      }
      if (ChatMessage.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ChatMessage);
      }
    }

    /// <summary>
    /// Must mirror WriteTo: each present field costs one tag byte plus its encoded value. For
    /// example, a SendEntityUUID of 300 takes 1 + 2 = 3 bytes, and ComputeStringSize already
    /// includes the length prefix.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SendEntityUUID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SendEntityUUID);
      }
      if (SendEntityName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SendEntityName);
      }
      if (SendTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SendTime);
      }
      if (ChatMessage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChatMessage);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      sendEntityUUID_ = 0L;
      sendEntityName_ = "";
      sendTime_ = 0L;
      chatMessage_ = "";
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A field that appears twice
      // keeps the last value read, and unknown tags are skipped, not kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SendEntityUUID = input.ReadInt64();
            break;
          }
          case 18: {
            SendEntityName = input.ReadString();
            break;
          }
          case 24: {
            SendTime = input.ReadInt64();
            break;
          }
          case 34: {
            ChatMessage = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
