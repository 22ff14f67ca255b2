/*
 * Defines two message types. One carries a family's id, name, type and profile. The other carries
 * a role's id and name, a family value and level, and a role level. Both writers omit any field
 * that holds its default, and CalculateSize checks the same conditions, so the size always matches
 * what WriteTo emits. MergeFrom clears all fields before reading, because Parser gets instances
 * from MessagePool and they may hold earlier values.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
  /// <summary>
  /// 家族详细信息
  /// </summary>
  public class Struct_Family_Info_InList : Google.Protobuf.IMessage
  {


    private int familyID_;
    public int FamilyID {
      get {
        return familyID_;
      }
      set {
        familyID_ = value;
      }
    }

    private string familyNAME_ = "";
    public string FamilyNAME {
      get {
        return familyNAME_;
      }
      set {
        // CheckNotNull throws ArgumentNullException on null. The field therefore never holds null,
        // and the Length checks in WriteTo and CalculateSize never meet one.
        familyNAME_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int familyType_;
    public int FamilyType {
      get {
        return familyType_;
      }
      set {
        familyType_ = value;
      }
    }

    private string familyProfile_ = "";
    public string FamilyProfile {
      get {
        return familyProfile_;
      }
      set {
        familyProfile_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private static readonly Google.Protobuf.MessageParser<Struct_Family_Info_InList> _parser = new Google.Protobuf.MessageParser<Struct_Family_Info_InList>(() => (Struct_Family_Info_InList)MessagePool.Instance.Fetch(typeof(Struct_Family_Info_InList)));
    public static Google.Protobuf.MessageParser<Struct_Family_Info_InList> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Fields are written in field-number order. Tag 8 is field 1 (varint), 18 is field 2
      // (string), 24 is field 3 (varint) and 34 is field 4 (string).
      if (FamilyID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FamilyID);
      }
      if (FamilyNAME.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(FamilyNAME);
      }
      if (FamilyType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(FamilyType);
      }
      if (FamilyProfile.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(FamilyProfile);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (FamilyID != 0) {
        // A negative id is sign-extended to ten varint bytes, so a FamilyID of -1 adds 11 here.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      if (FamilyNAME.Length != 0) {
        // The Length test counts UTF-16 chars, but ComputeStringSize counts UTF-8 bytes plus a
        // length prefix. A name of two CJK characters is 6 bytes plus 1 length byte, and with the
        // tag byte it adds 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyNAME);
      }
      if (FamilyType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyType);
      }
      if (FamilyProfile.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyProfile);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Resetting first makes MergeFrom replace rather than merge. Fields absent from the input
      // end up at their defaults, not at values from the instance's previous use.
      familyID_ = 0;
      familyNAME_ = "";
      familyType_ = 0;
      familyProfile_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Tags not listed below are skipped, so input carrying other field numbers is still read
          // through without error.
          default:
            input.SkipLastField();
            break;
          case 8: {
            // When a tag appears more than once, the later value overwrites the earlier one.
            FamilyID = input.ReadInt32();
            break;
          }
          case 18: {
            FamilyNAME = input.ReadString();
            break;
          }
          case 24: {
            FamilyType = input.ReadInt32();
            break;
          }
          case 34: {
            FamilyProfile = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 家族人数信息
  /// </summary>
  public class Struct_Family_Number_Info : Google.Protobuf.IMessage
  {


    private long roleUuid_;
    public long RoleUuid {
      get {
        return roleUuid_;
      }
      set {
        roleUuid_ = value;
      }
    }

    private string roleName_ = "";
    public string RoleName {
      get {
        return roleName_;
      }
      set {
        roleName_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int familyValue_;
    public int FamilyValue {
      get {
        return familyValue_;
      }
      set {
        familyValue_ = value;
      }
    }

    private int familyLevel_;
    public int FamilyLevel {
      get {
        return familyLevel_;
      }
      set {
        familyLevel_ = value;
      }
    }

    private int roleLevel_;
    public int RoleLevel {
      get {
        return roleLevel_;
      }
      set {
        roleLevel_ = value;
      }
    }

    private static readonly Google.Protobuf.MessageParser<Struct_Family_Number_Info> _parser = new Google.Protobuf.MessageParser<Struct_Family_Number_Info>(() => (Struct_Family_Number_Info)MessagePool.Instance.Fetch(typeof(Struct_Family_Number_Info)));
    public static Google.Protobuf.MessageParser<Struct_Family_Number_Info> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // RoleUuid is an int64 varint on tag 8 (field 1). FamilyValue, FamilyLevel and RoleLevel
      // follow as fields 3, 4 and 5 on tags 24, 32 and 40.
      if (RoleUuid != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleUuid);
      }
      if (RoleName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      if (FamilyValue != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(FamilyValue);
      }
      if (FamilyLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(FamilyLevel);
      }
      if (RoleLevel != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(RoleLevel);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleUuid != 0L) {
        // ComputeInt64Size gives 1 to 10 bytes depending on magnitude. For example, a RoleUuid of
        // 2^35 has 36 bits, needs 6 varint bytes and so takes 7 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleUuid);
      }
      if (RoleName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (FamilyValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyValue);
      }
      if (FamilyLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyLevel);
      }
      if (RoleLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleLevel);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // This is the same reset as in the family type: a pooled instance must not carry a previous
      // role's name or levels into this decode.
      roleUuid_ = 0L;
      roleName_ = "";
      familyValue_ = 0;
      familyLevel_ = 0;
      roleLevel_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RoleUuid = input.ReadInt64();
            break;
          }
          case 18: {
            RoleName = input.ReadString();
            break;
          }
          case 24: {
            FamilyValue = input.ReadInt32();
            break;
          }
          case 32: {
            FamilyLevel = input.ReadInt32();
            break;
          }
          case 40: {
            RoleLevel = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
