/*
 * Defines the protobuf wire messages for a dungeon feature: an empty request to submit task items,
 * a reply with an error code and text, broadcasts and notices about entrance and room timers, new
 * tasks and monster kills, and a task-over notice carrying a list of per-player rewards. Each
 * class writes itself with WriteTo, measures itself with CalculateSize and reads itself with
 * MergeFrom. Each also exposes a static Parser whose factory takes instances from MessagePool
 * instead of allocating them. Every MergeFrom resets its fields to defaults before reading, so a
 * parsed object holds only what the stream carried. Fields equal to zero or an empty string are
 * never written, and a receiver sees them as defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// Protocol_39010 请求提交任务物品 Client => Dungeon
  /// </summary>
  public class Dungeon_Request_SubmitTaskItem_39010 : pb::IMessage {
    /// <summary>
    /// The parser's factory fetches from MessagePool, so objects returned by Parser come from the
    /// pool. Because this message has no fields, any instance it hands back parses to the same
    /// empty content.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Request_SubmitTaskItem_39010> _parser = new pb::MessageParser<Dungeon_Request_SubmitTaskItem_39010>(() => { return (Dungeon_Request_SubmitTaskItem_39010) MessagePool.Instance.Fetch(typeof(Dungeon_Request_SubmitTaskItem_39010)); });
    public static pb::MessageParser<Dungeon_Request_SubmitTaskItem_39010> Parser { get { return _parser; } }

    /// <summary>
    /// With no fields nothing is written, so the encoded message is zero bytes long, which matches
    /// CalculateSize returning 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Every tag that does appear
      // is skipped, so extra fields in the input are read past and dropped rather than failing the
      // parse.
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }

  }

  /// <summary>
  /// Protocol_39011 返回提交任务物品 Dungeon => Client
  /// </summary>
  public class Dungeon_Response_SubmitTaskItem_39011 : pb::IMessage {
    /// <summary>
    /// Error and Message use field numbers 91 and 92, above the 1 to 15 range, so each of their
    /// tags costs two bytes on the wire instead of one.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Response_SubmitTaskItem_39011> _parser = new pb::MessageParser<Dungeon_Response_SubmitTaskItem_39011>(() => { return (Dungeon_Response_SubmitTaskItem_39011) MessagePool.Instance.Fetch(typeof(Dungeon_Response_SubmitTaskItem_39011)); });
    public static pb::MessageParser<Dungeon_Response_SubmitTaskItem_39011> Parser { get { return _parser; } }

    /// <summary>
    /// Zero is the default and is never written, so a receiver cannot tell an explicit Error of 0
    /// from an absent one.
    /// </summary>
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
        // CheckNotNull throws ArgumentNullException on null, so Message is never null and the
        // Length checks in WriteTo and CalculateSize are safe to make; assign "" to clear it.
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Error != 0) {
        // The bytes 216,5 are the varint form of tag 728, which is field 91 with wire type 0 (91
        // << 3 | 0). Since 728 = 5·128 + 88, the low byte 88 gets the continuation bit and becomes
        // 216, followed by 5.
        output.WriteRawTag(216, 5);
        output.WriteInt32(Error);
      }
      if (Message.Length != 0) {
        // The bytes 226,5 are tag 738, field 92 with wire type 2 (length-delimited). Since 738 =
        // 5·128 + 98, the low byte is 98 | 128 = 226.
        output.WriteRawTag(226, 5);
        output.WriteString(Message);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        // Negative int32 values take ten varint bytes, so Error = -1 adds 2 + 10 = 12 bytes, while
        // Error = 3 adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count. Message = "ok"
        // therefore adds 2 + (1 + 2) = 5 bytes, and non-ASCII characters take more than one byte
        // each.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Fields are reset before reading, so any field absent from the input ends at its default
      // instead of keeping an earlier value. Calling MergeFrom twice therefore keeps only what the
      // second input carried, not a merge of both.
      error_ = 0;
      message_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // The case labels must equal the tags WriteTo emits; the two-byte raw tags 216,5 and
          // 226,5 decode to 728 and 738.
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

  /// <summary>
  /// Protocol_39100 广播：副本入口开放并且在多少秒后关闭
  /// </summary>
  public class Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100 : pb::IMessage {
    /// <summary>
    /// Field 1 here is the int32 DungeonId and field 2 the int64 LeftSeconds. The 39104 and 39105
    /// messages number the same two fields the other way round, so their bytes cannot be read as
    /// this type.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100> _parser = new pb::MessageParser<Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100>(() => { return (Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100) MessagePool.Instance.Fetch(typeof(Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100)); });
    public static pb::MessageParser<Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100> Parser { get { return _parser; } }

    private int dungeonId_;
    public int DungeonId {
      get { return dungeonId_; }
      set {
        dungeonId_ = value;
      }
    }

    /// <summary>
    /// LeftSeconds is an int64 and takes any long; a negative value encodes to ten bytes.
    /// </summary>
    private long leftSeconds_;
    public long LeftSeconds {
      get { return leftSeconds_; }
      set {
        leftSeconds_ = value;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. For example, DungeonId = 5 and LeftSeconds = 300
    /// give 08 05 10 AC 02; 300 needs two varint bytes because it exceeds 127 (300 &amp; 127 = 44,
    /// which becomes AC with the continuation bit, then 300 &gt;&gt; 7 = 2).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (DungeonId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DungeonId);
      }
      if (LeftSeconds != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(LeftSeconds);
      }
    }

    /// <summary>
    /// For the values above, the size is (1 + 1) + (1 + 2) = 5, matching the five bytes WriteTo
    /// produces.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (DungeonId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DungeonId);
      }
      if (LeftSeconds != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSeconds);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      dungeonId_ = 0;
      leftSeconds_ = 0L;
      uint tag;
      // Tag 8 is field 1 as a varint (1 << 3 | 0) and 16 is field 2 as a varint. The same field
      // arriving with a different wire type has a different tag, so it falls to the default branch
      // and is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            DungeonId = input.ReadInt32();
            break;
          }
          case 16: {
            LeftSeconds = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Protocol_39101 广播：房间中某个玩家有新任务的通知
  /// </summary>
  public class Dungeon_Broadcast_Room_Player_Have_New_Task_39101 : pb::IMessage {
    /// <summary>
    /// Six fields numbered 1 to 6, all with one-byte tags; only Name (field 3, tag 26 = 3 &lt;&lt;
    /// 3 | 2) is length-delimited, and the rest are varints.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Broadcast_Room_Player_Have_New_Task_39101> _parser = new pb::MessageParser<Dungeon_Broadcast_Room_Player_Have_New_Task_39101>(() => { return (Dungeon_Broadcast_Room_Player_Have_New_Task_39101) MessagePool.Instance.Fetch(typeof(Dungeon_Broadcast_Room_Player_Have_New_Task_39101)); });
    public static pb::MessageParser<Dungeon_Broadcast_Room_Player_Have_New_Task_39101> Parser { get { return _parser; } }

    /// <summary>
    /// TaskIndex, TaskType, RestTime and NeedNumber are int32 values that are left out when zero,
    /// so a receiver that treats 0 as meaningful gets it from the default, not from the stream.
    /// </summary>
    private int taskIndex_;
    public int TaskIndex {
      get { return taskIndex_; }
      set {
        taskIndex_ = value;
      }
    }

    private int taskType_;
    public int TaskType {
      get { return taskType_; }
      set {
        taskType_ = value;
      }
    }

    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int restTime_;
    public int RestTime {
      get { return restTime_; }
      set {
        restTime_ = value;
      }
    }

    private int needNumber_;
    public int NeedNumber {
      get { return needNumber_; }
      set {
        needNumber_ = value;
      }
    }

    private long taskItemId_;
    public long TaskItemId {
      get { return taskItemId_; }
      set {
        taskItemId_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskIndex);
      }
      if (TaskType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TaskType);
      }
      // An empty Name is skipped just like a zero number; CheckNotNull in the setter keeps Name
      // from being null here.
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (RestTime != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RestTime);
      }
      if (NeedNumber != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(NeedNumber);
      }
      if (TaskItemId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(TaskItemId);
      }
    }

    /// <summary>
    /// Example: TaskIndex = 1 and Name = "abc" with everything else zero give (1 + 1) + (1 + 1 + 3)
    /// = 7 bytes, the string part being its tag, its length byte and its three UTF-8 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TaskIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskIndex);
      }
      if (TaskType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskType);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (RestTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RestTime);
      }
      if (NeedNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedNumber);
      }
      if (TaskItemId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TaskItemId);
      }
      return size;
    }

    /// <summary>
    /// All six fields, including Name, are reset first, so the parsed object reflects only this
    /// stream.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      taskIndex_ = 0;
      taskType_ = 0;
      name_ = "";
      restTime_ = 0;
      needNumber_ = 0;
      taskItemId_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskIndex = input.ReadInt32();
            break;
          }
          case 16: {
            TaskType = input.ReadInt32();
            break;
          }
          case 26: {
            Name = input.ReadString();
            break;
          }
          case 32: {
            RestTime = input.ReadInt32();
            break;
          }
          case 40: {
            NeedNumber = input.ReadInt32();
            break;
          }
          case 48: {
            TaskItemId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Protocol_39102 广播：房间中某个玩家的任务怪物被击杀
  /// </summary>
  public class Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102 : pb::IMessage {
    /// <summary>
    /// Carries a task index, a list of monster ids and two counters. The list is field 2, and the
    /// scalar fields 1, 3 and 4 surround it.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102> _parser = new pb::MessageParser<Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102>(() => { return (Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102) MessagePool.Instance.Fetch(typeof(Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102)); });
    public static pb::MessageParser<Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102> Parser { get { return _parser; } }

    private int taskIndex_;
    public int TaskIndex {
      get { return taskIndex_; }
      set {
        taskIndex_ = value;
      }
    }

    /// <summary>
    /// FieldCodec.ForInt32(18) uses tag 18, field 2 with wire type 2, so AllMonsterId is written
    /// packed: one tag, one total length, then each id as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_allMonsterId_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// The list is created along with the object, so AllMonsterId starts out empty rather than
    /// null; the setter replaces the whole list object.
    /// </summary>
    private pbc::RepeatedField<int> allMonsterId_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> AllMonsterId {
      get { return allMonsterId_; }
      set {
        allMonsterId_ = value;
      }
    }

    private int killedNumber_;
    public int KilledNumber {
      get { return killedNumber_; }
      set {
        killedNumber_ = value;
      }
    }

    private int maxNumber_;
    public int MaxNumber {
      get { return maxNumber_; }
      set {
        maxNumber_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskIndex);
      }
      // RepeatedField.WriteTo writes nothing for an empty list. With ids {1, 200} it writes 12 03
      // 01 C8 01: the tag, a length of 3, then 1 as one byte and 200 as two.
      allMonsterId_.WriteTo(output, _repeated_allMonsterId_codec);
      if (KilledNumber != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(KilledNumber);
      }
      if (MaxNumber != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MaxNumber);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskIndex);
      }
      // For the ids {1, 200} the list adds 1 tag byte + 1 length byte + 3 data bytes = 5; an empty
      // list adds 0.
      size += allMonsterId_.CalculateSize(_repeated_allMonsterId_codec);
      if (KilledNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KilledNumber);
      }
      if (MaxNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxNumber);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      taskIndex_ = 0;
      // Clear empties the existing list in place instead of replacing it, so a reference to
      // AllMonsterId taken earlier also sees the newly parsed ids.
      allMonsterId_.Clear();
      killedNumber_ = 0;
      maxNumber_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskIndex = input.ReadInt32();
            break;
          }
          // Tag 18 is the packed layout and tag 16 is field 2 sent as single varints.
          // AddEntriesFrom accepts both into the same list, and each occurrence appends to it.
          case 18:
          case 16: {
            allMonsterId_.AddEntriesFrom(input, _repeated_allMonsterId_codec);
            break;
          }
          case 24: {
            KilledNumber = input.ReadInt32();
            break;
          }
          case 32: {
            MaxNumber = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Protocol_39106 广播：剩余多少秒后开放
  /// </summary>
  public class Dungeon_Broadcast_Left_Time_Until_Open_39106 : pb::IMessage {
    /// <summary>
    /// Same field numbers and types as the 39100 broadcast (DungeonId as field 1, LeftSeconds as
    /// field 2), so the two encode identically and the bytes alone do not show which one was sent.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Broadcast_Left_Time_Until_Open_39106> _parser = new pb::MessageParser<Dungeon_Broadcast_Left_Time_Until_Open_39106>(() => { return (Dungeon_Broadcast_Left_Time_Until_Open_39106) MessagePool.Instance.Fetch(typeof(Dungeon_Broadcast_Left_Time_Until_Open_39106)); });
    public static pb::MessageParser<Dungeon_Broadcast_Left_Time_Until_Open_39106> Parser { get { return _parser; } }

    private int dungeonId_;
    public int DungeonId {
      get { return dungeonId_; }
      set {
        dungeonId_ = value;
      }
    }

    private long leftSeconds_;
    public long LeftSeconds {
      get { return leftSeconds_; }
      set {
        leftSeconds_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (DungeonId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DungeonId);
      }
      if (LeftSeconds != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(LeftSeconds);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (DungeonId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DungeonId);
      }
      if (LeftSeconds != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSeconds);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      dungeonId_ = 0;
      leftSeconds_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            DungeonId = input.ReadInt32();
            break;
          }
          case 16: {
            LeftSeconds = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Protocol_39104 通知：剩余多少秒后开放任务
  /// </summary>
  public class Dungeon_Notify_Left_Time_Of_Open_Task_39104 : pb::IMessage {
    /// <summary>
    /// Field 1 is the int64 LeftSeconds and field 2 the int32 DungeonId; the 39105 message below
    /// uses this same layout.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Notify_Left_Time_Of_Open_Task_39104> _parser = new pb::MessageParser<Dungeon_Notify_Left_Time_Of_Open_Task_39104>(() => { return (Dungeon_Notify_Left_Time_Of_Open_Task_39104) MessagePool.Instance.Fetch(typeof(Dungeon_Notify_Left_Time_Of_Open_Task_39104)); });
    public static pb::MessageParser<Dungeon_Notify_Left_Time_Of_Open_Task_39104> Parser { get { return _parser; } }

    private long leftSeconds_;
    public long LeftSeconds {
      get { return leftSeconds_; }
      set {
        leftSeconds_ = value;
      }
    }

    private int dungeonId_;
    public int DungeonId {
      get { return dungeonId_; }
      set {
        dungeonId_ = value;
      }
    }

    /// <summary>
    /// Example: LeftSeconds = 60 and DungeonId = 0 write only 08 3C, two bytes; DungeonId is left
    /// out because it is zero.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (LeftSeconds != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(LeftSeconds);
      }
      if (DungeonId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DungeonId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (LeftSeconds != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSeconds);
      }
      if (DungeonId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DungeonId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      leftSeconds_ = 0L;
      dungeonId_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LeftSeconds = input.ReadInt64();
            break;
          }
          case 16: {
            DungeonId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Protocol_39105 广播：剩余秒数后副本房间关闭
  /// </summary>
  public class Dungeon_Notify_Left_Time_Of_Close_Room_39105 : pb::IMessage {
    /// <summary>
    /// Same two fields with the same numbers and types as the 39104 message, so a stream of either
    /// parses into the other without error.
    /// </summary>
    private static readonly pb::MessageParser<Dungeon_Notify_Left_Time_Of_Close_Room_39105> _parser = new pb::MessageParser<Dungeon_Notify_Left_Time_Of_Close_Room_39105>(() => { return (Dungeon_Notify_Left_Time_Of_Close_Room_39105) MessagePool.Instance.Fetch(typeof(Dungeon_Notify_Left_Time_Of_Close_Room_39105)); });
    public static pb::MessageParser<Dungeon_Notify_Left_Time_Of_Close_Room_39105> Parser { get { return _parser; } }

    private long leftSeconds_;
    public long LeftSeconds {
      get { return leftSeconds_; }
      set {
        leftSeconds_ = value;
      }
    }

    private int dungeonId_;
    public int DungeonId {
      get { return dungeonId_; }
      set {
        dungeonId_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (LeftSeconds != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(LeftSeconds);
      }
      if (DungeonId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DungeonId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (LeftSeconds != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSeconds);
      }
      if (DungeonId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DungeonId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      leftSeconds_ = 0L;
      dungeonId_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LeftSeconds = input.ReadInt64();
            break;
          }
          case 16: {
            DungeonId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One player's entry in the task-over list, holding ten fields numbered 1 to 10, each with a
  /// one-byte tag. Nine are varints; RewardRate is a fixed 32-bit float.
  /// </summary>
  public class stDungeonReward : pb::IMessage {
    private static readonly pb::MessageParser<stDungeonReward> _parser = new pb::MessageParser<stDungeonReward>(() => { return (stDungeonReward) MessagePool.Instance.Fetch(typeof(stDungeonReward)); });
    public static pb::MessageParser<stDungeonReward> Parser { get { return _parser; } }

    private long playerUUID_;
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    private string playerName_ = "";
    public string PlayerName {
      get { return playerName_; }
      set {
        playerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int taskStatus_;
    public int TaskStatus {
      get { return taskStatus_; }
      set {
        taskStatus_ = value;
      }
    }

    private long selfScore_;
    public long SelfScore {
      get { return selfScore_; }
      set {
        selfScore_ = value;
      }
    }

    private long exp_;
    public long Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    private long gold_;
    public long Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    private long expAddition_;
    public long ExpAddition {
      get { return expAddition_; }
      set {
        expAddition_ = value;
      }
    }

    private long goldAddition_;
    public long GoldAddition {
      get { return goldAddition_; }
      set {
        goldAddition_ = value;
      }
    }

    private int ranking_;
    public int Ranking {
      get { return ranking_; }
      set {
        ranking_ = value;
      }
    }

    /// <summary>
    /// RewardRate is the only floating-point field. It goes on the wire as four fixed bytes rather
    /// than as a varint.
    /// </summary>
    private float rewardRate_;
    public float RewardRate {
      get { return rewardRate_; }
      set {
        rewardRate_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
      if (PlayerName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PlayerName);
      }
      if (TaskStatus != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TaskStatus);
      }
      if (SelfScore != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(SelfScore);
      }
      if (Exp != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Exp);
      }
      if (Gold != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Gold);
      }
      if (ExpAddition != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(ExpAddition);
      }
      if (GoldAddition != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(GoldAddition);
      }
      if (Ranking != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Ranking);
      }
      // Tag 85 is field 10 with wire type 5 (10 << 3 | 5), the fixed 32-bit type, and WriteFloat
      // writes four bytes. Because -0F equals 0F in C#, both are left out, while NaN is unequal to
      // 0F and is written.
      if (RewardRate != 0F) {
        output.WriteRawTag(85);
        output.WriteFloat(RewardRate);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      if (PlayerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlayerName);
      }
      if (TaskStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskStatus);
      }
      if (SelfScore != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SelfScore);
      }
      if (Exp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Exp);
      }
      if (Gold != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
      }
      if (ExpAddition != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ExpAddition);
      }
      if (GoldAddition != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GoldAddition);
      }
      if (Ranking != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ranking);
      }
      // The size is fixed at one tag byte plus four data bytes, whatever the value, once it is
      // nonzero.
      if (RewardRate != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    /// <summary>
    /// All ten fields are reset first, so a recycled entry fetched from the pool does not keep a
    /// previous player's values.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      playerUUID_ = 0L;
      playerName_ = "";
      taskStatus_ = 0;
      selfScore_ = 0L;
      exp_ = 0L;
      gold_ = 0L;
      expAddition_ = 0L;
      goldAddition_ = 0L;
      ranking_ = 0;
      rewardRate_ = 0F;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PlayerUUID = input.ReadInt64();
            break;
          }
          case 18: {
            PlayerName = input.ReadString();
            break;
          }
          case 24: {
            TaskStatus = input.ReadInt32();
            break;
          }
          case 32: {
            SelfScore = input.ReadInt64();
            break;
          }
          case 40: {
            Exp = input.ReadInt64();
            break;
          }
          case 48: {
            Gold = input.ReadInt64();
            break;
          }
          case 56: {
            ExpAddition = input.ReadInt64();
            break;
          }
          case 64: {
            GoldAddition = input.ReadInt64();
            break;
          }
          case 72: {
            Ranking = input.ReadInt32();
            break;
          }
          // Only tag 85 is read as a float; a float sent with any other wire type gets a different
          // tag and is skipped rather than converted.
          case 85: {
            RewardRate = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds the list of per-player rewards as repeated field 1, with each element a nested
  /// stDungeonReward.
  /// </summary>
  public class Dungeon_Notify_TaskOver_39106 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Notify_TaskOver_39106> _parser = new pb::MessageParser<Dungeon_Notify_TaskOver_39106>(() => { return (Dungeon_Notify_TaskOver_39106) MessagePool.Instance.Fetch(typeof(Dungeon_Notify_TaskOver_39106)); });
    public static pb::MessageParser<Dungeon_Notify_TaskOver_39106> Parser { get { return _parser; } }

    /// <summary>
    /// FieldCodec.ForMessage(10, ...) uses tag 10 (field 1, wire type 2). Each entry is written as
    /// its own tag, length and body, and on reading each body is parsed by stDungeonReward.Parser,
    /// which fetches the entry from MessagePool.
    /// </summary>
    private static readonly pb::FieldCodec<stDungeonReward> _repeated_allDungeonReward_codec
        = pb::FieldCodec.ForMessage(10, stDungeonReward.Parser);
    private pbc::RepeatedField<stDungeonReward> allDungeonReward_ = new pbc::RepeatedField<stDungeonReward>();
    public pbc::RepeatedField<stDungeonReward> AllDungeonReward {
      get { return allDungeonReward_; }
      set {
        allDungeonReward_ = value;
      }
    }

    /// <summary>
    /// Entries are written in list order, one tagged block each; an empty list writes nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      allDungeonReward_.WriteTo(output, _repeated_allDungeonReward_codec);
    }

    /// <summary>
    /// Each entry adds 1 tag byte, the varint size of its length, and its own size. An entry
    /// holding only PlayerUUID = 7 is 2 bytes long, so it costs 1 + 1 + 2 = 4.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      size += allDungeonReward_.CalculateSize(_repeated_allDungeonReward_codec);
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Before the list is cleared, each existing entry is handed to MessagePool.Recycle. Entries
      // read from this list before a later MergeFrom must therefore not be kept or used after it
      // runs.
      for (int i = 0; i < allDungeonReward_.Count; i++) { MessagePool.Instance.Recycle(allDungeonReward_[i]); }
      allDungeonReward_.Clear();
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each occurrence of tag 10 appends one entry, so the list keeps the order in which
          // entries appear in the stream.
          case 10: {
            allDungeonReward_.AddEntriesFrom(input, _repeated_allDungeonReward_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
