/*
 * Carries an entity id (field 1) and a family level (field 2), both as varints, for a level
 * broadcast. WriteTo, CalculateSize and MergeFrom share the tag numbers 8 and 16, so changing a
 * tag means changing it in all three.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Brocast_Set_Family_Level_28414 : IMessage
  {
    private static readonly MessageParser<Brocast_Set_Family_Level_28414> _parser = new MessageParser<Brocast_Set_Family_Level_28414>(() => (Brocast_Set_Family_Level_28414)MessagePool.Instance.Fetch(typeof (Brocast_Set_Family_Level_28414)));
    public static MessageParser<Brocast_Set_Family_Level_28414> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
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
        // Level 5 sizes as 1 tag byte + 1 varint byte = 2. Level 0 adds nothing because it is not
        // written.
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyLevel);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // Clearing first matters because MergeFrom only assigns fields whose tags appear, so an
      // omitted level would otherwise keep its old value.
      entityUUID_ = 0L;
      familyLevel_ = 0;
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
          case 16:
            {
              // If tag 16 appears twice, the later value wins.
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
