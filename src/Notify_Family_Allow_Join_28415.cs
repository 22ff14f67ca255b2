/*
 * Encodes a notice about a join request: the entity id as field 1, the role name as field 2 and
 * the family id as field 3. CalculateSize adds one tag byte plus the value size for each field
 * that WriteTo writes. MergeFrom resets the three fields, then fills those whose tags it meets.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Notify_Family_Allow_Join_28415 : IMessage
  {
    private static readonly MessageParser<Notify_Family_Allow_Join_28415> _parser = new MessageParser<Notify_Family_Allow_Join_28415>(() => (Notify_Family_Allow_Join_28415)MessagePool.Instance.Fetch(typeof (Notify_Family_Allow_Join_28415)));
    public static MessageParser<Notify_Family_Allow_Join_28415> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      // An empty role name counts as unset and is not written, so the reader sees an empty string.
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
    }

    public int CalculateSize()
    {
      var size = 0;
      if (EntityUUID != 0L)
      {
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (RoleName.Length != 0)
      {
        size += 1 + CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (FamilyID != 0)
      {
        // FamilyID 1000 needs a two-byte varint, so this adds 3 bytes.
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      entityUUID_ = 0L;
      roleName_ = "";
      familyID_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            // SkipLastField uses the wire type from the tag just read to step over a field this
            // class does not handle.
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
        // Assigning null throws instead of storing it, which keeps the Length checks in WriteTo
        // and CalculateSize valid.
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

  }
}
