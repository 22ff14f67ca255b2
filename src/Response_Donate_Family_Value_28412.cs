/*
 * Carries the result of a donation request as a single int32 return code in field 1. WriteTo,
 * CalculateSize and MergeFrom all key on tag 8 and skip the field when it is 0.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Response_Donate_Family_Value_28412 : IMessage
  {
    private static readonly MessageParser<Response_Donate_Family_Value_28412> _parser = new MessageParser<Response_Donate_Family_Value_28412>(() => (Response_Donate_Family_Value_28412)MessagePool.Instance.Fetch(typeof (Response_Donate_Family_Value_28412)));
    public static MessageParser<Response_Donate_Family_Value_28412> Parser { get { return _parser; } }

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
        // RetCode 1 gives 1 + 1 = 2 bytes, the same total that WriteTo produces.
        size += 1 + CodedOutputStream.ComputeInt32Size(RetCode);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // Clearing here means parsing replaces any earlier code instead of keeping it when tag 8 is
      // absent.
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
