/*
 * Defines protobuf message classes for player, team, kick, ban and error traffic, each serializing
 * itself by hand through Google.Protobuf's coded streams. Every class pairs WriteTo with
 * CalculateSize, which skip any field equal to its default (0, false, empty string or null
 * sub-message) and must test the same conditions so that length prefixes match the bytes written.
 * MergeFrom resets every field to its default, then reads tags until the input ends, sending known
 * tags to fields and skipping the rest. Parsers get their instances from MessagePool, and
 * Struct_Player_In_Team_Status nests Struct_Player_Entity_Property as a sub-message.
 */
namespace ETHotfix {

  /// <summary>
  ///<remarks>
  /// @Brocast_22200
  /// A->M->B
  ///</remarks>
  /// 玩家职业等级有变化  广播
  /// </summary>
  public class Scene_Brocast_Player_Class_Level_Change_22200 : Google.Protobuf.IMessage {
    /// <summary>
    /// The parser's factory takes instances from MessagePool.Instance.Fetch instead of calling the
    /// constructor, so a parsed object may come from the pool rather than being new; MergeFrom
    /// clears every field before reading for that reason.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Scene_Brocast_Player_Class_Level_Change_22200> _parser = new Google.Protobuf.MessageParser<Scene_Brocast_Player_Class_Level_Change_22200>(() => (Scene_Brocast_Player_Class_Level_Change_22200)MessagePool.Instance.Fetch(typeof(Scene_Brocast_Player_Class_Level_Change_22200)));
    public static Google.Protobuf.MessageParser<Scene_Brocast_Player_Class_Level_Change_22200> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, a varint; the tag 8 below is (1 &lt;&lt; 3) | 0, that is, the field number shifted
    /// left three bits combined with wire type 0.
    /// </summary>
    private long playerEntityUUID_;
    public long PlayerEntityUUID {
      get { return playerEntityUUID_; }
      set {
        playerEntityUUID_ = value;
      }
    }

    /// <summary>
    /// Field 2, also a varint, so its tag is (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    private int classLevel_;
    public int ClassLevel {
      get { return classLevel_; }
      set {
        classLevel_ = value;
      }
    }

