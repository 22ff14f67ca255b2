/*
 * Defines the protobuf wire formats for archive records and the archive create, delete and list
 * messages, plus the player online-status record. Each message class uses the same three members.
 * WriteTo emits only non-default fields, in field-number order. CalculateSize predicts the exact
 * byte count WriteTo will produce. MergeFrom first resets every field, then reads tags until the
 * stream ends. Each static parser takes its instances from MessagePool instead of constructing
 * them, so a parsed object may be a reused one, and the reset at the start of MergeFrom keeps
 * values from an earlier use from leaking through.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ETHotfix {
  /// <summary>
  ///  表示一个归档结构
  /// </summary>
  public class Struct_ArchiveInfo : pb::IMessage {
    /// <summary>
    /// The factory fetches a pooled instance, so parsing an archive record relies on MergeFrom
    /// clearing any state left by that instance's previous use.
    /// </summary>
    private static readonly pb::MessageParser<Struct_ArchiveInfo> _parser = new pb::MessageParser<Struct_ArchiveInfo>(() => (Struct_ArchiveInfo)MessagePool.Instance.Fetch(typeof(Struct_ArchiveInfo)));
    /// <summary>
    /// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2). Each slot item is framed as its own
    /// length-prefixed submessage under this tag, and its payload is parsed with
    /// Struct_SlotItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_SlotItem> _repeated_slot_codec
        = pb::FieldCodec.ForMessage(50, global::ETHotfix.Struct_SlotItem.Parser);

    public static pb::MessageParser<Struct_ArchiveInfo> Parser { get { return _parser; } }

    /// <summary>
    ///  箱子ID
    /// </summary>
    private int boxID_;
    public int BoxID {
      get { return boxID_; }
      set {
        boxID_ = value;
      }
    }

    /// <summary>
    ///  名字
    /// </summary>

    private string name_ = "";
    /// <summary>
    /// Assigning null throws instead of storing it, so Name is never null and the Name.Length
    /// checks in WriteTo and CalculateSize cannot fail.
    /// </summary>
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  角色ID
    /// </summary>
    private long roleUID_;
    public long RoleUID {
      get { return roleUID_; }
      set {
        roleUID_ = value;
      }
    }

    /// <summary>
    ///  职业
    /// </summary>
    private int typeID_;
    public int TypeID {
      get { return typeID_; }
      set {
        typeID_ = value;
      }
    }

    /// <summary>
    ///  等级
    /// </summary>
    private long level_;
    public long Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>
    ///  部件
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_SlotItem> slot_ = new pbc::RepeatedField<global::ETHotfix.Struct_SlotItem>();
    /// <summary>
    /// The setter swaps in the given list as-is. The next MergeFrom recycles and clears whatever
    /// list is installed at that time, including one supplied from outside.
    /// </summary>
    public pbc::RepeatedField<global::ETHotfix.Struct_SlotItem> Slot {
      get { return slot_; }
      set {
        slot_ = value;
      }
    }

    /// <summary>
    ///  转职等级
    /// </summary>
    private int classLevel_;
    public int ClassLevel {
      get { return classLevel_; }
      set {
        classLevel_ = value;
      }
    }

    /// <summary>
    /// A field equal to its default (0, 0L or an empty string) is skipped entirely. A reader
    /// therefore cannot tell an explicit zero from an absent field; both come back as the default
    /// after MergeFrom.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (BoxID != 0) {
        // Tag 8 is field 1 as a varint (1 << 3 | 0). All tags here stay below 128, so each fits in
        // one byte.
        output.WriteRawTag(8);
        output.WriteInt32(BoxID);
      }
      if (Name.Length != 0) {
        // Tag 18 is field 2, length-delimited, so the string is written as a length prefix
        // followed by its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (RoleUID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(RoleUID);
      }
      if (TypeID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TypeID);
      }
      if (Level != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Level);
      }
      // The repeated field writes nothing when the list is empty. Otherwise it writes one tag-50
      // entry per item, and that is why it needs no guard.
      slot_.WriteTo(output, _repeated_slot_codec);
      if (ClassLevel != 0) {
        // Tag 56 is field 7 as a varint. It comes after the slot entries to keep field-number
        // order.
        output.WriteRawTag(56);
        output.WriteInt32(ClassLevel);
      }
    }

    /// <summary>
    /// The result must equal the bytes WriteTo produces, so every condition here mirrors WriteTo.
    /// The leading 1 in each term is the single-byte tag.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BoxID != 0) {
        // Negative int32 values encode as 10-byte varints, so BoxID = -1 costs 1 + 10 = 11 bytes.
        // BoxID = 5 costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxID);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (RoleUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleUID);
      }
      if (TypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeID);
      }
      if (Level != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Level);
      }
      // The repeated codec returns 0 for an empty list. Otherwise it counts, for each item, the
      // tag, the length prefix and the item's own size.
      size += slot_.CalculateSize(_repeated_slot_codec);
      if (ClassLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClassLevel);
      }
      return size;
    }

    /// <summary>
    /// Despite the name, this replaces rather than merges. Every field is reset first, so only
    /// values present in the input survive.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      boxID_ = 0;
      name_ = "";
      roleUID_ = 0L;
      typeID_ = 0;
      level_ = 0L;
      {
        // Old slot items go back to MessagePool before the list is cleared. Any reference to them
        // obtained through Slot before this call now points at pooled objects.
        for (int i = 0; i < slot_.Count; i++) {
          MessagePool.Instance.Recycle(slot_[i]);
        }
        slot_.Clear();
      }
      classLevel_ = 0;
      uint tag;
      // ReadTag returns 0 when the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag that matches no case is skipped and not kept anywhere, so WriteTo will not
            // reproduce it.
            input.SkipLastField();
            break;
          case 8: {
            BoxID = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            RoleUID = input.ReadInt64();
            break;
          }
          case 32: {
            TypeID = input.ReadInt32();
            break;
          }
          case 40: {
            Level = input.ReadInt64();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 appends one more item. Items that arrive split across the
            // stream are collected in arrival order.
            slot_.AddEntriesFrom(input, _repeated_slot_codec);
            break;
          }
          case 56: {
            ClassLevel = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///  表示一个部件
  /// </summary>
  public class Struct_SlotItem : pb::IMessage {
    /// <summary>
    /// As with the archive record, instances come from MessagePool, and these are also the objects
    /// that Struct_ArchiveInfo.MergeFrom recycles.
    /// </summary>
    private static readonly pb::MessageParser<Struct_SlotItem> _parser = new pb::MessageParser<Struct_SlotItem>(() => (Struct_SlotItem)MessagePool.Instance.Fetch(typeof(Struct_SlotItem)));

    public static pb::MessageParser<Struct_SlotItem> Parser { get { return _parser; } }

    /// <summary>
    ///  slotID
    /// </summary>
    private int slotID_;
    public int SlotID {
      get { return slotID_; }
      set {
        slotID_ = value;
      }
    }

    /// <summary>
    ///  item实例UID
    /// </summary>
    private long itemUID_;
    public long ItemUID {
      get { return itemUID_; }
      set {
        itemUID_ = value;
      }
    }

    /// <summary>
    ///  itemID
    /// </summary>
    private int itemID_;
    public int ItemID {
      get { return itemID_; }
      set {
        itemID_ = value;
      }
    }

    /// <summary>
    ///  level
    /// </summary>
    private int level_;
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>
    /// Fields are written in order 1 to 4, each only when non-zero. An all-zero slot item
    /// serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SlotID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SlotID);
      }
      if (ItemUID != 0L) {
        // Tag 16 is field 2 as a varint, holding the 64-bit item UID.
        output.WriteRawTag(16);
        output.WriteInt64(ItemUID);
      }
      if (ItemID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemID);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
    }

    /// <summary>
    /// An all-zero item gives 0 here, but as a slot entry it still costs the tag-50 byte plus a
    /// one-byte length of 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SlotID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SlotID);
      }
      if (ItemUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ItemUID);
      }
      if (ItemID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemID);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    /// <summary>
    /// The reset matters because the parser can hand out a recycled item that still holds old
    /// values.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      slotID_ = 0;
      itemUID_ = 0L;
      itemID_ = 0;
      level_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Cases 8, 16, 24 and 32 are fields 1 to 4, all varints.
            SlotID = input.ReadInt32();
            break;
          }
          case 16: {
            ItemUID = input.ReadInt64();
            break;
          }
          case 24: {
            ItemID = input.ReadInt32();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///  玩家上线状态
  /// </summary>
  public class Struct_Player_Online_Status : pb::IMessage {
    /// <summary>
    /// Pooled construction works as in the other messages, so MergeFrom below also resets all seven
    /// fields before reading.
    /// </summary>
    private static readonly pb::MessageParser<Struct_Player_Online_Status> _parser = new pb::MessageParser<Struct_Player_Online_Status>(() => (Struct_Player_Online_Status)MessagePool.Instance.Fetch(typeof(Struct_Player_Online_Status)));

    public static pb::MessageParser<Struct_Player_Online_Status> Parser { get { return _parser; } }

    /// <summary>
    ///  账号ID
    /// </summary>
    private long accountID_;
    public long AccountID {
      get { return accountID_; }
      set {
        accountID_ = value;
      }
    }

    /// <summary>
    ///  实体UUID
    /// </summary>
    private long entityUUID_;
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    /// <summary>
    ///  服务器ID
    /// </summary>
    private int serverID_;
    public int ServerID {
      get { return serverID_; }
      set {
        serverID_ = value;
      }
    }

    /// <summary>
    ///  服务器状态：-1离线，1在线
    /// </summary>
    private int online_;
    /// <summary>
    /// Because zero is the default, an Online value of 0 is never sent. Per the field's comment, -1
    /// means offline and 1 online. A -1 always travels as an 11-byte entry (1 tag byte plus a
    /// 10-byte varint).
    /// </summary>
    public int Online {
      get { return online_; }
      set {
        online_ = value;
      }
    }

    /// <summary>
    ///  角色名
    /// </summary>

    private string playerName_ = "";
    /// <summary>
    /// Null assignments throw, so PlayerName and ServerName are always at least empty strings.
    /// </summary>
    public string PlayerName {
      get { return playerName_; }
      set {
        playerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  服务器名
    /// </summary>

    private string serverName_ = "";
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  所在场景
    /// </summary>
    private int sceneID_;
    public int SceneID {
      get { return sceneID_; }
      set {
        sceneID_ = value;
      }
    }

    /// <summary>
    /// Written in field order: the two 64-bit IDs, then server, status, the two names, and the
    /// scene.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AccountID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AccountID);
      }
      if (EntityUUID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(EntityUUID);
      }
      if (ServerID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ServerID);
      }
      if (Online != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Online);
      }
      if (PlayerName.Length != 0) {
        // Tag 42 is field 5, length-delimited. Tag 50 below is field 6 with the same wire type.
        output.WriteRawTag(42);
        output.WriteString(PlayerName);
      }
      if (ServerName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(ServerName);
      }
      if (SceneID != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SceneID);
      }
    }

    /// <summary>
    /// The terms mirror WriteTo one for one. A record with only PlayerName "ab" set gives 1 + (1 +
    /// 2) = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AccountID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AccountID);
      }
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (ServerID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerID);
      }
      if (Online != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Online);
      }
      if (PlayerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlayerName);
      }
      if (ServerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (SceneID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SceneID);
      }
      return size;
    }

    /// <summary>
    /// The string fields are reset straight through their backing fields, bypassing the setters,
    /// which is safe because "" is non-null.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      accountID_ = 0L;
      entityUUID_ = 0L;
      serverID_ = 0;
      online_ = 0;
      playerName_ = "";
      serverName_ = "";
      sceneID_ = 0;
      uint tag;
      // Tags 8 through 56 correspond to fields 1 to 7. Anything else is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AccountID = input.ReadInt64();
            break;
          }
          case 16: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 24: {
            ServerID = input.ReadInt32();
            break;
          }
          case 32: {
            Online = input.ReadInt32();
            break;
          }
          case 42: {
            PlayerName = input.ReadString();
            break;
          }
          case 50: {
            ServerName = input.ReadString();
            break;
          }
          case 56: {
            SceneID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Besides its own fields 1 to 3, the request carries RpcId, Message and Error at field numbers
  /// 90 to 92, the same numbers every other archive message in this file uses for them.
  /// </summary>
  public class Archive_CreateArchive_Request_20100 : pb::IMessage {
    private static readonly pb::MessageParser<Archive_CreateArchive_Request_20100> _parser = new pb::MessageParser<Archive_CreateArchive_Request_20100>(() => (Archive_CreateArchive_Request_20100)MessagePool.Instance.Fetch(typeof(Archive_CreateArchive_Request_20100)));

    public static pb::MessageParser<Archive_CreateArchive_Request_20100> Parser { get { return _parser; } }

    /// <summary>
    ///  箱子ID
    /// </summary>
    private int boxID_;
    public int BoxID {
      get { return boxID_; }
      set {
        boxID_ = value;
      }
    }

    /// <summary>
    ///  名字
    /// </summary>

    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  职业
    /// </summary>
    private int typeID_;
    public int TypeID {
      get { return typeID_; }
      set {
        typeID_ = value;
      }
    }

    /// <summary>
    ///  rpc调用Id
    /// </summary>
    private int rpcId_;
    /// <summary>
    /// Field 90 as a varint gives tag 720 (90 &lt;&lt; 3). That value needs two varint bytes, which
    /// is why WriteTo passes two raw bytes for it.
    /// </summary>
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    ///  提示信息
    /// </summary>

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  错误码
    /// </summary>
    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BoxID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BoxID);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (TypeID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TypeID);
      }
      if (RpcId != 0) {
        // 720 encodes as a varint in two bytes: the low seven bits (80) with the continuation bit
        // set give 208, and 720 >> 7 gives 5.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        // Tag 730 is field 91, length-delimited: its low seven bits are 90, plus the continuation
        // bit gives 218, followed by 5.
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        // Tag 736 is field 92 as a varint: low seven bits 96 plus the continuation bit give 224,
        // followed by 5.
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    /// <summary>
    /// The three trailing fields add 2 rather than 1 because their tags take two bytes. An RpcId of
    /// 1 therefore costs 2 + 1 = 3 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BoxID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxID);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (TypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeID);
      }
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    /// <summary>
    /// All six fields are cleared first, so a pooled request never keeps an earlier RpcId or Error.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      boxID_ = 0;
      name_ = "";
      typeID_ = 0;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            BoxID = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            TypeID = input.ReadInt32();
            break;
          }
          // MergeFrom compares the decoded tag value, not raw bytes, so the two-byte tag 208, 5
          // appears here as 720.
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          // Tag 730 is the decoded form of the raw bytes 218, 5 that WriteTo emits for Message.
          case 730: {
            Message = input.ReadString();
            break;
          }
          // Tag 736 is the decoded form of the raw bytes 224, 5 that WriteTo emits for Error.
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// The response returns the new role ID together with the shared RPC id, message and error
  /// fields.
  /// </summary>
  public class Archive_CreateArchive_Response_20101 : pb::IMessage {
    private static readonly pb::MessageParser<Archive_CreateArchive_Response_20101> _parser = new pb::MessageParser<Archive_CreateArchive_Response_20101>(() => (Archive_CreateArchive_Response_20101)MessagePool.Instance.Fetch(typeof(Archive_CreateArchive_Response_20101)));

    public static pb::MessageParser<Archive_CreateArchive_Response_20101> Parser { get { return _parser; } }

    /// <summary>
    ///  角色ID
    /// </summary>
    private long roleUID_;
    public long RoleUID {
      get { return roleUID_; }
      set {
        roleUID_ = value;
      }
    }

    /// <summary>
    ///  rpc调用Id
    /// </summary>
    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    ///  提示信息
    /// </summary>

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  错误码
    /// </summary>
    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleUID != 0L) {
        // RoleUID uses tag 16 (field 2). Field 1 never appears in this message, so tag 8 from a
        // sender would be skipped.
        output.WriteRawTag(16);
        output.WriteInt64(RoleUID);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    /// <summary>
    /// A response with only RoleUID = 1 and RpcId = 1 costs (1 + 1) + (2 + 1) = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoleUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleUID);
      }
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    /// <summary>
    /// Clearing RoleUID matters when a pooled response is reused for a failure that carries no role
    /// ID.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      roleUID_ = 0L;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 16 is the only own-field case. Cases 720 to 736 handle the shared fields.
          case 16: {
            RoleUID = input.ReadInt64();
            break;
          }
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// The delete request identifies the archive by box ID alone, sent as field 1.
  /// </summary>
  public class Archive_DeleteArchive_Request_20104 : pb::IMessage {
    private static readonly pb::MessageParser<Archive_DeleteArchive_Request_20104> _parser = new pb::MessageParser<Archive_DeleteArchive_Request_20104>(() => (Archive_DeleteArchive_Request_20104)MessagePool.Instance.Fetch(typeof(Archive_DeleteArchive_Request_20104)));

    public static pb::MessageParser<Archive_DeleteArchive_Request_20104> Parser { get { return _parser; } }

    /// <summary>
    ///  箱子ID
    /// </summary>
    private int boxId_;
    /// <summary>
    /// The property is spelled BoxId here but BoxID in the other messages. The wire format is the
    /// same tag 8 varint either way.
    /// </summary>
    public int BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
      }
    }

    /// <summary>
    ///  rpc调用Id
    /// </summary>
    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    ///  提示信息
    /// </summary>

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  错误码
    /// </summary>
    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>
    /// A box ID of 0 is not written, so a receiver sees the same thing as for a request with no box
    /// given.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (BoxId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BoxId);
      }
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    /// <summary>
    /// For BoxId = 3 and RpcId = 7 the size is (1 + 1) + (2 + 1) = 5.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (BoxId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxId);
      }
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    /// <summary>
    /// Resetting boxId_ ensures a pooled request cannot carry a previous target box into the next
    /// parse.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      boxId_ = 0;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1. The remaining cases are the shared RPC fields.
          case 8: {
            BoxId = input.ReadInt32();
            break;
          }
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// The delete response carries only the shared RPC id, message and error fields.
  /// </summary>
  public class Archive_DeleteArchive_Response_20105 : pb::IMessage {
    private static readonly pb::MessageParser<Archive_DeleteArchive_Response_20105> _parser = new pb::MessageParser<Archive_DeleteArchive_Response_20105>(() => (Archive_DeleteArchive_Response_20105)MessagePool.Instance.Fetch(typeof(Archive_DeleteArchive_Response_20105)));

    public static pb::MessageParser<Archive_DeleteArchive_Response_20105> Parser { get { return _parser; } }

    /// <summary>
    ///  rpc调用Id
    /// </summary>
    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    ///  提示信息
    /// </summary>

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  错误码
    /// </summary>
    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>
    /// When all three fields hold defaults, nothing is written and the serialized message is empty.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    /// <summary>
    /// With every field at its default the result is 0, which matches the empty output of WriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    /// <summary>
    /// An empty input leaves all three fields at the defaults set here, because ReadTag returns 0
    /// at once.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Only the three shared tags are recognised. Any other field is skipped.
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// The list request has no filter fields, only the shared RPC id, message and error, so which
  /// archives are meant must come from the connection or session context.
  /// </summary>
  public class Archive_GetAllArchiveInfo_Request_20110 : pb::IMessage {
    private static readonly pb::MessageParser<Archive_GetAllArchiveInfo_Request_20110> _parser = new pb::MessageParser<Archive_GetAllArchiveInfo_Request_20110>(() => (Archive_GetAllArchiveInfo_Request_20110)MessagePool.Instance.Fetch(typeof(Archive_GetAllArchiveInfo_Request_20110)));

    public static pb::MessageParser<Archive_GetAllArchiveInfo_Request_20110> Parser { get { return _parser; } }

    /// <summary>
    ///  rpc调用Id
    /// </summary>
    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    /// <summary>
    ///  提示信息
    /// </summary>

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///  错误码
    /// </summary>
    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>
    /// The layout is identical to the delete response: three optional two-byte-tag fields.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    /// <summary>
    /// A non-empty Message adds 2 for the tag plus the length-prefixed string. "ok" gives 2 + 1 + 2
    /// = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    /// <summary>
    /// Each parse starts from defaults, so reused pooled requests behave like fresh ones.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // The shared fields come in order: RpcId is tag 720, Message is 730 and Error is 736.
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
#endregion


#endregion Designer generated code
