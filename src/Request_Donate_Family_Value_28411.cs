/*
 * Encodes a donation request with one varint field, Gold, as field 1. A Gold of zero writes
 * nothing, and the message is then zero bytes long.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Request_Donate_Family_Value_28411 : IMessage
  {
    private static readonly MessageParser<Request_Donate_Family_Value_28411> _parser = new MessageParser<Request_Donate_Family_Value_28411>(() => (Request_Donate_Family_Value_28411)MessagePool.Instance.Fetch(typeof (Request_Donate_Family_Value_28411)));
    public static MessageParser<Request_Donate_Family_Value_28411> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      if (Gold != 0)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Gold);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (Gold != 0)
      {
        // Gold 100 fits in one varint byte and sizes as 2, while Gold 200 needs two bytes and
        // sizes as 3.
        size += 1 + CodedOutputStream.ComputeInt32Size(Gold);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // The reset makes an empty input leave Gold at 0 rather than at an earlier value.
      gold_ = 0;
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
              Gold = input.ReadInt32();
              break;
            }
        }
      }
    }

    private int gold_;

    public int Gold
    {
      get { return gold_; }
      set
      {
        gold_ = value;
      }
    }

  }
}