    /// <summary>
    /// Fields are written in field-number order and only when non-zero, so a message with both
    /// values at 0 produces zero bytes, and a reader sees an explicit 0 and an absent field alike.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerEntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerEntityUUID);
      }
      if (ClassLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClassLevel);
      }
    }

    /// <summary>
    /// The 1 counts the single-byte tag, and the conditions mirror WriteTo exactly because this
    /// result becomes the length prefix when the message is written as a sub-message. Example:
    /// PlayerEntityUUID 300 and ClassLevel 5 give 1 + 2 + 1 + 1 = 5 bytes, since 300 needs two
    /// varint bytes; a negative ClassLevel costs 1 + 10, because int32 varints are sign-extended to
    /// 64 bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerEntityUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerEntityUUID);
      }
      if (ClassLevel != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ClassLevel);
      }
      return size;
    }

    /// <summary>
    /// Resetting first makes this a full replace rather than protobuf's usual merge: any field
    /// absent from the input comes out as 0, even if the instance held an earlier value.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerEntityUUID = 0L;
      this.ClassLevel = 0;

      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current sub-message limit,
      // which ends the loop; if a field appears twice on the wire, the later value overwrites, so
      // the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerEntityUUID = input.ReadInt64();
          break;
        }
        case 16: {
          this.ClassLevel = input.ReadInt32();
          break;
        }
        // Unknown tags are skipped instead of failing, and this includes a known field number with
        // an unexpected wire type, such as field 1 sent as length-delimited tag 10; this lets
        // senders add fields without breaking this reader.
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Scene_Brocast_Player_Class_Level_Change_22200() { }
  }

  /// <summary>
  ///<remarks>
  /// @Request_22900
  /// C->G
  ///</remarks>
  /// Gate通知GameServer关闭该连接
  /// </summary>
  public class Request_Close_Self_22900 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Request_Close_Self_22900> _parser = new Google.Protobuf.MessageParser<Request_Close_Self_22900>(() => (Request_Close_Self_22900)MessagePool.Instance.Fetch(typeof(Request_Close_Self_22900)));
    public static Google.Protobuf.MessageParser<Request_Close_Self_22900> Parser { get { return _parser; } }

    /// <summary>
    /// No fields are declared, so nothing is written and CalculateSize is always 0: the encoded
    /// body is empty.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      var size = 0;
      return size;
    }

    /// <summary>
    /// Every tag goes to SkipLastField, so any payload a sender included is consumed and discarded;
    /// the loop still has to run so the stream is advanced past those bytes.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }

    public Request_Close_Self_22900() { }
  }

  /// <summary>
  ///<remarks>
  /// @Notify_22995
  /// M(client)->B(client)
  ///</remarks>
  /// 被服务器T了  - server kick out c
  /// </summary>
  public class Notify_Kicked_Out_By_server_22995 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Notify_Kicked_Out_By_server_22995> _parser = new Google.Protobuf.MessageParser<Notify_Kicked_Out_By_server_22995>(() => (Notify_Kicked_Out_By_server_22995)MessagePool.Instance.Fetch(typeof(Notify_Kicked_Out_By_server_22995)));
    public static Google.Protobuf.MessageParser<Notify_Kicked_Out_By_server_22995> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, varint, tag 8; a Type of 0 is never sent, so a reader cannot tell 0 from an absent
    /// field.
    /// </summary>
    private int type_;
    /// <summary>
    /// 1 : 重复登录
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
    }

    /// <summary>
    /// Type 1 encodes as the two bytes 8 and 1, so this returns 2; Type 0 returns 0, and WriteTo
    /// writes nothing for it.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    /// <summary>
    /// Clearing Type first means an input without field 1 yields 0, not a value left from earlier
    /// use of the instance.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.Type = 0;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.Type = input.ReadInt32();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Notify_Kicked_Out_By_server_22995() { }
  }

  /// <summary>
  ///<remarks>
  /// @Notify_22996
  /// S->C
  ///</remarks>
  /// 服务器消息(conn = 0)
  /// </summary>
  public class Notify_Server_Message_22996 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Notify_Server_Message_22996> _parser = new Google.Protobuf.MessageParser<Notify_Server_Message_22996>(() => (Notify_Server_Message_22996)MessagePool.Instance.Fetch(typeof(Notify_Server_Message_22996)));
    public static Google.Protobuf.MessageParser<Notify_Server_Message_22996> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, varint, tag 8.
    /// </summary>
    private int msgType_;
    public int MsgType {
      get { return msgType_; }
      set {
        msgType_ = value;
      }
    }

    /// <summary>
    /// The field starts as "" rather than null so that the Length checks in WriteTo and
    /// CalculateSize never meet null.
    /// </summary>
    private string content_ = "";
    public string Content {
      get { return content_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule those
        // Length checks depend on.
        content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (MsgType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(MsgType);
      }
      // Content is field 2 with wire type 2 (length-delimited), giving tag (2 << 3) | 2 = 18;
      // WriteString writes the UTF-8 byte length and then the bytes, and an empty string is left
      // out.
      if (Content.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Content);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MsgType != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MsgType);
      }
      // ComputeStringSize covers the length prefix plus the UTF-8 bytes, so "hi" gives 1 + 1 + 2 =
      // 4; it counts UTF-8 bytes, not characters, so non-ASCII text takes more than
      // Content.Length.
      if (Content.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.MsgType = 0;
      this.Content = "";

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.MsgType = input.ReadInt32();
          break;
        }
        case 18: {
          // ReadString decodes UTF-8 from the length-prefixed bytes, and the setter's null check
          // passes because the result is a string.
          this.Content = input.ReadString();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Notify_Server_Message_22996() { }
  }

  /// <summary>
  ///<remarks>
  /// @Notify_22997
  /// M -> B
  ///</remarks>
  /// 断线
  /// </summary>
  public class Notify_Offline_22997 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Notify_Offline_22997> _parser = new Google.Protobuf.MessageParser<Notify_Offline_22997>(() => (Notify_Offline_22997)MessagePool.Instance.Fetch(typeof(Notify_Offline_22997)));
    public static Google.Protobuf.MessageParser<Notify_Offline_22997> Parser { get { return _parser; } }

    /// <summary>
    /// No fields are declared, so WriteTo emits nothing and CalculateSize returns 0, just as in
    /// Request_Close_Self_22900.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      var size = 0;
      return size;
    }

    /// <summary>
    /// Any fields a sender adds are read past and dropped, so the stream stays aligned for whatever
    /// follows.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }

    public Notify_Offline_22997() { }
  }

  /// <summary>
  ///<remarks>
  /// @Notify_22998 
  /// M -> B
  ///</remarks>
  /// 被封
  /// </summary>
  public class Notify_Banned_22998 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Notify_Banned_22998> _parser = new Google.Protobuf.MessageParser<Notify_Banned_22998>(() => (Notify_Banned_22998)MessagePool.Instance.Fetch(typeof(Notify_Banned_22998)));
    public static Google.Protobuf.MessageParser<Notify_Banned_22998> Parser { get { return _parser; } }

    /// <summary>
    /// BanContent uses field number 3, not 1; its tag is (3 &lt;&lt; 3) | 2 = 26. Data arriving
    /// under field numbers 1 or 2 is skipped by MergeFrom.
    /// </summary>
    private string banContent_ = "";
    public string BanContent {
      get { return banContent_; }
      set {
        banContent_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Empty ban text is omitted entirely, and a reader gets "" back because MergeFrom resets the
      // field first.
      if (BanContent.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(BanContent);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BanContent.Length != 0) {
        // Example: "ban" gives 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(BanContent);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.BanContent = "";

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 26: {
          this.BanContent = input.ReadString();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Notify_Banned_22998() { }
  }

  /// <summary>
  ///<remarks>
  /// @Notify_22999
  /// 请求服务器错误信息  S<-1D A->S  A->C
  ///</remarks>
  /// 请求错误
  /// </summary>
  public class Notify_Request_Error_22999 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Notify_Request_Error_22999> _parser = new Google.Protobuf.MessageParser<Notify_Request_Error_22999>(() => (Notify_Request_Error_22999)MessagePool.Instance.Fetch(typeof(Notify_Request_Error_22999)));
    public static Google.Protobuf.MessageParser<Notify_Request_Error_22999> Parser { get { return _parser; } }

    /// <summary>
    /// Error uses field number 92, so its tag (92 &lt;&lt; 3) | 0 = 736 needs two varint bytes
    /// instead of one.
    /// </summary>
    private int error_;
    /// <summary>
    /// 1 : 人物角色不存在
    /// </summary>
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Error != 0) {
        // The tag 736 is written as a varint. Its low seven bits are 96, and with the continuation
        // bit set that byte becomes 224; the next byte is 736 >> 7 = 5, so the raw tag is 224, 5.
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        // Here 2 counts the two tag bytes, unlike the 1 used for single-byte tags, so Error 1
        // gives 2 + 1 = 3 bytes.
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.Error = 0;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        // ReadTag returns the decoded tag value, so this case matches 736 and not the raw bytes
        // 224, 5.
        case 736: {
          this.Error = input.ReadInt32();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Notify_Request_Error_22999() { }
  }

  /// <summary>
  ///<remarks>
  /// @Struct
  /// 玩家属性
  ///</remarks>
  /// 玩家属性
  /// </summary>
  public class Struct_Player_Entity_Property : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Struct_Player_Entity_Property> _parser = new Google.Protobuf.MessageParser<Struct_Player_Entity_Property>(() => (Struct_Player_Entity_Property)MessagePool.Instance.Fetch(typeof(Struct_Player_Entity_Property)));
    public static Google.Protobuf.MessageParser<Struct_Player_Entity_Property> Parser { get { return _parser; } }

    /// <summary>
    /// HPMax, HP, MPMax, MP and Level are fields 1 to 5, all int32 varints with tags 8, 16, 24, 32
    /// and 40. Nothing here ties HP to HPMax or MP to MPMax; values are stored exactly as given.
    /// </summary>
    private int hPMax_;
    /// <summary>
    /// 最大HP
    /// </summary>
    public int HPMax {
      get { return hPMax_; }
      set {
        hPMax_ = value;
      }
    }

    private int hP_;
    /// <summary>
    /// HP
    /// </summary>
    public int HP {
      get { return hP_; }
      set {
        hP_ = value;
      }
    }

    private int mPMax_;
    /// <summary>
    /// 最大MP
    /// </summary>
    public int MPMax {
      get { return mPMax_; }
      set {
        mPMax_ = value;
      }
    }

    private int mP_;
    /// <summary>
    /// MP
    /// </summary>
    public int MP {
      get { return mP_; }
      set {
        mP_ = value;
      }
    }

    private int level_;
    /// <summary>
    /// 等级
    /// </summary>
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>
    /// All five fields are written in field-number order, each only when non-zero; for example, HP
    /// 0 is left out, and a reader still gets 0 because MergeFrom resets it.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (HPMax != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HPMax);
      }
      if (HP != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HP);
      }
      if (MPMax != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MPMax);
      }
      if (MP != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MP);
      }
      if (Level != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Level);
      }
    }

    /// <summary>
    /// Example: HPMax 100, HP 50, Level 1 and both MP fields 0 give (1 + 1) * 3 = 6 bytes, since
    /// values below 128 fit in one varint byte.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (HPMax != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(HPMax);
      }
      if (HP != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(HP);
      }
      if (MPMax != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MPMax);
      }
      if (MP != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MP);
      }
      if (Level != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    /// <summary>
    /// This message is read as a nested message through ReadMessage in
    /// Struct_Player_In_Team_Status, which calls this MergeFrom, so the reset makes a second copy
    /// of that sub-message replace the first rather than combine with it.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.HPMax = 0;
      this.HP = 0;
      this.MPMax = 0;
      this.MP = 0;
      this.Level = 0;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.HPMax = input.ReadInt32();
          break;
        }
        case 16: {
          this.HP = input.ReadInt32();
          break;
        }
        case 24: {
          this.MPMax = input.ReadInt32();
          break;
        }
        case 32: {
          this.MP = input.ReadInt32();
          break;
        }
        case 40: {
          this.Level = input.ReadInt32();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Struct_Player_Entity_Property() { }
  }

  /// <summary>
  ///<remarks>
  /// @Struct
  /// 队伍中玩家状态
  ///</remarks>
  /// 队伍中玩家状态
  /// </summary>
  public class Struct_Player_In_Team_Status : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Struct_Player_In_Team_Status> _parser = new Google.Protobuf.MessageParser<Struct_Player_In_Team_Status>(() => (Struct_Player_In_Team_Status)MessagePool.Instance.Fetch(typeof(Struct_Player_In_Team_Status)));
    public static Google.Protobuf.MessageParser<Struct_Player_In_Team_Status> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, int64 varint, tag 8.
    /// </summary>
    private long playerUUID_;
    /// <summary>
    /// 玩家UUID
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    /// <summary>
    /// Field 2, length-delimited UTF-8, tag 18; it defaults to "" so the Length checks never see
    /// null.
    /// </summary>
    private string playerName_ = "";
    /// <summary>
    /// 玩家名
    /// </summary>
    public string PlayerName {
      get { return playerName_; }
      set {
        playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// IsCaptain is field 4 with tag 32; field number 3 is not used by this class, so data under it
    /// is skipped on read.
    /// </summary>
    private bool isCaptain_;
    /// <summary>
    /// 队长
    /// </summary>
    public bool IsCaptain {
      get { return isCaptain_; }
      set {
        isCaptain_ = value;
      }
    }

    /// <summary>
    /// Field 5, a length-delimited sub-message with tag 42; null means the sub-message is absent,
    /// and the setter stores the given reference as it is.
    /// </summary>
    private Struct_Player_Entity_Property playerStatus_;
    /// <summary>
    /// 属性状态
    /// </summary>
    public Struct_Player_Entity_Property PlayerStatus {
      get { return playerStatus_; }
      set {
        playerStatus_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
      if (PlayerName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PlayerName);
      }
      if (IsCaptain != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsCaptain);
      }
      // Presence is decided by the reference, not by the values inside it: a non-null PlayerStatus
      // whose fields are all zero still writes tag 42 and a length of 0, which is two bytes.
      if (playerStatus_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(PlayerStatus);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      if (PlayerName.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
      }
      if (IsCaptain != false) {
        // One tag byte plus one byte for the bool varint; the value is only written when true,
        // which encodes as 1.
        size += 1 + 1;
      }
      if (playerStatus_ != null) {
        // ComputeMessageSize adds the sub-message's length prefix to its CalculateSize, so a
        // 6-byte PlayerStatus costs 1 + 1 + 6 = 8.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PlayerStatus);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;
      this.PlayerName = "";
      this.IsCaptain = false;
      // The old sub-message is handed back to MessagePool before the reference is cleared, so the
      // object this instance held before parsing is returned to the pool rather than kept.
      if (playerStatus_ != null) {
        MessagePool.Instance.Recycle(this.PlayerStatus);
      }
      this.PlayerStatus = null;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        case 18: {
          this.PlayerName = input.ReadString();
          break;
        }
        case 32: {
          this.IsCaptain = input.ReadBool();
          break;
        }
        case 42: {
          // A sub-message is created only when field 5 actually appears, so an input without it
          // leaves PlayerStatus null. If field 5 appears again, the same instance is reused, and
          // because its MergeFrom resets first, the last copy wins.
          if (this.playerStatus_ == null) {
            this.playerStatus_ = new Struct_Player_Entity_Property();
          }
          // ReadMessage reads the length prefix and limits the nested MergeFrom to that many
          // bytes, so the nested ReadTag returns 0 at the sub-message's end and control returns to
          // this loop.
          input.ReadMessage(this.playerStatus_);
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Struct_Player_In_Team_Status() { }
  }

  /// <summary>
  ///<remarks>
  /// @Request_32000
  /// C->I
  ///</remarks>
  /// 邀请其他玩家加入队伍
  /// </summary>
  public class Request_Invite_Other_Player_Enter_Team_32000 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Request_Invite_Other_Player_Enter_Team_32000> _parser = new Google.Protobuf.MessageParser<Request_Invite_Other_Player_Enter_Team_32000>(() => (Request_Invite_Other_Player_Enter_Team_32000)MessagePool.Instance.Fetch(typeof(Request_Invite_Other_Player_Enter_Team_32000)));
    public static Google.Protobuf.MessageParser<Request_Invite_Other_Player_Enter_Team_32000> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, int64 varint, tag 8; 0 is never sent, so an invite carrying UUID 0 encodes as an
    /// empty body.
    /// </summary>
    private long playerUUID_;
    /// <summary>
    /// <待邀请玩家UUID>
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
    }

    /// <summary>
    /// int64 varints take 1 byte up to 127 and up to 10 bytes for large or negative values. For
    /// example, a UUID of 2^40 has 41 significant bits, needs 6 varint bytes, and totals 7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Request_Invite_Other_Player_Enter_Team_32000() { }
  }

  /// <summary>
  ///<remarks>
  /// @Response_32001
  /// I->All(teamplayer)
  ///</remarks>
  /// 邀请其他玩家加入队伍结果
  /// </summary>
  public class Response_Invite_Other_Player_Enter_Team_32001 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Response_Invite_Other_Player_Enter_Team_32001> _parser = new Google.Protobuf.MessageParser<Response_Invite_Other_Player_Enter_Team_32001>(() => (Response_Invite_Other_Player_Enter_Team_32001)MessagePool.Instance.Fetch(typeof(Response_Invite_Other_Player_Enter_Team_32001)));
    public static Google.Protobuf.MessageParser<Response_Invite_Other_Player_Enter_Team_32001> Parser { get { return _parser; } }

    private long playerUUID_;
    /// <summary>
    /// <待邀请玩家UUID>
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    private string playerName_ = "";
    /// <summary>
    /// <E待邀请玩家姓名>
    /// </summary>
    public string PlayerName {
      get { return playerName_; }
      set {
        playerName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Status is field 3 (tag 24), and Error below is field 5 (tag 40); field number 4 is unused,
    /// so data sent under it is skipped.
    /// </summary>
    private int status_;
    /// <summary>
    /// <请求结果>
    /// 1 成功发出邀请，
    /// 2 拒绝加入
    /// </summary>
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    private int error_;
    /// <summary>
    /// 约定：错误定义位于T_SYS_MESSAGE.CSV表内,编号位于原型定义Notify_Request_Error_12999
    /// </summary>
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, and each is skipped at its default, so a result
    /// with Status 0 and Error 0 carries only the UUID and the name.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
      if (PlayerName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PlayerName);
      }
      if (Status != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Status);
      }
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
    }

    /// <summary>
    /// Example: UUID 1, name "ab", Status 1 and Error 0 give 2 + 4 + 2 = 8 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      if (PlayerName.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PlayerName);
      }
      if (Status != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
      }
      if (Error != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    /// <summary>
    /// All four fields are reset before reading, so an input without Error yields 0 rather than an
    /// error code kept from earlier use.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;
      this.PlayerName = "";
      this.Status = 0;
      this.Error = 0;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        case 18: {
          this.PlayerName = input.ReadString();
          break;
        }
        case 24: {
          this.Status = input.ReadInt32();
          break;
        }
        case 40: {
          this.Error = input.ReadInt32();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Response_Invite_Other_Player_Enter_Team_32001() { }
  }

  /// <summary>
  ///<remarks>
  /// @Request_32002
  /// C->I
  ///</remarks>
  /// 被邀请者同意队伍邀请 - 符合条件人数不满的时候进队，否则创建个人队伍
  /// </summary>
  public class Request_Agree_With_Player_Invitation_32002 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Request_Agree_With_Player_Invitation_32002> _parser = new Google.Protobuf.MessageParser<Request_Agree_With_Player_Invitation_32002>(() => (Request_Agree_With_Player_Invitation_32002)MessagePool.Instance.Fetch(typeof(Request_Agree_With_Player_Invitation_32002)));
    public static Google.Protobuf.MessageParser<Request_Agree_With_Player_Invitation_32002> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, int64 varint, tag 8; the same layout as the invite request, so the bytes of the two
    /// messages cannot be told apart without knowing the type.
    /// </summary>
    private long playerUUID_;
    /// <summary>
    /// <邀请者UUID>
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    /// <summary>
    /// A UUID of 0 produces no bytes at all.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Request_Agree_With_Player_Invitation_32002() { }
  }

  /// <summary>
  ///<remarks>
  /// @Request_32004
  /// C->T_Score
  ///</remarks>
  /// 拒绝邀请/拒绝申请
  /// </summary>
  public class Request_Decline_Player_Invitation_32004 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Request_Decline_Player_Invitation_32004> _parser = new Google.Protobuf.MessageParser<Request_Decline_Player_Invitation_32004>(() => (Request_Decline_Player_Invitation_32004)MessagePool.Instance.Fetch(typeof(Request_Decline_Player_Invitation_32004)));
    public static Google.Protobuf.MessageParser<Request_Decline_Player_Invitation_32004> Parser { get { return _parser; } }

    private long playerUUID_;
    /// <summary>
    /// <(申请者/邀请者)UUID
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    /// <summary>
    /// Field 2, varint, tag 16; false is never sent, so a reader gets false both for an explicit
    /// false and for an absent field.
    /// </summary>
    private bool isAuto_;
    /// <summary>
    /// !是否为自动拒绝
    /// </summary>
    public bool IsAuto {
      get { return isAuto_; }
      set {
        isAuto_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
      if (IsAuto != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsAuto);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      if (IsAuto != false) {
        // One tag byte plus one byte for true.
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Both fields are reset first, so a body that holds only the UUID reads IsAuto as false.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;
      this.IsAuto = false;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        case 16: {
          // ReadBool reads a varint and treats any non-zero value as true.
          this.IsAuto = input.ReadBool();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Request_Decline_Player_Invitation_32004() { }
  }

  /// <summary>
  ///<remarks>
  /// @Request_32006
  /// C->I
  ///</remarks>
  /// 将玩家踢出队伍
  /// </summary>
  public class Request_Kick_The_Player_Out_Of_The_Team_32006 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Request_Kick_The_Player_Out_Of_The_Team_32006> _parser = new Google.Protobuf.MessageParser<Request_Kick_The_Player_Out_Of_The_Team_32006>(() => (Request_Kick_The_Player_Out_Of_The_Team_32006)MessagePool.Instance.Fetch(typeof(Request_Kick_The_Player_Out_Of_The_Team_32006)));
    public static Google.Protobuf.MessageParser<Request_Kick_The_Player_Out_Of_The_Team_32006> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, int64 varint, tag 8; the UUID names the player to remove from the team.
    /// </summary>
    private long playerUUID_;
    /// <summary>
    /// <玩家UUID>
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      return size;
    }

    /// <summary>
    /// Resets PlayerUUID to 0, so an empty body reads as UUID 0.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    public Request_Kick_The_Player_Out_Of_The_Team_32006() { }
  }

  /// <summary>
  ///<remarks>
  /// @Request_32008
  /// C->I
  ///</remarks>
  /// 玩家申请加入队伍
  /// </summary>
  public class Request_Apply_To_Join_The_Team_32008 : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<Request_Apply_To_Join_The_Team_32008> _parser = new Google.Protobuf.MessageParser<Request_Apply_To_Join_The_Team_32008>(() => (Request_Apply_To_Join_The_Team_32008)MessagePool.Instance.Fetch(typeof(Request_Apply_To_Join_The_Team_32008)));
    public static Google.Protobuf.MessageParser<Request_Apply_To_Join_The_Team_32008> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1, int64 varint, tag 8, with the same encoding as the other single-UUID requests here.
    /// </summary>
    private long playerUUID_;
    /// <summary>
    /// <玩家UUID>
    /// </summary>
    public long PlayerUUID {
      get { return playerUUID_; }
      set {
        playerUUID_ = value;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PlayerUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerUUID);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerUUID != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerUUID);
      }
      return size;
    }

    /// <summary>
    /// A field 1 that repeats on the wire keeps its last value, and all other tags are skipped.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      this.PlayerUUID = 0L;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
        case 8: {
          this.PlayerUUID = input.ReadInt64();
          break;
        }
        default:
          input.SkipLastField();
          break;
        }
      }
    }

    /// <summary>
    /// The constructor does no work, so a new instance starts with PlayerUUID 0, the same state
    /// MergeFrom resets to before it reads.
    /// </summary>
    public Request_Apply_To_Join_The_Team_32008() { }
  }

}
