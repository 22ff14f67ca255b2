/*
 * Protobuf message classes for career-change task notifications, the novice reward request,
 * response and task-change notice, and the state of players, pets and monsters in a scene. Each
 * class writes itself with WriteTo, reports its encoded byte count with CalculateSize, and reloads
 * itself with MergeFrom. MergeFrom first resets every field to its default and then reads tagged
 * fields until the input ends. Instances come from MessagePool through each class's static Parser,
 * and MergeFrom returns any nested message it held to that pool before reading. WriteTo and
 * CalculateSize skip exactly the same default values, so both must change together whenever a
 * field is added.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  /// <summary>职业转职任务状态发生改变通知</summary>
  public class Notify_Career_Changing_Task_Status_Change_25302 : pb::IMessage {
    /// <summary>
    /// Shared parser for this type. Its factory, declared at the bottom of the class, takes
    /// instances from MessagePool instead of constructing them.
    /// </summary>
    public static pb::MessageParser<Notify_Career_Changing_Task_Status_Change_25302> Parser { get { return _parser; } }

    /// <summary>
    /// Null means the field is absent, and WriteTo and CalculateSize then emit nothing for it.
    /// </summary>
    private Struct_Career_Changing_Task_Status changedTask_;
    /// <summary>改变后的任务状态</summary>
    public Struct_Career_Changing_Task_Status ChangedTask {
      get { return changedTask_; }
      set {
        changedTask_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (changedTask_ != null) {
        // Tag 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type.
        // WriteMessage then writes the nested body's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ChangedTask);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (changedTask_ != null) {
        // Counts one tag byte plus the nested length prefix and body. For example, a 5-byte nested
        // body costs 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangedTask);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Hands the previously held nested object back to the pool before dropping it. A caller must
      // therefore not keep using an old ChangedTask reference after calling MergeFrom.
      if (changedTask_ != null) {
        MessagePool.Instance.Recycle(changedTask_);
      }
      changedTask_ = null;
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the enclosing length limit
      // when this message is nested, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded. Fields this class does not define are
            // neither kept nor written back out.
            input.SkipLastField();
            break;
          case 10: {
            // This object is created with new rather than fetched from MessagePool. A second
            // occurrence of field 1 is read into this same object instead of a fresh one.
            if (changedTask_ == null) {
              changedTask_ = new Struct_Career_Changing_Task_Status();
            }
            input.ReadMessage(changedTask_);
            break;
          }
        }
      }
    }

    #region IMessage
    /// <summary>
    /// Fields start at their declared defaults. When an instance is reused, MergeFrom is what
    /// clears it, not construction.
    /// </summary>
    public Notify_Career_Changing_Task_Status_Change_25302() {
    }
    #endregion

    /// <summary>
    /// Casts whatever MessagePool.Fetch returns for this type. A reused instance can still hold
    /// earlier values until MergeFrom resets them.
    /// </summary>
    private static readonly pb::MessageParser<Notify_Career_Changing_Task_Status_Change_25302> _parser = new pb::MessageParser<Notify_Career_Changing_Task_Status_Change_25302>(() => (Notify_Career_Changing_Task_Status_Change_25302)MessagePool.Instance.Fetch(typeof(Notify_Career_Changing_Task_Status_Change_25302)));
  }

  /// <summary>职业转职任务进度发生改变</summary>
  public class Notify_Career_Changing_Task_Progress_Change_25303 : pb::IMessage {
    public static pb::MessageParser<Notify_Career_Changing_Task_Progress_Change_25303> Parser { get { return _parser; } }

    /// <summary>
    /// Zero doubles as "not set": a progress of 0 is never written and reads back as 0.
    /// </summary>
    private int taskProgress_;
    /// <summary>改变后的任务进度</summary>
    public int TaskProgress {
      get { return taskProgress_; }
      set {
        taskProgress_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskProgress != 0) {
        // Tag 8 is (1 << 3) | 0, which is field 1 with the varint wire type.
        output.WriteRawTag(8);
        output.WriteInt32(TaskProgress);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskProgress != 0) {
        // Example: a progress of 300 is a 2-byte varint, so the size is 1 + 2 = 3. A negative
        // int32 takes the 10-byte varint form, so the size becomes 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskProgress);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Clears the field before reading, so an input without field 1 yields 0 instead of the
      // previous progress. This makes MergeFrom a replace, not an accumulate.
      taskProgress_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            TaskProgress = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Notify_Career_Changing_Task_Progress_Change_25303() {
    }
    #endregion

    private static readonly pb::MessageParser<Notify_Career_Changing_Task_Progress_Change_25303> _parser = new pb::MessageParser<Notify_Career_Changing_Task_Progress_Change_25303>(() => (Notify_Career_Changing_Task_Progress_Change_25303)MessagePool.Instance.Fetch(typeof(Notify_Career_Changing_Task_Progress_Change_25303)));
  }

  /// <summary>请求领取新手奖励
 /// @desc新手任务及奖励一键领取</summary>
  public class Request_Receive_Novice_Rewards_25400 : pb::IMessage {
    public static pb::MessageParser<Request_Receive_Novice_Rewards_25400> Parser { get { return _parser; } }

    /// <summary>
    /// 0 is treated as unset and is not sent, so task ID 0 cannot be told apart from no ID on the
    /// wire.
    /// </summary>
    private int taskID_;
    /// <summary>任务ID</summary>
    public int TaskID {
      get { return taskID_; }
      set {
        taskID_ = value;
      }
    }

    /// <summary>
    /// Uses the same layout as the progress notice: field 1 as a varint, omitted when it is 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskID);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Resets the ID first, so an empty input leaves TaskID at 0.
      taskID_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskID = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Request_Receive_Novice_Rewards_25400() {
    }
    #endregion

    private static readonly pb::MessageParser<Request_Receive_Novice_Rewards_25400> _parser = new pb::MessageParser<Request_Receive_Novice_Rewards_25400>(() => (Request_Receive_Novice_Rewards_25400)MessagePool.Instance.Fetch(typeof(Request_Receive_Novice_Rewards_25400)));
  }

  /// <summary>响应领取新手奖励
 /// @desc新手任务及奖励一键领取</summary>
  public class Response_Receive_Novice_Rewards_25401 : pb::IMessage {
    public static pb::MessageParser<Response_Receive_Novice_Rewards_25401> Parser { get { return _parser; } }

    /// <summary>
    /// Carried in field 5 (tag 40). This message defines no fields 1 to 4, so any such tags in the
    /// input are skipped.
    /// </summary>
    private int error_;
    /// <summary>错误码</summary>
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>
    /// Never null. The default is empty, and the setter passes the value through CheckNotNull,
    /// which throws ArgumentNullException on null.
    /// </summary>
    private string message_ = "";
    /// <summary>附加异常消息</summary>
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Error != 0) {
        // Tag 40 is (5 << 3) | 0, a varint. An error code of 0 is not written, so success and an
        // absent code read back the same.
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
      // An empty string is not written at all, so an empty message and an absent message look
      // identical on the wire.
      if (Message.Length != 0) {
        // Tag 50 is (6 << 3) | 2, a length-delimited UTF-8 string.
        output.WriteRawTag(50);
        output.WriteString(Message);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. For
        // example, "ok" gives 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      error_ = 0;
      // Resets to empty rather than null, which keeps the non-null rule the Message setter
      // enforces.
      message_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 40: {
            Error = input.ReadInt32();
            break;
          }
          case 50: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }

    #region IMessage
    public Response_Receive_Novice_Rewards_25401() {
    }
    #endregion

    private static readonly pb::MessageParser<Response_Receive_Novice_Rewards_25401> _parser = new pb::MessageParser<Response_Receive_Novice_Rewards_25401>(() => (Response_Receive_Novice_Rewards_25401)MessagePool.Instance.Fetch(typeof(Response_Receive_Novice_Rewards_25401)));
  }

  /// <summary>通知任务转换
 /// @desc新手任务及奖励一键领取</summary>
  public class Notify_Novice_Task_Change_25500 : pb::IMessage {
    public static pb::MessageParser<Notify_Novice_Task_Change_25500> Parser { get { return _parser; } }

    /// <summary>
    /// Encoded the same way as the reward request: field 1 as a varint, omitted when 0.
    /// </summary>
    private int taskID_;
    /// <summary>任务ID</summary>
    public int TaskID {
      get { return taskID_; }
      set {
        taskID_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TaskID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskID);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Cleared first, so an input without field 1 reads back as task ID 0.
      taskID_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskID = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Notify_Novice_Task_Change_25500() {
    }
    #endregion

    private static readonly pb::MessageParser<Notify_Novice_Task_Change_25500> _parser = new pb::MessageParser<Notify_Novice_Task_Change_25500>(() => (Notify_Novice_Task_Change_25500)MessagePool.Instance.Fetch(typeof(Notify_Novice_Task_Change_25500)));
  }

  /// <summary>场景中玩家、宠物通用位置信息</summary>
  public class Struct_Position_In_Scene : pb::IMessage {
    public static pb::MessageParser<Struct_Position_In_Scene> Parser { get { return _parser; } }

    /// <summary>
    /// Coordinates are plain int32 varints, so each negative coordinate costs 10 value bytes on the
    /// wire, while 0 costs nothing because it is skipped.
    /// </summary>
    private int positionX_;
    /// <summary>x位置</summary>
    public int PositionX {
      get { return positionX_; }
      set {
        positionX_ = value;
      }
    }

    private int positionY_;
    /// <summary>y位置</summary>
    public int PositionY {
      get { return positionY_; }
      set {
        positionY_ = value;
      }
    }

    /// <summary>
    /// Direction is field 4 (tag 32). Field 3 is not defined here, so a tag 24 in the input falls
    /// to the default branch and is skipped.
    /// </summary>
    private int direction_;
    /// <summary>方向</summary>
    public int Direction {
      get { return direction_; }
      set {
        direction_ = value;
      }
    }

    /// <summary>
    /// false is never written. A true flag is counted as one tag byte plus one value byte.
    /// </summary>
    private bool running_;
    /// <summary>是否在移动</summary>
    public bool Running {
      get { return running_; }
      set {
        running_ = value;
      }
    }

    private int moveSpeed_;
    /// <summary>移动速度</summary>
    public int MoveSpeed {
      get { return moveSpeed_; }
      set {
        moveSpeed_ = value;
      }
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each one only when it differs from its
    /// default.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PositionX != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PositionX);
      }
      if (PositionY != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PositionY);
      }
      if (Direction != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Direction);
      }
      if (Running != false) {
        output.WriteRawTag(40);
        output.WriteBool(Running);
      }
      if (MoveSpeed != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(MoveSpeed);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PositionX != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionX);
      }
      if (PositionY != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionY);
      }
      if (Direction != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Direction);
      }
      if (Running != false) {
        // A bool always encodes as a single varint byte, hence the fixed 1 + 1. A moving entity
        // with every other field at 0 encodes to exactly 2 bytes.
        size += 1 + 1;
      }
      if (MoveSpeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MoveSpeed);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // All five fields are reset before reading. A position that omits Running therefore reads
      // back as not moving, rather than keeping the earlier flag.
      positionX_ = 0;
      positionY_ = 0;
      direction_ = 0;
      running_ = false;
      moveSpeed_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PositionX = input.ReadInt32();
            break;
          }
          case 16: {
            PositionY = input.ReadInt32();
            break;
          }
          case 32: {
            Direction = input.ReadInt32();
            break;
          }
          case 40: {
            Running = input.ReadBool();
            break;
          }
          case 48: {
            MoveSpeed = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Struct_Position_In_Scene() {
    }
    #endregion

    private static readonly pb::MessageParser<Struct_Position_In_Scene> _parser = new pb::MessageParser<Struct_Position_In_Scene>(() => (Struct_Position_In_Scene)MessagePool.Instance.Fetch(typeof(Struct_Position_In_Scene)));
  }

  /// <summary>技能范围</summary>
  public class Struct_Position_In_Skill : pb::IMessage {
    /// <summary>
    /// Uses the same x/y tags (8 and 16) as the first two fields of Struct_Position_In_Scene.
    /// Reading scene-position bytes with this MergeFrom keeps x and y and skips the other fields.
    /// </summary>
    public static pb::MessageParser<Struct_Position_In_Skill> Parser { get { return _parser; } }

    private int positionX_;
    /// <summary>x位置</summary>
    public int PositionX {
      get { return positionX_; }
      set {
        positionX_ = value;
      }
    }

    private int positionY_;
    /// <summary>y位置</summary>
    public int PositionY {
      get { return positionY_; }
      set {
        positionY_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PositionX != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PositionX);
      }
      if (PositionY != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PositionY);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PositionX != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionX);
      }
      if (PositionY != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PositionY);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Both coordinates are cleared first, so an absent coordinate reads as 0.
      positionX_ = 0;
      positionY_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PositionX = input.ReadInt32();
            break;
          }
          case 16: {
            PositionY = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Struct_Position_In_Skill() {
    }
    #endregion

    private static readonly pb::MessageParser<Struct_Position_In_Skill> _parser = new pb::MessageParser<Struct_Position_In_Skill>(() => (Struct_Position_In_Skill)MessagePool.Instance.Fetch(typeof(Struct_Position_In_Skill)));
  }

  /// <summary>场景中玩家状态</summary>
  public class Struct_Player_Status : pb::IMessage {
    public static pb::MessageParser<Struct_Player_Status> Parser { get { return _parser; } }

    /// <summary>
    /// 0 is treated as absent and is not written.
    /// </summary>
    private long entityUUID_;
    /// <summary>实体唯一ID</summary>
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    private int classID_;
    /// <summary>职业 ID</summary>
    public int ClassID {
      get { return classID_; }
      set {
        classID_ = value;
      }
    }

    private int classLevel_;
    /// <summary>转职等级</summary>
    public int ClassLevel {
      get { return classLevel_; }
      set {
        classLevel_ = value;
      }
    }

    private bool inTeam_;
    /// <summary>是否在队伍中</summary>
    public bool InTeam {
      get { return inTeam_; }
      set {
        inTeam_ = value;
      }
    }

    private bool isCaptain_;
    /// <summary>是否是队长（如果在队伍中）</summary>
    public bool IsCaptain {
      get { return isCaptain_; }
      set {
        isCaptain_ = value;
      }
    }

    private long allianceId_;
    /// <summary>公会唯一ID</summary>
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    private int allianceJob_;
    /// <summary>公会职位</summary>
    public int AllianceJob {
      get { return allianceJob_; }
      set {
        allianceJob_ = value;
      }
    }

    private int sceneID_;
    /// <summary>场景 ID</summary>
    public int SceneID {
      get { return sceneID_; }
      set {
        sceneID_ = value;
      }
    }

    /// <summary>
    /// Nested position, where null means absent. The parent's MergeFrom recycles whatever object
    /// sits here, so any object assigned here is handed to the pool on the next read.
    /// </summary>
    private Struct_Position_In_Scene posInScene_;
    /// <summary>场景中位置信息</summary>
    public Struct_Position_In_Scene PosInScene {
      get { return posInScene_; }
      set {
        posInScene_ = value;
      }
    }

    /// <summary>
    /// Kept non-null by the setter's CheckNotNull, with empty as the default. An empty name is not
    /// written.
    /// </summary>
    private string name_ = "";
    /// <summary>玩家名字</summary>
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int stateOfEntry_;
    /// <summary>状态位</summary>
    public int StateOfEntry {
      get { return stateOfEntry_; }
      set {
        stateOfEntry_ = value;
      }
    }

    /// <summary>
    /// Writes in field-number order 1 to 11: SceneID is field 3, PosInScene field 4, Name 5,
    /// StateOfEntry 6, and ClassLevel through AllianceJob are fields 7 to 11. This differs from the
    /// order in which the properties are declared.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (ClassID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClassID);
      }
      if (SceneID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SceneID);
      }
      if (posInScene_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PosInScene);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Name);
      }
      if (StateOfEntry != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(StateOfEntry);
      }
      if (ClassLevel != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ClassLevel);
      }
      if (InTeam != false) {
        output.WriteRawTag(64);
        output.WriteBool(InTeam);
      }
      if (IsCaptain != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsCaptain);
      }
      if (AllianceId != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(AllianceId);
      }
      if (AllianceJob != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(AllianceJob);
      }
    }

    /// <summary>
    /// Adds up the same conditional fields as WriteTo, in a different order. Only the set of
    /// conditions has to match, because the order of addition does not change the total. Example:
    /// with only EntityUUID 5 and InTeam true set, the size is (1 + 1) + (1 + 1) = 4.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (ClassID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClassID);
      }
      if (ClassLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClassLevel);
      }
      if (InTeam != false) {
        size += 1 + 1;
      }
      if (IsCaptain != false) {
        size += 1 + 1;
      }
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (AllianceJob != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllianceJob);
      }
      if (SceneID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SceneID);
      }
      if (posInScene_ != null) {
        // ComputeMessageSize uses the nested CalculateSize and adds its length prefix. A position
        // with only PositionX 10 has 2 inner bytes, so this adds 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosInScene);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (StateOfEntry != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StateOfEntry);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      classID_ = 0;
      sceneID_ = 0;
      // Returns the old nested position to the pool before clearing it. Any reference a caller
      // still holds to the previous PosInScene must not be used after this call.
      if (posInScene_ != null) {
        MessagePool.Instance.Recycle(posInScene_);
      }
      posInScene_ = null;
      name_ = "";
      stateOfEntry_ = 0;
      classLevel_ = 0;
      inTeam_ = false;
      isCaptain_ = false;
      allianceId_ = 0L;
      allianceJob_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 16: {
            ClassID = input.ReadInt32();
            break;
          }
          case 24: {
            SceneID = input.ReadInt32();
            break;
          }
          case 34: {
            // This object is created with new, not fetched from the pool. A repeated field 4
            // reuses it, and because Struct_Position_In_Scene.MergeFrom clears its own fields
            // first, the later copy replaces the earlier one.
            if (posInScene_ == null) {
              posInScene_ = new Struct_Position_In_Scene();
            }
            input.ReadMessage(posInScene_);
            break;
          }
          case 42: {
            Name = input.ReadString();
            break;
          }
          case 48: {
            StateOfEntry = input.ReadInt32();
            break;
          }
          case 56: {
            ClassLevel = input.ReadInt32();
            break;
          }
          case 64: {
            InTeam = input.ReadBool();
            break;
          }
          case 72: {
            IsCaptain = input.ReadBool();
            break;
          }
          case 80: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 88: {
            AllianceJob = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Struct_Player_Status() {
    }
    #endregion

    private static readonly pb::MessageParser<Struct_Player_Status> _parser = new pb::MessageParser<Struct_Player_Status>(() => (Struct_Player_Status)MessagePool.Instance.Fetch(typeof(Struct_Player_Status)));
  }

  /// <summary>场景中宠物状态</summary>
  public class Struct_Pet_Status : pb::IMessage {
    public static pb::MessageParser<Struct_Pet_Status> Parser { get { return _parser; } }

    private long entityUUID_;
    /// <summary>实体唯一ID</summary>
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    /// <summary>
    /// Index 0 is not sent, so on the wire it cannot be told apart from an unset index.
    /// </summary>
    private int index_;
    /// <summary>索引号，方便寻址</summary>
    public int Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    private long belongPlayerUUID_;
    /// <summary>所属玩家ID</summary>
    public long BelongPlayerUUID {
      get { return belongPlayerUUID_; }
      set {
        belongPlayerUUID_ = value;
      }
    }

    /// <summary>
    /// Non-null by the same CheckNotNull rule as the other strings, with empty as the default.
    /// </summary>
    private string belongPlayerName_ = "";
    /// <summary>所属玩家名字</summary>
    public string BelongPlayerName {
      get { return belongPlayerName_; }
      set {
        belongPlayerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private Struct_Position_In_Scene posInScene_;
    /// <summary>场景中位置信息</summary>
    public Struct_Position_In_Scene PosInScene {
      get { return posInScene_; }
      set {
        posInScene_ = value;
      }
    }

    private int stateOfEntry_;
    /// <summary>状态位</summary>
    public int StateOfEntry {
      get { return stateOfEntry_; }
      set {
        stateOfEntry_ = value;
      }
    }

    /// <summary>
    /// BelongPlayerName is field 6 (tag 50) and is written last, after StateOfEntry (field 5).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (Index != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (BelongPlayerUUID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(BelongPlayerUUID);
      }
      if (posInScene_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PosInScene);
      }
      if (StateOfEntry != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(StateOfEntry);
      }
      if (BelongPlayerName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(BelongPlayerName);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (Index != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (BelongPlayerUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BelongPlayerUUID);
      }
      if (BelongPlayerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BelongPlayerName);
      }
      if (posInScene_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosInScene);
      }
      if (StateOfEntry != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StateOfEntry);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      index_ = 0;
      belongPlayerUUID_ = 0L;
      // The previous nested position goes back to the pool before it is nulled. This follows the
      // same ownership rule as in the player status.
      if (posInScene_ != null) {
        MessagePool.Instance.Recycle(posInScene_);
      }
      posInScene_ = null;
      stateOfEntry_ = 0;
      // Reset to empty rather than null so the property stays non-null even when field 6 is
      // absent.
      belongPlayerName_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            break;
          }
          case 24: {
            BelongPlayerUUID = input.ReadInt64();
            break;
          }
          case 34: {
            if (posInScene_ == null) {
              posInScene_ = new Struct_Position_In_Scene();
            }
            input.ReadMessage(posInScene_);
            break;
          }
          case 40: {
            StateOfEntry = input.ReadInt32();
            break;
          }
          case 50: {
            BelongPlayerName = input.ReadString();
            break;
          }
        }
      }
    }

    #region IMessage
    public Struct_Pet_Status() {
    }
    #endregion

    private static readonly pb::MessageParser<Struct_Pet_Status> _parser = new pb::MessageParser<Struct_Pet_Status>(() => (Struct_Pet_Status)MessagePool.Instance.Fetch(typeof(Struct_Pet_Status)));
  }

  /// <summary>场景中怪物状态</summary>
  public class Struct_Monster_Status : pb::IMessage {
    public static pb::MessageParser<Struct_Monster_Status> Parser { get { return _parser; } }

    private long entityUUID_;
    /// <summary>实体唯一ID</summary>
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    private int index_;
    /// <summary>索引号，方便寻址</summary>
    public int Index {
      get { return index_; }
      set {
        index_ = value;
      }
    }

    /// <summary>
    /// Field 4 (tag 34). Field 3 is unused here, while in the pet status it carries the owner's ID.
    /// Both layouts therefore share tags 8, 16, 34 and 40 for the ID, index, position and state
    /// bits.
    /// </summary>
    private Struct_Position_In_Scene posInScene_;
    /// <summary>场景中位置信息</summary>
    public Struct_Position_In_Scene PosInScene {
      get { return posInScene_; }
      set {
        posInScene_ = value;
      }
    }

    private int stateOfEntry_;
    /// <summary>状态位</summary>
    public int StateOfEntry {
      get { return stateOfEntry_; }
      set {
        stateOfEntry_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (Index != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (posInScene_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PosInScene);
      }
      if (StateOfEntry != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(StateOfEntry);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (Index != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (posInScene_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PosInScene);
      }
      if (StateOfEntry != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StateOfEntry);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Every field is cleared and any pooled position is recycled before reading, so an input of
      // pet-status bytes would keep only those four shared fields and skip the rest.
      entityUUID_ = 0L;
      index_ = 0;
      if (posInScene_ != null) {
        MessagePool.Instance.Recycle(posInScene_);
      }
      posInScene_ = null;
      stateOfEntry_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            break;
          }
          case 34: {
            if (posInScene_ == null) {
              posInScene_ = new Struct_Position_In_Scene();
            }
            input.ReadMessage(posInScene_);
            break;
          }
          case 40: {
            StateOfEntry = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region IMessage
    public Struct_Monster_Status() {
    }
    #endregion

    /// <summary>
    /// Pooled instances come from MessagePool, so a reused monster status can still hold old values
    /// until MergeFrom runs.
    /// </summary>
    private static readonly pb::MessageParser<Struct_Monster_Status> _parser = new pb::MessageParser<Struct_Monster_Status>(() => (Struct_Monster_Status)MessagePool.Instance.Fetch(typeof(Struct_Monster_Status)));
  }

}
