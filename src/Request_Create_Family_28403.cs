/*
 * Builds a create-family request from a name (field 1), a type (field 2) and profile text (field
 * 3). Strings are written length-delimited and the type as a varint, and default values are left
 * off. MergeFrom restores all three defaults before reading, so the object reflects only what the
 * stream holds.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Request_Create_Family_28403 : IMessage
  {
    private static readonly MessageParser<Request_Create_Family_28403> _parser = new MessageParser<Request_Create_Family_28403>(() => (Request_Create_Family_28403)MessagePool.Instance.Fetch(typeof (Request_Create_Family_28403)));
    public static MessageParser<Request_Create_Family_28403> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (FamilyName.Length != 0)
      {
        // Tag 10 is field 1 with the length-delimited wire type, computed as (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(FamilyName);
      }
      if (FamilyType != 0)
      {
        output.WriteRawTag(16);
        output.WriteInt32(FamilyType);
      }
      if (FamilyProfile.Length != 0)
      {
        output.WriteRawTag(26);
        output.WriteString(FamilyProfile);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (FamilyName.Length != 0)
      {
        size += 1 + CodedOutputStream.ComputeStringSize(FamilyName);
      }
      if (FamilyType != 0)
      {
        // A negative FamilyType is sign-extended to ten varint bytes and adds 11 here, whereas
        // type 3 adds 2.
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyType);
      }
      if (FamilyProfile.Length != 0)
      {
        // This term must stay paired with the FamilyProfile block in WriteTo, or the computed size
        // will not match the written bytes.
        size += 1 + CodedOutputStream.ComputeStringSize(FamilyProfile);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      familyName_ = "";
      familyType_ = 0;
      familyProfile_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;
          case 10:
            {
              FamilyName = input.ReadString();
              break;
            }
          case 16:
            {
              FamilyType = input.ReadInt32();
              break;
            }
          case 26:
            {
              FamilyProfile = input.ReadString();
              break;
            }
        }
      }
    }

    private string familyName_ = "";

    public string FamilyName
    {
      get { return familyName_; }
      set
      {
        familyName_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int familyType_;

    public int FamilyType
    {
      get { return familyType_; }
      set
      {
        familyType_ = value;
      }
    }

    private string familyProfile_ = "";

    public string FamilyProfile
    {
      get { return familyProfile_; }
      set
      {
        // Both string setters reject null, so an absent profile must be given as an empty string.
        familyProfile_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

  }
}
