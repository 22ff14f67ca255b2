/*
 * Encodes a request to set a family level, carrying an entity id (field 1) and the level (field 2)
 * as varints. WriteTo emits them in field order, CalculateSize returns the same byte count, and
 * MergeFrom resets both before decoding.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Request_Set_Family_Level_28413 : IMessage
  {
    private static readonly MessageParser<Request_Set_Family_Level_28413> _parser = new MessageParser<Request_Set_Family_Level_28413>(() => (Request_Set_Family_Level_28413)MessagePool.Instance.Fetch(typeof (Request_Set_Family_Level_28413)));
    public static MessageParser<Request_Set_Family_Level_28413> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
        // WriteInt64 writes the value as a plain varint, so negative ids take ten bytes.
        output.WriteInt64(EntityUUID);
      }
      if (FamilyLevel != 0)
      {
        output.WriteRawTag(16);
        output.WriteInt32(FamilyLevel);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (EntityUUID != 0L)
      {
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (FamilyLevel != 0)
      {
        // Level 130 is above 127 and needs two varint bytes, so this adds 3.
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyLevel);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      entityUUID_ = 0L;
      familyLevel_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            // Fields with unknown tags are skipped, so extra fields pass without error.
            input.SkipLastField();
            break;
          case 8:
            {
              EntityUUID = input.ReadInt64();
              break;
            }
          case 16:
            {
              // The level is read as an int32, and a later tag 16 replaces an earlier one.
              FamilyLevel = input.ReadInt32();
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

    private int familyLevel_;

    public int FamilyLevel
    {
      get { return familyLevel_; }
      set
      {
        familyLevel_ = value;
      }
    }

  }
}
