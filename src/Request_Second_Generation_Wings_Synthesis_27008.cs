/*
 * Encodes and decodes a request whose only content is a list of 64-bit item ids, packed as
 * protobuf field 1. An empty list writes nothing and sizes to 0. MergeFrom clears the list before
 * reading, because AddEntriesFrom appends, so ids from an earlier decode of the same instance
 * would otherwise remain.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Request_Second_Generation_Wings_Synthesis_27008 :  IMessage {
    private static readonly MessageParser<Request_Second_Generation_Wings_Synthesis_27008> _parser = new MessageParser<Request_Second_Generation_Wings_Synthesis_27008>(() => (Request_Second_Generation_Wings_Synthesis_27008) MessagePool.Instance.Fetch(typeof(Request_Second_Generation_Wings_Synthesis_27008)));
    public static MessageParser<Request_Second_Generation_Wings_Synthesis_27008> Parser { get { return _parser; } }
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type. Ids 1 and 300 encode as tag, length
    /// 3, then 1 + 2 bytes, so 5 bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_allItemUUID_codec
        = pb::FieldCodec.ForInt64(10);
    private global::Google.Protobuf.Collections.RepeatedField<long> allItemUUID_ = new global::Google.Protobuf.Collections.RepeatedField<long>();
    
    public global::Google.Protobuf.Collections.RepeatedField<long> AllItemUUID {
      get { return allItemUUID_; }
      set {
        allItemUUID_ = value;
      }
    }
    
    public void WriteTo(pb::CodedOutputStream output) {
      allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
    }
    
    public int CalculateSize() {
      int size = 0;
      size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);
      return size;
    }
    
    public void MergeFrom(pb::CodedInputStream input) {
      allItemUUID_.Clear();
      uint tag;
      // ReadTag returns 0 at the end of input, ending the loop. Tags other than 8 and 10 are
      // skipped, so extra fields are ignored.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10:
        case 8: {
          allItemUUID_.AddEntriesFrom(input, _repeated_allItemUUID_codec);
          break;
        }
      }
      }
    }
  }
}
