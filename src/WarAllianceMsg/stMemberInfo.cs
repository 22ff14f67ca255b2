/*
 * Defines two record messages, stMemberInfo and stJoinApplicationInfo, each with six scalar fields
 * numbered 1 to 6 and its own protobuf encoding. Every field number is below 16, so each tag fits
 * in one byte and CalculateSize adds 1 per present field plus its value size. WriteTo and
 * CalculateSize skip zero and empty values. MergeFrom resets all six fields, then sends tags
 * through a two-level comparison split at the third field's tag. Unknown tags are skipped and
 * their data dropped.
 */
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class stMemberInfo : pb::IMessage {
    /// <summary>
    /// Instances come from MessagePool through this parser, and the resets at the top of MergeFrom
    /// clear what an earlier use left behind.
    /// </summary>
    private static readonly pb::MessageParser<stMemberInfo> _parser = new pb::MessageParser<stMemberInfo>(() => (stMemberInfo)MessagePool.Instance.Fetch(typeof(stMemberInfo)));
    public static pb::MessageParser<stMemberInfo> Parser { get { return _parser; } }

    private long playerUuid_;
    public long PlayerUuid {
      get { return playerUuid_; }
      set {
        playerUuid_ = value;
      }
    }

    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private long allianceId_;
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    private long score_;
    public long Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    private int job_;
    public int Job {
      get { return job_; }
      set {
        job_ = value;
      }
    }

    private int statusId_;
    public int StatusId {
      get { return statusId_; }
      set {
        statusId_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerUuid != 0L) {
        // Tags here are field << 3 | wire type: 8 is field 1 as a varint, 18 is field 2 as a
        // string, then 24, 32, 40 and 48 are fields 3 to 6 as varints.
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUuid);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (AllianceId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(AllianceId);
      }
      if (Score != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Score);
      }
      if (Job != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Job);
      }
      if (StatusId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(StatusId);
      }
    }

    /// <summary>
    /// For example, PlayerUuid = 5, Name = "abc", Job = 2 and the rest zero gives (1 + 1) + (1 + 4)
    /// + (1 + 1) = 9 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerUuid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerUuid);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (Score != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Score);
      }
      if (Job != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Job);
      }
      if (StatusId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StatusId);
      }
      return size;
    }

    /// <summary>
    /// Resetting before the loop makes a parse replace the current values rather than merge into
    /// them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      playerUuid_ = 0L;
      name_ = "";
      allianceId_ = 0L;
      score_ = 0L;
      job_ = 0;
      statusId_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags 8, 18 and 24 (fields 1 to 3) take the low branch, and 32, 40 and 48 (fields 4 to 6)
      // the high one. Each nested 'tag !=' falls through to the field that matched.
      if (tag <= 24) {
        if (tag != 8) {
        if (tag != 18) {
        if (tag != 24) {
          input.SkipLastField();
          continue;
        }
          AllianceId = input.ReadInt64();
          continue;
        }
          Name = input.ReadString();
          continue;
        }
          PlayerUuid = input.ReadInt64();
          continue;
        }
      else {
        if (tag != 32) {
        if (tag != 40) {
        if (tag != 48) {
          input.SkipLastField();
          continue;
        }
          // A field repeated in the input keeps its last value, since each read simply assigns.
          StatusId = input.ReadInt32();
          continue;
        }
          Job = input.ReadInt32();
          continue;
        }
          Score = input.ReadInt64();
          continue;
        }
      }
    }
  }

  /// <summary>
  /// Holds one join application with a request id, player id, name, level, time and role class. It
  /// is encoded like stMemberInfo, but with both ids as fields 1 and 2 and Name as field 3 (tag
  /// 26).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class stJoinApplicationInfo : pb::IMessage {
    private static readonly pb::MessageParser<stJoinApplicationInfo> _parser = new pb::MessageParser<stJoinApplicationInfo>(() => (stJoinApplicationInfo)MessagePool.Instance.Fetch(typeof(stJoinApplicationInfo)));
    public static pb::MessageParser<stJoinApplicationInfo> Parser { get { return _parser; } }

    private long requestId_;
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    private long playerUuid_;
    public long PlayerUuid {
      get { return playerUuid_; }
      set {
        playerUuid_ = value;
      }
    }

    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws on null. An empty Name is not written and reads back as empty.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int playerLevel_;
    public int PlayerLevel {
      get { return playerLevel_; }
      set {
        playerLevel_ = value;
      }
    }

    private long applicationTime_;
    public long ApplicationTime {
      get { return applicationTime_; }
      set {
        applicationTime_ = value;
      }
    }

    private int roleClass_;
    public int RoleClass {
      get { return roleClass_; }
      set {
        roleClass_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RequestId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RequestId);
      }
      if (PlayerUuid != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(PlayerUuid);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (PlayerLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PlayerLevel);
      }
      // ApplicationTime is an int64 varint, so larger positive values take more bytes and a
      // negative one takes 10.
      if (ApplicationTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(ApplicationTime);
      }
      if (RoleClass != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RoleClass);
      }
    }

    /// <summary>
    /// For example, RequestId = 1, PlayerLevel = 30 and RoleClass = 2 gives 2 + 2 + 2 = 6 bytes,
    /// and a zero RequestId would drop its 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (PlayerUuid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerUuid);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (PlayerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerLevel);
      }
      if (ApplicationTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ApplicationTime);
      }
      if (RoleClass != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleClass);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      requestId_ = 0L;
      playerUuid_ = 0L;
      name_ = "";
      playerLevel_ = 0;
      applicationTime_ = 0L;
      roleClass_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags up to 26 cover fields 1 to 3, including the string tag 26. Tags 32, 40 and 48 are
      // fields 4 to 6.
      if (tag <= 26) {
        if (tag != 8) {
        if (tag != 16) {
        if (tag != 26) {
          input.SkipLastField();
          continue;
        }
          Name = input.ReadString();
          continue;
        }
          PlayerUuid = input.ReadInt64();
          continue;
        }
          RequestId = input.ReadInt64();
          continue;
        }
      else {
        if (tag != 32) {
        if (tag != 40) {
        if (tag != 48) {
          input.SkipLastField();
          continue;
        }
          RoleClass = input.ReadInt32();
          continue;
        }
          ApplicationTime = input.ReadInt64();
          continue;
        }
          PlayerLevel = input.ReadInt32();
          continue;
        }
      }
    }
  }

  #endregion
}
