/*
 * Protobuf message classes for alliance data. Each property maps to a numbered field. WriteTo
 * emits, in field order, only the fields that differ from their default, and CalculateSize counts
 * the same bytes. MergeFrom clears every field and then reads tags until the input ends. Parsers
 * take instances from MessagePool rather than constructing them. Because MergeFrom resets all
 * fields first, a pooled object keeps nothing from earlier use.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
using ETModel;
namespace ETHotfix.WarAllianceMsg {
  
  /// <summary>钜野门战联盟信息</summary>
  public class stWarAllianceInfo : pb::IMessage {
    /// <summary>
    /// The parser's factory fetches a pooled instance and casts it to this class.
    /// </summary>
    private static readonly pb::MessageParser<stWarAllianceInfo> _parser = new pb::MessageParser<stWarAllianceInfo>(() => { return (stWarAllianceInfo)MessagePool.Instance.Fetch(typeof(stWarAllianceInfo)); });
    /// <summary>
    /// The parser is static, so one instance serves all callers.
    /// </summary>
    public static pb::MessageParser<stWarAllianceInfo> Parser { get { return _parser; } }

    private long allianceId_;

    /// <summary>
    /// 联盟ID
    /// </summary>
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>
    /// Strings default to the empty string, not null, so a fresh message writes no Name field.
    /// </summary>
    private string name_ = "";
    /// <summary>
    /// 联盟名字
    /// </summary>
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so Name is never null and the Length
        // checks in WriteTo and CalculateSize cannot meet a null.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string notice_ = "";
    /// <summary>
    /// 联盟公告
    /// </summary>
    public string Notice {
      get { return notice_; }
      set {
        notice_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private long score_;
    /// <summary>
    /// 联盟积分
    /// </summary>
    public long Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    private int maxNumberOfPeople_;
    /// <summary>
    /// 最大人数
    /// </summary>
    public int MaxNumberOfPeople {
      get { return maxNumberOfPeople_; }
      set {
        maxNumberOfPeople_ = value;
      }
    }

    private int numberOfPeople_;
    /// <summary>
    /// 当前人数
    /// </summary>
    public int NumberOfPeople {
      get { return numberOfPeople_; }
      set {
        numberOfPeople_ = value;
      }
    }

    private int ownJob_;
    /// <summary>
    /// 自己的职位
    /// </summary>
    public int OwnJob {
      get { return ownJob_; }
      set {
        ownJob_ = value;
      }
    }

    private long bFCityLord_;
    /// <summary>
    /// 城主UUID
    /// </summary>
    public long BFCityLord {
      get { return bFCityLord_; }
      set {
        bFCityLord_ = value;
      }
    }

    /// <summary>
    /// Each tag is the field number shifted left by 3 and combined with the wire type: 8 is field 1
    /// as a varint, and 18 is field 2 length-delimited.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      // Strings are written with a length prefix; an empty string is omitted, just like a zero
      // number.
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Notice.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Notice);
      }
      if (Score != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Score);
      }
      // Negative int32 values are sign-extended and take 10 bytes on the wire.
      if (MaxNumberOfPeople != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MaxNumberOfPeople);
      }
      if (NumberOfPeople != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(NumberOfPeople);
      }
      if (OwnJob != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(OwnJob);
      }
      if (BFCityLord != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(BFCityLord);
      }
    }

    /// <summary>
    /// Every present field costs 1 tag byte, since all tags here are below 128, plus its value.
    /// AllianceId 300 needs 2 varint bytes, giving 3 in all, and Name abc gives 1 tag byte + 1
    /// length byte + 3 = 5.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Notice.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Notice);
      }
      if (Score != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Score);
      }
      if (MaxNumberOfPeople != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxNumberOfPeople);
      }
      if (NumberOfPeople != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumberOfPeople);
      }
      if (OwnJob != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OwnJob);
      }
      if (BFCityLord != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BFCityLord);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Fields are reset before reading because the instance may come from MessagePool holding
      // values from earlier use, and fields absent from the input keep their defaults.
      allianceId_ = 0L;
      name_ = "";
      notice_ = "";
      score_ = 0L;
      maxNumberOfPeople_ = 0;
      numberOfPeople_ = 0;
      ownJob_ = 0;
      bFCityLord_ = 0L;
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A tag that repeats
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so data with extra fields still parses.
            input.SkipLastField();
            break;
          case 8: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            Notice = input.ReadString();
            break;
          }
          case 32: {
            Score = input.ReadInt64();
            break;
          }
          case 40: {
            MaxNumberOfPeople = input.ReadInt32();
            break;
          }
          case 48: {
            NumberOfPeople = input.ReadInt32();
            break;
          }
          case 56: {
            OwnJob = input.ReadInt32();
            break;
          }
          case 64: {
            BFCityLord = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>钜野门战联盟信息</summary>
  public class stSearchWarAllianceInfo : pb::IMessage {
    /// <summary>
    /// Uses the same scheme as stWarAllianceInfo with its own field numbers, and its parser also
    /// fetches from MessagePool.
    /// </summary>
    private static readonly pb::MessageParser<stSearchWarAllianceInfo> _parser = new pb::MessageParser<stSearchWarAllianceInfo>(() => { return (stSearchWarAllianceInfo)MessagePool.Instance.Fetch(typeof(stSearchWarAllianceInfo)); });
    public static pb::MessageParser<stSearchWarAllianceInfo> Parser { get { return _parser; } }

    private long allianceId_;

    /// <summary>
    /// 联盟ID
    /// </summary>
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    private string name_ = "";
    /// <summary>
    /// 联盟名字
    /// </summary>
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// LeaderUuid is field 3, a varint int64; zero is the default and is not written.
    /// </summary>
    private long leaderUuid_;
    /// <summary>
    /// 盟主UUID
    /// </summary>
    public long LeaderUuid {
      get { return leaderUuid_; }
      set {
        leaderUuid_ = value;
      }
    }

    private string leaderName_ = "";
    /// <summary>
    /// 盟主名字
    /// </summary>
    public string LeaderName {
      get { return leaderName_; }
      set {
        // LeaderName also rejects null, so its Length check in WriteTo cannot fail on null.
        leaderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int maxNumberOfPeople_;
    /// <summary>
    /// 联盟最大人数
    /// </summary>
    public int MaxNumberOfPeople {
      get { return maxNumberOfPeople_; }
      set {
        maxNumberOfPeople_ = value;
      }
    }

    private int numberOfPeople_;
    /// <summary>
    /// 联盟当前人数
    /// </summary>
    public int NumberOfPeople {
      get { return numberOfPeople_; }
      set {
        numberOfPeople_ = value;
      }
    }

    /// <summary>
    /// Writes fields 1 to 6 in order and skips defaults, so a message with only AllianceId 5
    /// encodes as the two bytes 8 and 5.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (LeaderUuid != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(LeaderUuid);
      }
      if (LeaderName.Length != 0) {
        // Tag 34 is field 4 with wire type 2, a length-prefixed string.
        output.WriteRawTag(34);
        output.WriteString(LeaderName);
      }
      if (MaxNumberOfPeople != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MaxNumberOfPeople);
      }
      if (NumberOfPeople != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(NumberOfPeople);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field, adding one tag byte plus the encoded value for each present
    /// field, so a message with all defaults gives 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (LeaderUuid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeaderUuid);
      }
      if (LeaderName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LeaderName);
      }
      if (MaxNumberOfPeople != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxNumberOfPeople);
      }
      if (NumberOfPeople != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumberOfPeople);
      }
      return size;
    }

    /// <summary>
    /// Resets all six fields before reading, for the same pooling reason as above.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      allianceId_ = 0L;
      name_ = "";
      leaderUuid_ = 0L;
      leaderName_ = "";
      maxNumberOfPeople_ = 0;
      numberOfPeople_ = 0;
      uint tag;
      // Tags may arrive in any order, and each case sets only its own field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            LeaderUuid = input.ReadInt64();
            break;
          }
          case 34: {
            LeaderName = input.ReadString();
            break;
          }
          case 40: {
            MaxNumberOfPeople = input.ReadInt32();
            break;
          }
          case 48: {
            NumberOfPeople = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
