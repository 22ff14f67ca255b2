/*
 * Encodes a quit request that holds a family id as field 1 (tag 8, varint). WriteTo writes nothing
 * for id 0, CalculateSize reports that case as size 0, and MergeFrom rebuilds the id from the
 * stream.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Request_Quit_Family_28407 : IMessage
  {
    private static readonly MessageParser<Request_Quit_Family_28407> _parser = new MessageParser<Request_Quit_Family_28407>(() => (Request_Quit_Family_28407)MessagePool.Instance.Fetch(typeof (Request_Quit_Family_28407)));
    public static MessageParser<Request_Quit_Family_28407> Parser { get { return _parser; } }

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
        // FamilyID 1 costs 2 bytes: one for tag 8 and one for the varint.
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // The reset stops an input without tag 8 from leaving an earlier id in place.
      familyID_ = 0;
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
