/*
 * Serializes a join request that holds only a family id, as field 1 (tag 8, varint). WriteTo and
 * CalculateSize both skip the id when it is 0, and MergeFrom reads it back.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Request_Join_Family_28405 : IMessage
  {
    private static readonly MessageParser<Request_Join_Family_28405> _parser = new MessageParser<Request_Join_Family_28405>(() => (Request_Join_Family_28405)MessagePool.Instance.Fetch(typeof (Request_Join_Family_28405)));
    public static MessageParser<Request_Join_Family_28405> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (FamilyID != 0)
      {
        output.WriteRawTag(8);
        output.WriteInt32(FamilyID);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (FamilyID != 0)
      {
        // For example, FamilyID 20000 takes three varint bytes, giving a size of 4.
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      familyID_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            // Any tag other than 8 is stepped over, so the id is taken only from field 1.
            input.SkipLastField();
            break;
          case 8:
            {
              FamilyID = input.ReadInt32();
              break;
            }
        }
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
