/*
 * Serializes a family id (field 1, varint) and a family name (field 2, length-delimited) for a
 * broadcast. WriteTo and CalculateSize walk the fields in the same order, and MergeFrom decodes
 * them back. A zero id and an empty name are skipped on write and restored as defaults on read.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Brocast_Dismiss_Family_28409 : IMessage
  {
    private static readonly MessageParser<Brocast_Dismiss_Family_28409> _parser = new MessageParser<Brocast_Dismiss_Family_28409>(() => (Brocast_Dismiss_Family_28409)MessagePool.Instance.Fetch(typeof (Brocast_Dismiss_Family_28409)));
    public static MessageParser<Brocast_Dismiss_Family_28409> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (FamilyID != 0)
      {
        output.WriteRawTag(8);
        output.WriteInt32(FamilyID);
      }
      if (FamilyName.Length != 0)
      {
        output.WriteRawTag(18);
        output.WriteString(FamilyName);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (FamilyID != 0)
      {
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so a five-letter ASCII
      // name costs 1 tag + 1 length + 5 = 7 bytes.
      if (FamilyName.Length != 0)
      {
        size += 1 + CodedOutputStream.ComputeStringSize(FamilyName);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      familyID_ = 0;
      familyName_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          // Unknown tags are skipped, so a sender with extra fields still parses.
          default:
            input.SkipLastField();
            break;
          case 8:
            {
              FamilyID = input.ReadInt32();
              break;
            }
          case 18:
            {
              FamilyName = input.ReadString();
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

    private string familyName_ = "";

    public string FamilyName
    {
      get { return familyName_; }
      set
      {
        // Null is rejected here, because WriteTo and CalculateSize read FamilyName.Length and
        // depend on it never being null.
        familyName_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

  }
}
