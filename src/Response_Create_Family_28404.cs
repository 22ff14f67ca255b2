/*
 * Holds the reply to a create-family request: one int32 return code as field 1 (tag 8). A code of
 * 0 is not written, which leaves the encoded message empty, and MergeFrom reads an empty input
 * back as 0.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Response_Create_Family_28404 : IMessage
  {
    private static readonly MessageParser<Response_Create_Family_28404> _parser = new MessageParser<Response_Create_Family_28404>(() => (Response_Create_Family_28404)MessagePool.Instance.Fetch(typeof (Response_Create_Family_28404)));
    public static MessageParser<Response_Create_Family_28404> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (RetCode != 0)
      {
        output.WriteRawTag(8);
        output.WriteInt32(RetCode);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (RetCode != 0)
      {
        // A negative RetCode is encoded in ten varint bytes, so this term becomes 11.
        size += 1 + CodedOutputStream.ComputeInt32Size(RetCode);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // Resetting first means a missing tag yields 0.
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
              RetCode = input.ReadInt32();
              break;
            }
        }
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
