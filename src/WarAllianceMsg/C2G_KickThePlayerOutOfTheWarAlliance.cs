/*
 * Protobuf message classes for war-alliance requests and replies, each implementing pb::IMessage
 * in the same way. WriteTo emits every non-default field under a fixed tag, and CalculateSize must
 * return exactly the byte count WriteTo would produce. MergeFrom resets every field, then reads
 * tags until the stream reports 0. Each static Parser gets its instances from
 * MessagePool.Instance.Fetch, so a parse can land in a reused object; MergeFrom clears state and
 * recycles nested messages first for that reason. Header fields share numbers across all classes
 * (RpcId 90, Message 91, Error 92, SelfServerUuid 95, Tag 100), while body fields use numbers 1 to
 * 4.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg
{
  /// <summary>
  /// Reply that carries only the shared header fields and no body field.
  /// </summary>
  public class G2C_KickThePlayerOutOfTheWarAlliance : pb::IMessage
  {
      /// <summary>
      /// The factory fetches an instance from MessagePool instead of allocating one, so a parsed
      /// reply may be an object that was used before; MergeFrom's resets depend on this.
      /// </summary>
      private static readonly pb::MessageParser<G2C_KickThePlayerOutOfTheWarAlliance> _parser = new pb::MessageParser<G2C_KickThePlayerOutOfTheWarAlliance>(() => (G2C_KickThePlayerOutOfTheWarAlliance) MessagePool.Instance.Fetch(typeof (G2C_KickThePlayerOutOfTheWarAlliance)));

      private int rpcId_;
      /// <summary>
      /// Field 90, varint. 0 is the default and is never written, so a receiver reads 0 both when 0
      /// was sent and when the field was left out.
      /// </summary>
      public int RpcId
      {
        get { return rpcId_; }
        set
        {
          rpcId_ = value;
        }
      }

      /// <summary>
      /// Starts as "" so WriteTo and CalculateSize can read Length on a fresh instance.
      /// </summary>
      private string message_ = "";
      public string Message
      {
        get { return message_; }
        set
        {
          // CheckNotNull throws ArgumentNullException on null, so message_ is never null and
          // Length needs no null test.
          message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      private int error_;
      public int Error
      {
        get { return error_; }
        set
        {
          error_ = value;
        }
      }

      /// <summary>
      /// Int64 field 95: a positive value takes up to 9 varint bytes and a negative one takes 10.
      /// </summary>
      private long selfServerUuid_;
      public long SelfServerUuid
      {
        get { return selfServerUuid_; }
        set
        {
          selfServerUuid_ = value;
        }
      }

      private string tag_ = "";
      public string Tag
      {
        get { return tag_; }
        set
        {
          tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      public static pb::MessageParser<G2C_KickThePlayerOutOfTheWarAlliance> Parser { get { return _parser; } }
      
      /// <summary>
      /// Writes fields in ascending field-number order and skips any at its default (0 or empty
      /// string), so an all-default message writes zero bytes.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
          if (RpcId != 0)
          {
              // 208, 5 is the two-byte varint of tag 720, which is field 90 shifted left by 3 with
              // wire type 0 (varint).
              output.WriteRawTag(208, 5);
              output.WriteInt32(RpcId);
          }
          if (Message.Length != 0)
          {
              // 218, 5 encodes tag 730: field 91 with wire type 2 (length-delimited), because a
              // string needs a length prefix.
              output.WriteRawTag(218, 5);
              output.WriteString(Message);
          }
          if (Error != 0)
          {
              // 224, 5 encodes tag 736, field 92 as a varint.
              output.WriteRawTag(224, 5);
              output.WriteInt32(Error);
          }
          if (SelfServerUuid != 0L)
          {
              // 248, 5 encodes tag 760, field 95 as a varint.
              output.WriteRawTag(248, 5);
              output.WriteInt64(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              // 162, 6 encodes tag 802, field 100, length-delimited.
              output.WriteRawTag(162, 6);
              output.WriteString(Tag);
          }
      }

      /// <summary>
      /// Each term adds the tag width to the value's encoded size, and the total must equal
      /// WriteTo's output. Example: RpcId 5 and Tag "ab" give (2 + 1) + (2 + 1 + 2) = 8 bytes.
      /// </summary>
      public int CalculateSize()
      {
          var size = 0;
          if (RpcId != 0)
          {
              // The 2 is the two-byte tag. A negative int32 is sign-extended to a 10-byte varint,
              // so RpcId -1 adds 12.
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
          }
          if (Message.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
          }
          if (Error != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
          }
          if (SelfServerUuid != 0L)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
          }

          return size;
      }

      /// <summary>
      /// Replaces rather than merges. Every field goes back to its default first, so a field
      /// missing from the input reads as default instead of keeping a value from the instance's
      /// previous use.
      /// </summary>
      public void MergeFrom(pb::CodedInputStream input)
      {
          rpcId_ = 0;
          message_ = "";
          error_ = 0;
          selfServerUuid_ = 0L;
          tag_ = "";
          uint num;
          // ReadTag returns 0 at the end of the input or of the current length limit, and that
          // ends the loop.
          while ((num = input.ReadTag()) != 0U)
          {
              switch (num)
              {
                  default:
                      // Unknown tags are skipped and dropped, including a known field number sent
                      // with a different wire type, which yields a different tag value. Extra
                      // fields therefore don't fail the parse.
                      input.SkipLastField();
                      break;

                  case 720:
                  {
                      // Each case assigns directly, so if a tag appears more than once, the last
                      // value read wins.
                      RpcId = input.ReadInt32();
                      break;
                  }
                  case 730:
                  {
                      Message = input.ReadString();
                      break;
                  }
                  case 736:
                  {
                      Error = input.ReadInt32();
                      break;
                  }
                  case 760:
                  {
                      SelfServerUuid = input.ReadInt64();
                      break;
                  }
                  case 802:
                  {
                      Tag = input.ReadString();
                      break;
                  }
              }
          }
      }
  }
  
  /// <summary>
  /// Request with only RpcId, SelfServerUuid and Tag. Tags 730 and 736 are not listed here and fall
  /// to SkipLastField if they arrive.
  /// </summary>
  public class C2G_GetSelfInWarAllianceInfo : pb::IMessage
  {
      private static readonly pb::MessageParser<C2G_GetSelfInWarAllianceInfo> _parser = new pb::MessageParser<C2G_GetSelfInWarAllianceInfo>(() => (C2G_GetSelfInWarAllianceInfo) MessagePool.Instance.Fetch(typeof (C2G_GetSelfInWarAllianceInfo)));

      private int rpcId_;
      public int RpcId
      {
          get { return rpcId_; }
          set
          {
              rpcId_ = value;
          }
      }

      private long selfServerUuid_;
      public long SelfServerUuid
      {
          get { return selfServerUuid_; }
          set
          {
              selfServerUuid_ = value;
          }
      }

      private string tag_ = "";
      public string Tag
      {
          get { return tag_; }
          set
          {
              tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
      }

      public static pb::MessageParser<C2G_GetSelfInWarAllianceInfo> Parser { get { return _parser; } }
      
      /// <summary>
      /// Uses the same tag bytes as the reply classes, so one tag value means the same field in
      /// every message here.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
          if (RpcId != 0)
          {
              output.WriteRawTag(208, 5);
              output.WriteInt32(RpcId);
          }
          if (SelfServerUuid != 0L)
          {
              output.WriteRawTag(248, 5);
              output.WriteInt64(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              output.WriteRawTag(162, 6);
              output.WriteString(Tag);
          }
      }

      /// <summary>
      /// Example: SelfServerUuid 300 costs 2 + 2 = 4 bytes, because 300 needs two 7-bit varint
      /// groups.
      /// </summary>
      public int CalculateSize()
      {
          var size = 0;
          if (RpcId != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
          }
          if (SelfServerUuid != 0L)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
          }

          return size;
      }

      /// <summary>
      /// Resets the three fields, as the other MergeFrom methods do, so a pooled instance starts
      /// clean.
      /// </summary>
      public void MergeFrom(pb::CodedInputStream input)
      {
          rpcId_ = 0;
          selfServerUuid_ = 0L;
          tag_ = "";
          uint num;
          while ((num = input.ReadTag()) != 0U)
          {
              switch (num)
              {
                  default:
                      input.SkipLastField();
                      break;

                  case 720:
                  {
                      RpcId = input.ReadInt32();
                      break;
                  }
                  case 760:
                  {
                      SelfServerUuid = input.ReadInt64();
                      break;
                  }
                  case 802:
                  {
                      Tag = input.ReadString();
                      break;
                  }
              }
          }
      }
  }
  
  /// <summary>
  /// Reply that adds one nested stWarAllianceInfo as field 1 to the header fields; a null reference
  /// means the field is absent.
  /// </summary>
  public class G2C_GetSelfInWarAllianceInfo : pb::IMessage
  {
      private static readonly pb::MessageParser<G2C_GetSelfInWarAllianceInfo> _parser = new pb::MessageParser<G2C_GetSelfInWarAllianceInfo>(() => (G2C_GetSelfInWarAllianceInfo) MessagePool.Instance.Fetch(typeof (G2C_GetSelfInWarAllianceInfo)));

      private int rpcId_;
      public int RpcId
      {
          get { return rpcId_; }
          set
          {
              rpcId_ = value;
          }
      }

      private string message_ = "";
      public string Message
      {
          get { return message_; }
          set
          {
              message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
      }

      private int error_;
      public int Error
      {
          get { return error_; }
          set
          {
              error_ = value;
          }
      }

      private long selfServerUuid_;
      public long SelfServerUuid
      {
          get { return selfServerUuid_; }
          set
          {
              selfServerUuid_ = value;
          }
      }

      /// <summary>
      /// Unlike the string setters, this one has no null check. Null is a valid state and makes
      /// WriteTo and CalculateSize leave field 1 out.
      /// </summary>
      private stWarAllianceInfo warAllianceInfo_;
      public stWarAllianceInfo WarAllianceInfo
      {
          get { return warAllianceInfo_; }
          set
          {
              warAllianceInfo_ = value;
          }
      }

      private string tag_ = "";
      public string Tag
      {
          get { return tag_; }
          set
          {
              tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
      }

      public static pb::MessageParser<G2C_GetSelfInWarAllianceInfo> Parser { get { return _parser; } }
      
      public void WriteTo(pb::CodedOutputStream output)
      {
          // Field 1 is written first to keep ascending order. Tag 10 is field 1 with wire type 2.
          if (warAllianceInfo_ != null)
          {
              output.WriteRawTag(10);
              // WriteMessage writes the nested message's size as a length prefix, followed by its
              // bytes, so the nested type's size and writer must agree too.
              output.WriteMessage(WarAllianceInfo);
          }
          if (RpcId != 0)
          {
              output.WriteRawTag(208, 5);
              output.WriteInt32(RpcId);
          }
          if (Message.Length != 0)
          {
              output.WriteRawTag(218, 5);
              output.WriteString(Message);
          }
          if (Error != 0)
          {
              output.WriteRawTag(224, 5);
              output.WriteInt32(Error);
          }
          if (SelfServerUuid != 0L)
          {
              output.WriteRawTag(248, 5);
              output.WriteInt64(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              output.WriteRawTag(162, 6);
              output.WriteString(Tag);
          }
      }

      public int CalculateSize()
      {
          var size = 0;
          if (RpcId != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
          }
          if (Message.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
          }
          if (Error != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
          }
          if (SelfServerUuid != 0L)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
          }
          if (warAllianceInfo_ != null)
          {
              // Field 1 is below 16, so its tag is one byte, and ComputeMessageSize counts the
              // length prefix plus the nested size. A 20-byte nested message adds 1 + 1 + 20 = 22.
              size += 1 + pb::CodedOutputStream.ComputeMessageSize(WarAllianceInfo);
          }
          if (Tag.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
          }

          return size;
      }

      public void MergeFrom(pb::CodedInputStream input)
      {
          // Returns the old nested object to MessagePool and drops the reference before parsing,
          // so this reply stops holding an object the pool may hand out again.
          if (warAllianceInfo_ != null) MessagePool.Instance.Recycle(warAllianceInfo_); warAllianceInfo_ = null;
          rpcId_ = 0;
          message_ = "";
          error_ = 0;
          selfServerUuid_ = 0L;
          tag_ = "";
          uint num;
          while ((num = input.ReadTag()) != 0U)
          {
              switch (num)
              {
                  default:
                      input.SkipLastField();
                      break;

                  case 10:
                  {
                      // Created with new, not fetched from the pool, and only while null. If field
                      // 1 appears more than once, later copies are read into this same instance.
                      if (warAllianceInfo_ == null)
                      {
                          warAllianceInfo_ = new stWarAllianceInfo();
                      }
                      // ReadMessage reads the length prefix, limits the input to that many bytes,
                      // and parses the nested message inside that limit.
                      input.ReadMessage(warAllianceInfo_);
                      break;
                  }
                  case 720:
                  {
                      RpcId = input.ReadInt32();
                      break;
                  }
                  case 730:
                  {
                      Message = input.ReadString();
                      break;
                  }
                  case 736:
                  {
                      Error = input.ReadInt32();
                      break;
                  }
                  case 760:
                  {
                      SelfServerUuid = input.ReadInt64();
                      break;
                  }
                  case 802:
                  {
                      Tag = input.ReadString();
                      break;
                  }
              }
          }
      }
  }
  
  /// <summary>
  /// Request whose body fields are AllianceId (1), StartPos (2) and MemberCount (3), all varints,
  /// followed by the header fields.
  /// </summary>
  public class C2G_GetWarAllianceMember : pb::IMessage
  {
      private static readonly pb::MessageParser<C2G_GetWarAllianceMember> _parser = new pb::MessageParser<C2G_GetWarAllianceMember>(() => (C2G_GetWarAllianceMember) MessagePool.Instance.Fetch(typeof (C2G_GetWarAllianceMember)));

      private long allianceId_;
      public long AllianceId
      {
        get { return allianceId_; }
        set
        {
          allianceId_ = value;
        }
      }

      private int startPos_;
      public int StartPos
      {
        get { return startPos_; }
        set
        {
          startPos_ = value;
        }
      }

      private int memberCount_;
      public int MemberCount
      {
        get { return memberCount_; }
        set
        {
          memberCount_ = value;
        }
      }

      private int rpcId_;
      public int RpcId
      {
        get { return rpcId_; }
        set
        {
          rpcId_ = value;
        }
      }

      private long selfServerUuid_;
      public long SelfServerUuid
      {
        get { return selfServerUuid_; }
        set
        {
          selfServerUuid_ = value;
        }
      }

      private string tag_ = "";
      public string Tag
      {
        get { return tag_; }
        set
        {
          tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      public static pb::MessageParser<C2G_GetWarAllianceMember> Parser { get { return _parser; } }
      
      public void WriteTo(pb::CodedOutputStream output)
      {
          if (AllianceId != 0L)
          {
              // Tag 8 is field 1 with wire type 0; fields 2 and 3 use tags 16 and 24 by the same
              // rule (field << 3).
              output.WriteRawTag(8);
              output.WriteInt64(AllianceId);
          }
          if (StartPos != 0)
          {
              output.WriteRawTag(16);
              output.WriteInt32(StartPos);
          }
          if (MemberCount != 0)
          {
              output.WriteRawTag(24);
              output.WriteInt32(MemberCount);
          }
          if (RpcId != 0)
          {
              output.WriteRawTag(208, 5);
              output.WriteInt32(RpcId);
          }
          if (SelfServerUuid != 0L)
          {
              output.WriteRawTag(248, 5);
              output.WriteInt64(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              output.WriteRawTag(162, 6);
              output.WriteString(Tag);
          }
      }

      public int CalculateSize()
      {
          var size = 0;
          if (AllianceId != 0L)
          {
              // Fields 1 to 3 have one-byte tags. Example: AllianceId 1, StartPos 0 and
              // MemberCount 20 cost (1 + 1) + 0 + (1 + 1) = 4 bytes, since StartPos 0 is not
              // written.
              size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
          }
          if (StartPos != 0)
          {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartPos);
          }
          if (MemberCount != 0)
          {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(MemberCount);
          }
          if (RpcId != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
          }
          if (SelfServerUuid != 0L)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
          }

          return size;
      }

      public void MergeFrom(pb::CodedInputStream input)
      {
          // Resets all six fields so that values absent from the input read as defaults.
          allianceId_ = 0L;
          startPos_ = 0;
          memberCount_ = 0;
          rpcId_ = 0;
          selfServerUuid_ = 0L;
          tag_ = "";
          uint num;
          while ((num = input.ReadTag()) != 0U)
          {
              switch (num)
              {
                  default:
                      input.SkipLastField();
                      break;

                  case 8:
                  {
                      AllianceId = input.ReadInt64();
                      break;
                  }
                  case 16:
                  {
                      StartPos = input.ReadInt32();
                      break;
                  }
                  case 24:
                  {
                      MemberCount = input.ReadInt32();
                      break;
                  }
                  case 720:
                  {
                      RpcId = input.ReadInt32();
                      break;
                  }
                  case 760:
                  {
                      SelfServerUuid = input.ReadInt64();
                      break;
                  }
                  case 802:
                  {
                      Tag = input.ReadString();
                      break;
                  }
              }
          }
      }
  }
  
  /// <summary>
  /// Reply listing stMemberInfo entries in repeated field 1, plus MaxNumberOfPeople (2),
  /// NumberOfPeople (3), AllianceId (4) and the header fields.
  /// </summary>
  public class G2C_GetWarAllianceMember : pb::IMessage
  {
      private static readonly pb::MessageParser<G2C_GetWarAllianceMember> _parser = new pb::MessageParser<G2C_GetWarAllianceMember>(() => (G2C_GetWarAllianceMember) MessagePool.Instance.Fetch(typeof (G2C_GetWarAllianceMember)));
      /// <summary>
      /// The codec pairs tag 10 with stMemberInfo.Parser. WriteTo, CalculateSize and MergeFrom all
      /// pass this same codec, so the tag and the element parser match in each direction.
      /// </summary>
      private static readonly pb::FieldCodec<stMemberInfo> _repeated_allMemberInfo_codec
          = pb::FieldCodec.ForMessage(10, stMemberInfo.Parser);
      /// <summary>
      /// Starts as an empty list. MergeFrom clears the list in place rather than replacing it.
      /// </summary>
      private RepeatedField<stMemberInfo> allMemberInfo_ = new RepeatedField<stMemberInfo>();

      private int rpcId_;
      public int RpcId
      {
          get { return rpcId_; }
          set
          {
              rpcId_ = value;
          }
      }

      private string message_ = "";
      public string Message
      {
          get { return message_; }
          set
          {
              message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
      }

      private int error_;
      public int Error
      {
          get { return error_; }
          set
          {
              error_ = value;
          }
      }

      private long selfServerUuid_;
      public long SelfServerUuid
      {
          get { return selfServerUuid_; }
          set
          {
              selfServerUuid_ = value;
          }
      }

      private string tag_ = "";
      public string Tag
      {
          get { return tag_; }
          set
          {
              tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
      }

      /// <summary>
      /// The setter stores the caller's list itself. A later MergeFrom recycles that list's
      /// elements and clears it.
      /// </summary>
      public RepeatedField<stMemberInfo> AllMemberInfo
      {
          get { return allMemberInfo_; }
          set
          {
              allMemberInfo_ = value;
          }
      }

      private int maxNumberOfPeople_;
      public int MaxNumberOfPeople
      {
        get { return maxNumberOfPeople_; }
        set
        {
          maxNumberOfPeople_ = value;
        }
      }

      private int numberOfPeople_;
      public int NumberOfPeople
      {
        get { return numberOfPeople_; }
        set
        {
          numberOfPeople_ = value;
        }
      }

      private long allianceId_;
      public long AllianceId
      {
        get { return allianceId_; }
        set
        {
          allianceId_ = value;
        }
      }

      public static pb::MessageParser<G2C_GetWarAllianceMember> Parser { get { return _parser; } }
      
      public void WriteTo(pb::CodedOutputStream output)
      {
          // Writes one tag-10, length-prefixed entry per element, and nothing for an empty list.
          // It runs first to keep ascending field order.
          allMemberInfo_.WriteTo(output, _repeated_allMemberInfo_codec);
          if (MaxNumberOfPeople != 0)
          {
              output.WriteRawTag(16);
              output.WriteInt32(MaxNumberOfPeople);
          }
          if (NumberOfPeople != 0)
          {
              output.WriteRawTag(24);
              output.WriteInt32(NumberOfPeople);
          }
          if (AllianceId != 0L)
          {
              output.WriteRawTag(32);
              output.WriteInt64(AllianceId);
          }
          if (RpcId != 0)
          {
              output.WriteRawTag(208, 5);
              output.WriteInt32(RpcId);
          }
          if (Message.Length != 0)
          {
              output.WriteRawTag(218, 5);
              output.WriteString(Message);
          }
          if (Error != 0)
          {
              output.WriteRawTag(224, 5);
              output.WriteInt32(Error);
          }
          if (SelfServerUuid != 0L)
          {
              output.WriteRawTag(248, 5);
              output.WriteInt64(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              output.WriteRawTag(162, 6);
              output.WriteString(Tag);
          }
      }

      /// <summary>
      /// Terms are summed in a different order from WriteTo, which is fine because only the total
      /// must match.
      /// </summary>
      public int CalculateSize()
      {
          var size = 0;
          if (RpcId != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
          }
          if (Message.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
          }
          if (Error != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
          }
          if (SelfServerUuid != 0L)
          {
              size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
          }
          if (Tag.Length != 0)
          {
              size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
          }
          // Adds tag, length prefix and body for each element, and 0 for an empty list. Two
          // 10-byte entries add 2 × (1 + 1 + 10) = 24.
          size += allMemberInfo_.CalculateSize(_repeated_allMemberInfo_codec);
          if (MaxNumberOfPeople != 0)
          {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxNumberOfPeople);
          }
          if (NumberOfPeople != 0)
          {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumberOfPeople);
          }
          if (AllianceId != 0L)
          {
              size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
          }

          return size;
      }

      public void MergeFrom(pb::CodedInputStream input)
      {
          // Each element goes back to MessagePool before Clear. The loop must come first, because
          // after Clear the elements can no longer be reached from here.
          for (int i = 0; i < allMemberInfo_.Count; i++) MessagePool.Instance.Recycle(allMemberInfo_[i]);
          allMemberInfo_.Clear();
          maxNumberOfPeople_ = 0;
          numberOfPeople_ = 0;
          allianceId_ = 0L;
          rpcId_ = 0;
          message_ = "";
          error_ = 0;
          selfServerUuid_ = 0L;
          tag_ = "";
          uint num;
          while ((num = input.ReadTag()) != 0U)
          {
              switch (num)
              {
                  default:
                      input.SkipLastField();
                      break;

                  case 10:
                  {
                      // Each occurrence of tag 10 appends one parsed element, so entries build up
                      // in stream order rather than replacing each other.
                      allMemberInfo_.AddEntriesFrom(input, _repeated_allMemberInfo_codec);
                      break;
                  }
                  case 16:
                  {
                      MaxNumberOfPeople = input.ReadInt32();
                      break;
                  }
                  case 24:
                  {
                      NumberOfPeople = input.ReadInt32();
                      break;
                  }
                  case 32:
                  {
                      AllianceId = input.ReadInt64();
                      break;
                  }
                  case 720:
                  {
                      RpcId = input.ReadInt32();
                      break;
                  }
                  case 730:
                  {
                      Message = input.ReadString();
                      break;
                  }
                  case 736:
                  {
                      Error = input.ReadInt32();
                      break;
                  }
                  case 760:
                  {
                      SelfServerUuid = input.ReadInt64();
                      break;
                  }
                  case 802:
                  {
                      Tag = input.ReadString();
                      break;
                  }
              }
          }
      }
  }

  /// <summary>
  /// Request whose only body field is AllianceId (field 1), plus RpcId, SelfServerUuid and Tag.
  /// </summary>
  public class C2G_GetWarAllianceAvatar : pb::IMessage
  {
    private static readonly pb::MessageParser<C2G_GetWarAllianceAvatar> _parser = new pb::MessageParser<C2G_GetWarAllianceAvatar>(() => (C2G_GetWarAllianceAvatar) MessagePool.Instance.Fetch(typeof (C2G_GetWarAllianceAvatar)));

    private long allianceId_;
    public long AllianceId
    {
      get { return allianceId_; }
      set
      {
        allianceId_ = value;
      }
    }

    private int rpcId_;
    public int RpcId
    {
      get { return rpcId_; }
      set
      {
        rpcId_ = value;
      }
    }

    private long selfServerUuid_;
    public long SelfServerUuid
    {
      get { return selfServerUuid_; }
      set
      {
        selfServerUuid_ = value;
      }
    }

    private string tag_ = "";
    public string Tag
    {
      get { return tag_; }
      set
      {
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public static pb::MessageParser<C2G_GetWarAllianceAvatar> Parser { get { return _parser; } }
    
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (AllianceId != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (RpcId != 0)
      {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L)
      {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0)
      {
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      // AllianceId 1 costs 1 + 1 = 2 bytes, while a negative AllianceId costs 1 + 10.
      if (AllianceId != 0L)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (RpcId != 0)
      {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (SelfServerUuid != 0L)
      {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      if (Tag.Length != 0)
      {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
      }

      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      // Resets all four fields before reading, as in the other classes.
      allianceId_ = 0L;
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        switch (num)
        {
          default:
            input.SkipLastField();
            break;

          case 8:
          {
            AllianceId = input.ReadInt64();
            break;
          }
          case 720:
          {
            RpcId = input.ReadInt32();
            break;
          }
          case 760:
          {
            SelfServerUuid = input.ReadInt64();
            break;
          }
          case 802:
          {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Reply carrying AllianceId (field 1) and raw AvatarData bytes (field 2) alongside the header
  /// fields.
  /// </summary>
  public class G2C_GetWarAllianceAvatar : pb::IMessage
  {
    private static readonly pb::MessageParser<G2C_GetWarAllianceAvatar> _parser = new pb::MessageParser<G2C_GetWarAllianceAvatar>(() => (G2C_GetWarAllianceAvatar) MessagePool.Instance.Fetch(typeof (G2C_GetWarAllianceAvatar)));

    private int rpcId_;
    public int RpcId
    {
      get { return rpcId_; }
      set
      {
        rpcId_ = value;
      }
    }

    private string message_ = "";
    public string Message
    {
      get { return message_; }
      set
      {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int error_;
    public int Error
    {
      get { return error_; }
      set
      {
        error_ = value;
      }
    }

    private long selfServerUuid_;
    public long SelfServerUuid
    {
      get { return selfServerUuid_; }
      set
      {
        selfServerUuid_ = value;
      }
    }

    private string tag_ = "";
    public string Tag
    {
      get { return tag_; }
      set
      {
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private long allianceId_;
    public long AllianceId
    {
      get { return allianceId_; }
      set
      {
        allianceId_ = value;
      }
    }

    /// <summary>
    /// Starts as ByteString.Empty and the setter rejects null, so Length can always be read.
    /// ByteString is immutable, so keeping the caller's instance cannot see later changes.
    /// </summary>
    private pb::ByteString avatarData_ = pb::ByteString.Empty;
    public pb::ByteString AvatarData
    {
      get { return avatarData_; }
      set
      {
        avatarData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public static pb::MessageParser<G2C_GetWarAllianceAvatar> Parser { get { return _parser; } }
    
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (AllianceId != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (AvatarData.Length != 0)
      {
        // Tag 18 is field 2 with wire type 2: a length prefix followed by the raw bytes.
        output.WriteRawTag(18);
        output.WriteBytes(AvatarData);
      }
      if (RpcId != 0)
      {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0)
      {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0)
      {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
      if (SelfServerUuid != 0L)
      {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0)
      {
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (RpcId != 0)
      {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0)
      {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0)
      {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (SelfServerUuid != 0L)
      {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      if (Tag.Length != 0)
      {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
      }
      if (AllianceId != 0L)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (AvatarData.Length != 0)
      {
        // ComputeBytesSize includes the varint length prefix, so a 200-byte avatar adds 1 + 2 +
        // 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(AvatarData);
      }

      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      allianceId_ = 0L;
      // Reset to Empty rather than null, so AvatarData stays non-null when the input has no field
      // 2.
      avatarData_ = pb::ByteString.Empty;
      rpcId_ = 0;
      message_ = "";
      error_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        switch (num)
        {
          default:
            input.SkipLastField();
            break;

          case 8:
          {
            AllianceId = input.ReadInt64();
            break;
          }
          case 18:
          {
            // A repeated field 2 replaces the earlier bytes; they are not concatenated.
            AvatarData = input.ReadBytes();
            break;
          }
          case 720:
          {
            RpcId = input.ReadInt32();
            break;
          }
          case 730:
          {
            Message = input.ReadString();
            break;
          }
          case 736:
          {
            Error = input.ReadInt32();
            break;
          }
          case 760:
          {
            SelfServerUuid = input.ReadInt64();
            break;
          }
          case 802:
          {
            Tag = input.ReadString();
            break;
          }
        }
      }
    }
  }
  
}
