/*
 * Encodes and decodes, in the protobuf wire format, a request with a packed list of 64-bit item
 * ids as field 1 and a string as field 2. Empty values are left out of the output. CalculateSize
 * mirrors WriteTo field by field, so a length computed from it agrees with what is written.
 * MergeFrom resets both fields before reading.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Request_Third_Wing_Synthesis_27012 :  IMessage {
    private static readonly MessageParser<Request_Third_Wing_Synthesis_27012> _parser = new MessageParser<Request_Third_Wing_Synthesis_27012>(() => (Request_Third_Wing_Synthesis_27012) MessagePool.Instance.Fetch(typeof(Request_Third_Wing_Synthesis_27012)));
    public static MessageParser<Request_Third_Wing_Synthesis_27012> Parser { get { return _parser; } }
    /// <summary>
    /// Tag 10 marks field 1 as packed: one tag and length, then a varint per id, so ids 1 and 300
    /// take 5 bytes.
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
    
    private string method_ = "";
    
    public string Method {
      get { return method_; }
      set {
        // Assigning null throws ArgumentNullException through CheckNotNull. This lets WriteTo and
        // CalculateSize read Length without a null check.
        method_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    public void WriteTo(pb::CodedOutputStream output) {
      allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
      if (Method.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Method);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);
      if (Method.Length != 0) {
        size += 1 + CodedOutputStream.ComputeStringSize(Method);
      }
      return size;
    }
    
    public void MergeFrom(pb::CodedInputStream input) {
      allItemUUID_.Clear();
      // The field is reset directly, so a string from an earlier decode does not survive when
      // field 2 is absent from the input.
      method_ = "";
      uint tag;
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
        case 18: {
          Method = input.ReadString();
          break;
        }
      }
      }
    }
  }
}
