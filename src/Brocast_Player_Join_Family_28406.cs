/*
 * Encodes an entity id (field 1) and a family id (field 2), both as varints, for a join broadcast.
 * CalculateSize must match the bytes WriteTo produces. MergeFrom clears both fields, then reads
 * tags until the stream ends.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Brocast_Player_Join_Family_28406 : IMessage
  {
    private static readonly MessageParser<Brocast_Player_Join_Family_28406> _parser = new MessageParser<Brocast_Player_Join_Family_28406>(() => (Brocast_Player_Join_Family_28406)MessagePool.Instance.Fetch(typeof (Brocast_Player_Join_Family_28406)));
    public static MessageParser<Brocast_Player_Join_Family_28406> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (FamilyID != 0)
      {
        // Tag 16 is field 2 with the varint wire type, computed as (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(FamilyID);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (EntityUUID != 0L)
      {
        // A varint stores 7 bits per byte. EntityUUID 1 costs 1 + 1 = 2 bytes, and any negative
        // value costs 1 + 10.
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (FamilyID != 0)
      {
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      entityUUID_ = 0L;
      familyID_ = 0;
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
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
          case 16:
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
