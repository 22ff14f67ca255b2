/*
 * Encodes and decodes, in the protobuf wire format, a request holding a list of 64-bit item ids
 * and an optional string. CalculateSize counts exactly what WriteTo emits, under the same
 * conditions. MergeFrom clears both fields before reading, so an instance built through Parser by
 * MessagePool.Instance.Fetch holds only what the input carried.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Request_General_Synthesis_27014 :  IMessage {
    private static readonly MessageParser<Request_General_Synthesis_27014> _parser = new MessageParser<Request_General_Synthesis_27014>(() => (Request_General_Synthesis_27014) MessagePool.Instance.Fetch(typeof(Request_General_Synthesis_27014)));
    public static MessageParser<Request_General_Synthesis_27014> Parser { get { return _parser; } }
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, so the ids are written packed: tag,
    /// length, then one varint per id. For example, ids 1 and 300 take 1 + 1 + 3 = 5 bytes.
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
      method_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10:
        // Tag 8 is the same field sent unpacked, one varint per id, so both encodings decode into
        // the list.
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
