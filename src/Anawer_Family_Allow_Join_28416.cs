/*
 * Encodes a reply about a family join request as four protobuf fields: an entity id (field 1), a
 * role name (field 2), a family id (field 3) and a return code (field 4). CalculateSize returns
 * the byte count that WriteTo will emit, and MergeFrom reads the same tags back, so all three must
 * change together when a field is added. Fields holding zero or an empty string are left off the
 * wire and read back as those defaults.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Anawer_Family_Allow_Join_28416 : IMessage
  {
    /// <summary>
    /// Parser gets its instances from MessagePool.Instance.Fetch instead of constructing them with
    /// new.
    /// </summary>
    private static readonly MessageParser<Anawer_Family_Allow_Join_28416> _parser = new MessageParser<Anawer_Family_Allow_Join_28416>(() => (Anawer_Family_Allow_Join_28416)MessagePool.Instance.Fetch(typeof (Anawer_Family_Allow_Join_28416)));
    public static MessageParser<Anawer_Family_Allow_Join_28416> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      // Each raw tag is the field number shifted left three bits plus the wire type: 8 is field 1
      // varint, 18 is field 2 length-delimited, 24 is field 3 varint and 32 is field 4 varint.
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (RoleName.Length != 0)
      {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      if (FamilyID != 0)
      {
        output.WriteRawTag(24);
        output.WriteInt32(FamilyID);
      }
      if (RetCode != 0)
      {
        output.WriteRawTag(32);
        output.WriteInt32(RetCode);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (EntityUUID != 0L)
      {
        // The tag takes one byte because every tag here is below 128. For example, FamilyID 300
        // needs a two-byte varint and adds 3, while any negative int32 needs ten bytes and adds
        // 11.
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (RoleName.Length != 0)
      {
        size += 1 + CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (FamilyID != 0)
      {
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      if (RetCode != 0)
      {
        size += 1 + CodedOutputStream.ComputeInt32Size(RetCode);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // Fields are reset before reading so a reused instance does not keep old values for fields
      // the stream omits.
      entityUUID_ = 0L;
      roleName_ = "";
      familyID_ = 0;
      retCode_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;
          case 8:
            {
              EntityUUID = input.ReadInt64();
              break;
            }
          case 18:
            {
              RoleName = input.ReadString();
              break;
            }
          case 24:
            {
              FamilyID = input.ReadInt32();
              break;
            }
          case 32:
            {
              RetCode = input.ReadInt32();
              break;
            }
        }
      }
    }

    private long entityUUID_;

    public long EntityUUID
    {
      get { return entityUUID_; }
      set
      {
        entityUUID_ = value;
      }
    }

    private string roleName_ = "";

    public string RoleName
    {
      get { return roleName_; }
      set
      {
        roleName_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int familyID_;

    public int FamilyID
    {
      get { return familyID_; }
      set
      {
        familyID_ = value;
      }
    }

    private int retCode_;

    public int RetCode
    {
      get { return retCode_; }
      set
      {
        retCode_ = value;
      }
    }

  }
}
