/*
 * Carries a list of family entries as repeated field 1, each entry a Struct_Family_Info_InList
 * message. One shared codec drives writing, sizing and reading. MergeFrom returns the old entries
 * to MessagePool before filling the list again.
 */
using Google.Protobuf.Collections;
using Google.Protobuf;

namespace ETHotfix
{
  public class Response_Family_List_28402 : IMessage
  {
    private static readonly MessageParser<Response_Family_List_28402> _parser = new MessageParser<Response_Family_List_28402>(() => (Response_Family_List_28402)MessagePool.Instance.Fetch(typeof (Response_Family_List_28402)));
    public static MessageParser<Response_Family_List_28402> Parser { get { return _parser; } }

    public void WriteTo(CodedOutputStream output)
    {
      // Each entry is written as tag 10, then a length, then the entry's bytes, and an empty list
      // writes nothing.
      familyInfo_.WriteTo(output, _repeated_familyInfo_codec);
    }

    public int CalculateSize()
    {
      var size = 0;
      // The codec sums, for each entry, one tag byte, the length prefix and the entry's own size.
      size += familyInfo_.CalculateSize(_repeated_familyInfo_codec);
      return size;
    }

    public void MergeFrom(CodedInputStream input)
    {
      // Old entries go back to the pool before Clear drops the references to them.
      for (int i = 0; i < familyInfo_.Count; i++)
        MessagePool.Instance.Recycle(familyInfo_[i]);
      familyInfo_.Clear();
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;
          case 10:
            {
              // Each tag 10 adds one entry parsed with Struct_Family_Info_InList.Parser, so the
              // entries keep the order in which they arrive.
              familyInfo_.AddEntriesFrom(input, _repeated_familyInfo_codec);
              break;
            }
        }
      }
    }

    private RepeatedField<Struct_Family_Info_InList> familyInfo_ = new RepeatedField<Struct_Family_Info_InList>();
    private static readonly FieldCodec<Struct_Family_Info_InList> _repeated_familyInfo_codec
        = FieldCodec.ForMessage(10, global::ETHotfix.Struct_Family_Info_InList.Parser);

    public RepeatedField<Struct_Family_Info_InList> FamilyInfo
    {
      get { return familyInfo_; }
      set
      {
        familyInfo_ = value;
      }
    }

  }
}
