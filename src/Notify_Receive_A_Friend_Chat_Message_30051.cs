/*
 * Carries one friend chat message (the friend's id, the friend's name, a send time and the text)
 * as protobuf fields 1 to 4. WriteTo writes them in field order, omitting zeros and empty strings,
 * and CalculateSize adds up the same pieces so its length fits WriteTo exactly. MergeFrom clears
 * all four before reading and then fills whichever tags the input contains.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;

namespace ETHotfix {
  public class Notify_Receive_A_Friend_Chat_Message_30051 : pb::IMessage {
    /// <summary>
    /// New instances come from MessagePool.Instance.Fetch, so leftover values are possible until
    /// MergeFrom resets them.
    /// </summary>
    private static readonly pb::MessageParser<Notify_Receive_A_Friend_Chat_Message_30051> _parser = new pb::MessageParser<Notify_Receive_A_Friend_Chat_Message_30051>(()=>(Notify_Receive_A_Friend_Chat_Message_30051)MessagePool.Instance.Fetch(typeof(Notify_Receive_A_Friend_Chat_Message_30051)));
    public static pb::MessageParser<Notify_Receive_A_Friend_Chat_Message_30051> Parser { get { return _parser; } }
    private long friendEntityUUID_;
    public long FriendEntityUUID {
      get { return friendEntityUUID_; }
      set {
        friendEntityUUID_ = value;
      }
    }
    private string friendEntityName_ = "";
    public string FriendEntityName {
      get { return friendEntityName_; }
      set {
        // CheckNotNull makes a null throw instead of being stored, so WriteTo and CalculateSize
        // can call Length without a null test.
        friendEntityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
    /// Tags 8 and 24 are varint fields 1 and 3; 18 and 34 are length-delimited fields 2 and 4, each
    /// followed by a byte length and the UTF-8 text.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (FriendEntityUUID != 0) {
        output.WriteRawTag(8);
        output.WriteInt64(FriendEntityUUID);
      }
      if (FriendEntityName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(FriendEntityName);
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
    /// Example: id 1, an empty name, time 0 and text "hi" give (1 + 1) + (1 + 1 + 2) = 6 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (FriendEntityUUID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FriendEntityUUID);
      }
      if (FriendEntityName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FriendEntityName);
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
      friendEntityUUID_ = 0L;
      friendEntityName_ = "";
      sendTime_ = 0L;
      chatMessage_ = "";
      uint tag;
      // Ends when ReadTag returns 0. Unknown tags are skipped, and repeated tags keep the last
      // value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            FriendEntityUUID = input.ReadInt64();
            break;
          }
          case 18: {
            FriendEntityName = input.ReadString();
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
