/*
 * Encodes a quit-family broadcast with an entity id (field 1, varint), a family id (field 2,
 * varint) and a family name (field 3, length-delimited). WriteTo emits the fields in number order
 * and skips defaults, and CalculateSize predicts that byte count. MergeFrom resets all three
 * fields before decoding, so a message read from an empty stream holds 0, 0 and an empty name.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Brocast_Player_Quit_Family_28408 : IMessage
  {
    private static readonly MessageParser<Brocast_Player_Quit_Family_28408> _parser = new MessageParser<Brocast_Player_Quit_Family_28408>(() => (Brocast_Player_Quit_Family_28408)MessagePool.Instance.Fetch(typeof (Brocast_Player_Quit_Family_28408)));
    public static MessageParser<Brocast_Player_Quit_Family_28408> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (FamilyID != 0)
      {
        output.WriteRawTag(16);
        output.WriteInt32(FamilyID);
      }
      if (FamilyName.Length != 0)
      {
        // Tag 26 is field 3 with wire type 2, so WriteString puts a length prefix before the UTF-8
        // bytes.
        output.WriteRawTag(26);
        output.WriteString(FamilyName);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (EntityUUID != 0L)
      {
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (FamilyID != 0)
      {
        size += 1 + CodedOutputStream.ComputeInt32Size(FamilyID);
      }
      if (FamilyName.Length != 0)
      {
        // A name whose UTF-8 form is longer than 127 bytes needs a two-byte length prefix. For
        // example, 200 bytes costs 1 + 2 + 200 = 203.
        size += 1 + CodedOutputStream.ComputeStringSize(FamilyName);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      entityUUID_ = 0L;
      familyID_ = 0;
      familyName_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          // A field with any other tag is skipped rather than failing the parse.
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
          case 26:
            {
              FamilyName = input.ReadString();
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

    private string familyName_ = "";

    public string FamilyName
    {
      get { return familyName_; }
      set
      {
        familyName_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

  }
}
