/*
 * Defines messages for binding an entity and for chat. The requests cover entering or leaving a
 * room and sending text to a room, a friend or nearby players; there is also a bind reply carrying
 * an error code and a broadcast of a message arriving in a room. All share one pattern: a static
 * Parser backed by MessagePool, and WriteTo and CalculateSize that skip zero numbers and empty
 * strings. MergeFrom resets every field and then reads tags until ReadTag returns 0. String
 * setters reject null, so an empty string stands for no text. None of these types refers to
 * another; each is encoded on its own.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ETHotfix {
  /// <summary>
  /// Has a single int64 field 1. An EntityUUID of 0 writes nothing, so the whole message encodes to
  /// zero bytes.
  /// </summary>
  public class Request_Bind_Entity_30000 : pb::IMessage {
    private static readonly pb::MessageParser<Request_Bind_Entity_30000> _parser = new pb::MessageParser<Request_Bind_Entity_30000>(() => (Request_Bind_Entity_30000)MessagePool.Instance.Fetch(typeof(Request_Bind_Entity_30000)));
    public static pb::MessageParser<Request_Bind_Entity_30000> Parser { get { return _parser; } }

    private long entityUUID_;
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
    }

    /// <summary>
    /// Example: EntityUUID = 1 needs 1 tag byte plus 1 varint byte, 2 in all. A negative id costs 1
    /// + 10 = 11, because a negative int64 varint always takes ten bytes.
    /// </summary>
    public int CalculateSize() {
      var num = 0;
      if (EntityUUID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      // Resets first because Parser may return a pooled instance that still holds an earlier id.
      entityUUID_ = 0L;
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Error is int32 field 1. Because 0 is never written, a reply with Error 0 encodes to nothing
  /// and decodes back to 0.
  /// </summary>
  public class Response_Bind_Entity_30001 : pb::IMessage {
    private static readonly pb::MessageParser<Response_Bind_Entity_30001> _parser = new pb::MessageParser<Response_Bind_Entity_30001>(() => (Response_Bind_Entity_30001)MessagePool.Instance.Fetch(typeof(Response_Bind_Entity_30001)));
    public static pb::MessageParser<Response_Bind_Entity_30001> Parser { get { return _parser; } }

    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Error != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      var num = 0;
      if (Error != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      error_ = 0;
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Carries the room id as int64 field 1, encoded the same way as the bind request's id.
  /// </summary>
  public class Request_Enter_Chat_Room_30002 : pb::IMessage {
    private static readonly pb::MessageParser<Request_Enter_Chat_Room_30002> _parser = new pb::MessageParser<Request_Enter_Chat_Room_30002>(() => (Request_Enter_Chat_Room_30002)MessagePool.Instance.Fetch(typeof(Request_Enter_Chat_Room_30002)));
    public static pb::MessageParser<Request_Enter_Chat_Room_30002> Parser { get { return _parser; } }

    private long enterRoomID_;
    public long EnterRoomID {
      get { return enterRoomID_; }
      set {
        enterRoomID_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EnterRoomID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EnterRoomID);
      }
    }

    public int CalculateSize() {
      var num = 0;
      if (EnterRoomID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(EnterRoomID);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      enterRoomID_ = 0L;
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            EnterRoomID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Uses the same encoding as Request_Enter_Chat_Room_30002: for equal ids the bytes are
  /// identical, so only the expected type tells the two apart on decode.
  /// </summary>
  public class Request_Leave_Chat_Room_30003 : pb::IMessage {
    private static readonly pb::MessageParser<Request_Leave_Chat_Room_30003> _parser = new pb::MessageParser<Request_Leave_Chat_Room_30003>(() => (Request_Leave_Chat_Room_30003)MessagePool.Instance.Fetch(typeof(Request_Leave_Chat_Room_30003)));
    public static pb::MessageParser<Request_Leave_Chat_Room_30003> Parser { get { return _parser; } }

    private long leavedRoomID_;
    public long LeavedRoomID {
      get { return leavedRoomID_; }
      set {
        leavedRoomID_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (LeavedRoomID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(LeavedRoomID);
      }
    }

    public int CalculateSize() {
      var num = 0;
      if (LeavedRoomID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(LeavedRoomID);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      leavedRoomID_ = 0L;
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            LeavedRoomID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// The room id is int64 field 1 and the text is string field 2.
  /// </summary>
  public class Request_Send_Chat_Message_To_Chat_Room_30004 : pb::IMessage {
    private static readonly pb::MessageParser<Request_Send_Chat_Message_To_Chat_Room_30004> _parser = new pb::MessageParser<Request_Send_Chat_Message_To_Chat_Room_30004>(() => (Request_Send_Chat_Message_To_Chat_Room_30004)MessagePool.Instance.Fetch(typeof(Request_Send_Chat_Message_To_Chat_Room_30004)));
    public static pb::MessageParser<Request_Send_Chat_Message_To_Chat_Room_30004> Parser { get { return _parser; } }

    private long chatRoomID_;
    public long ChatRoomID {
      get { return chatRoomID_; }
      set {
        chatRoomID_ = value;
      }
    }

    /// <summary>
    /// Starts as an empty string, so the Length checks in WriteTo and CalculateSize never see null.
    /// The setter keeps this rule by throwing ArgumentNullException on null.
    /// </summary>
    private string chatMessage_ = "";
    public string ChatMessage {
      get { return chatMessage_; }
      set {
        chatMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ChatRoomID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ChatRoomID);
      }
      // Tag 18 is field 2, length-delimited. WriteString writes the UTF-8 byte length and then the
      // bytes.
      if (ChatMessage.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChatMessage);
      }
    }

    public int CalculateSize() {
      var num = 0;
      if (ChatRoomID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(ChatRoomID);
      }
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For "hi" that is 1 + 2 =
      // 3, so with the tag the field takes 4 bytes.
      if (ChatMessage.Length != 0) {
        num += 1 + pb::CodedOutputStream.ComputeStringSize(ChatMessage);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      chatRoomID_ = 0L;
      // Resets to an empty string rather than null, keeping the non-null rule the setter enforces.
      chatMessage_ = "";
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            ChatRoomID = input.ReadInt64();
            break;
          }
          case 18: {
            ChatMessage = input.ReadString();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Same layout as the room message, except that field 1 holds a friend's entity id instead of a
  /// room id.
  /// </summary>
  public class Request_Send_Chat_Message_To_Friend_30005 : pb::IMessage {
    private static readonly pb::MessageParser<Request_Send_Chat_Message_To_Friend_30005> _parser = new pb::MessageParser<Request_Send_Chat_Message_To_Friend_30005>(() => (Request_Send_Chat_Message_To_Friend_30005)MessagePool.Instance.Fetch(typeof(Request_Send_Chat_Message_To_Friend_30005)));
    public static pb::MessageParser<Request_Send_Chat_Message_To_Friend_30005> Parser { get { return _parser; } }

    private long friendEntityUUID_;
    public long FriendEntityUUID {
      get { return friendEntityUUID_; }
      set {
        friendEntityUUID_ = value;
      }
    }

    private string chatMessage_ = "";
    public string ChatMessage {
      get { return chatMessage_; }
      set {
        chatMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (FriendEntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FriendEntityUUID);
      }
      if (ChatMessage.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ChatMessage);
      }
    }

    public int CalculateSize() {
      var num = 0;
      if (FriendEntityUUID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(FriendEntityUUID);
      }
      if (ChatMessage.Length != 0) {
        num += 1 + pb::CodedOutputStream.ComputeStringSize(ChatMessage);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      friendEntityUUID_ = 0L;
      chatMessage_ = "";
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            FriendEntityUUID = input.ReadInt64();
            break;
          }
          case 18: {
            ChatMessage = input.ReadString();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Carries only text, as field 1, so its tag is 10 rather than the 18 the other chat requests
  /// use.
  /// </summary>
  public class Request_Send_Chat_Message_To_Nearby_30006 : pb::IMessage {
    private static readonly pb::MessageParser<Request_Send_Chat_Message_To_Nearby_30006> _parser = new pb::MessageParser<Request_Send_Chat_Message_To_Nearby_30006>(() => (Request_Send_Chat_Message_To_Nearby_30006)MessagePool.Instance.Fetch(typeof(Request_Send_Chat_Message_To_Nearby_30006)));
    public static pb::MessageParser<Request_Send_Chat_Message_To_Nearby_30006> Parser { get { return _parser; } }

    private string chatMessage_ = "";
    public string ChatMessage {
      get { return chatMessage_; }
      set {
        chatMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ChatMessage.Length != 0) {
        // 10 is field 1 with wire type 2, which is length-delimited.
        output.WriteRawTag(10);
        output.WriteString(ChatMessage);
      }
    }

    public int CalculateSize() {
      var num = 0;
      if (ChatMessage.Length != 0) {
        num += 1 + pb::CodedOutputStream.ComputeStringSize(ChatMessage);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      // An absent field 1 leaves ChatMessage as "", and WriteTo then emits nothing for it.
      chatMessage_ = "";
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 10: {
            ChatMessage = input.ReadString();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Has five fields: three int64 values sent as varints, and two strings (sender name and text)
  /// that are never null.
  /// </summary>
  public class Brocast_Message_Arrived_In_Chat_Room_30050 : pb::IMessage {
    private static readonly pb::MessageParser<Brocast_Message_Arrived_In_Chat_Room_30050> _parser = new pb::MessageParser<Brocast_Message_Arrived_In_Chat_Room_30050>(() => (Brocast_Message_Arrived_In_Chat_Room_30050)MessagePool.Instance.Fetch(typeof(Brocast_Message_Arrived_In_Chat_Room_30050)));
    public static pb::MessageParser<Brocast_Message_Arrived_In_Chat_Room_30050> Parser { get { return _parser; } }

    private long chatRoomID_;
    public long ChatRoomID {
      get { return chatRoomID_; }
      set {
        chatRoomID_ = value;
      }
    }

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
    /// Tags 8, 16 and 32 are varint fields 1, 2 and 4; tags 26 and 42 are length-delimited fields 3
    /// and 5. The order follows field numbers and matches CalculateSize term for term.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChatRoomID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ChatRoomID);
      }
      if (SendEntityUUID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SendEntityUUID);
      }
      if (SendEntityName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SendEntityName);
      }
      if (SendTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(SendTime);
      }
      if (ChatMessage.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ChatMessage);
      }
    }

    /// <summary>
    /// Example: ChatRoomID = 1, SendEntityUUID = 2, SendEntityName "ab", SendTime 0 and ChatMessage
    /// empty. That gives 2 + 2 + (1 + 1 + 2) = 8 bytes.
    /// </summary>
    public int CalculateSize() {
      var num = 0;
      if (ChatRoomID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(ChatRoomID);
      }
      if (SendEntityUUID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(SendEntityUUID);
      }
      if (SendEntityName.Length != 0) {
        num += 1 + pb::CodedOutputStream.ComputeStringSize(SendEntityName);
      }
      if (SendTime != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(SendTime);
      }
      if (ChatMessage.Length != 0) {
        num += 1 + pb::CodedOutputStream.ComputeStringSize(ChatMessage);
      }
      return num;
    }

    /// <summary>
    /// Resets all five fields, with the strings set to empty. A field missing from the stream
    /// therefore reads back as 0 or "".
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      chatRoomID_ = 0L;
      sendEntityUUID_ = 0L;
      sendEntityName_ = "";
      sendTime_ = 0L;
      chatMessage_ = "";
      // Example: tag 24 (field 3 sent as a varint) matches no case, because field 3 here is a
      // string. It is skipped and SendEntityName stays empty.
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            ChatRoomID = input.ReadInt64();
            break;
          }
          case 16: {
            SendEntityUUID = input.ReadInt64();
            break;
          }
          case 26: {
            // ReadString decodes UTF-8, and the assignment goes through the setter's non-null
            // check.
            SendEntityName = input.ReadString();
            break;
          }
          case 32: {
            SendTime = input.ReadInt64();
            break;
          }
          case 42: {
            ChatMessage = input.ReadString();
            break;
          }
        }
      }
    }
  }
}

#endregion
