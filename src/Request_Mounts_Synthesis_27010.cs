/*
 * Serializes and parses, in the protobuf wire format, a request made of a list of 64-bit item ids
 * and an optional string. WriteTo and CalculateSize apply identical conditions, so a size computed
 * first matches the bytes later written. MergeFrom resets the list and string before its loop, so
 * decoding replaces earlier contents instead of adding to them.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Request_Mounts_Synthesis_27010 :  IMessage {
    private static readonly MessageParser<Request_Mounts_Synthesis_27010> _parser = new MessageParser<Request_Mounts_Synthesis_27010>(() => (Request_Mounts_Synthesis_27010) MessagePool.Instance.Fetch(typeof(Request_Mounts_Synthesis_27010)));
    public static MessageParser<Request_Mounts_Synthesis_27010> Parser { get { return _parser; } }
    /// <summary>
    /// The codec's tag 10 makes the ids packed on output: a single tag, a byte length, then the
    /// varints, and nothing at all for an empty list.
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
      // An empty string is not written, matching CalculateSize. For "abc" the field costs tag 18,
      // one length byte and 3 bytes, 5 in all.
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
        // Tag 8 is the unpacked form of field 1 and is read into the same list.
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
