/*
 * Encodes a family-info request keyed by a 64-bit entity id in field 1. MergeFrom clears the id,
 * then reads varint tag 8 until ReadTag returns 0 at the end of the input.
 */
using Google.Protobuf;

namespace ETHotfix
{
  public class Request_Player_Family_Info_28417 : IMessage
  {
    private static readonly MessageParser<Request_Player_Family_Info_28417> _parser = new MessageParser<Request_Player_Family_Info_28417>(() => (Request_Player_Family_Info_28417)MessagePool.Instance.Fetch(typeof (Request_Player_Family_Info_28417)));
    public static MessageParser<Request_Player_Family_Info_28417> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      // Zero is the default and is not sent, so a receiver cannot tell an id of 0 from a missing
      // one.
      if (EntityUUID != 0L)
      {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
    }

    public int CalculateSize()
    {
      var size = 0;
      if (EntityUUID != 0L)
      {
        // ComputeInt64Size uses all 64 bits, so an id of 2^35 needs six varint bytes and this adds
        // 7.
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      entityUUID_ = 0L;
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

  }
}
