/*
 * Serializes and parses, in the protobuf wire format, a response with an entity id, an operation
 * state, a packed list of removed item ids, an optional nested Struct_ItemInNpc_Status, an error
 * code and a string. Only non-default values reach the output. CalculateSize counts exactly the
 * same fields under the same conditions as WriteTo, which keeps a size computed first equal to the
 * bytes written. MergeFrom returns all six fields to defaults, handing any old nested item back to
 * MessagePool, before reading tags until the input ends.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Response_Third_Wing_Synthesis_27013 :  IMessage {
    private static readonly MessageParser<Response_Third_Wing_Synthesis_27013> _parser = new MessageParser<Response_Third_Wing_Synthesis_27013>(() => (Response_Third_Wing_Synthesis_27013) MessagePool.Instance.Fetch(typeof(Response_Third_Wing_Synthesis_27013)));
    public static MessageParser<Response_Third_Wing_Synthesis_27013> Parser { get { return _parser; } }
    private long entityUUID_;
    
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }
    
    private int operationState_;
    
    public int OperationState {
      get { return operationState_; }
      set {
        operationState_ = value;
      }
    }
    
    /// <summary>
    /// Tag 26 is field 3 with the length-delimited wire type, so ids are packed. Reading also
    /// accepts tag 24, the unpacked form.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_deletedItemUUID_codec
        = pb::FieldCodec.ForInt64(26);
    private global::Google.Protobuf.Collections.RepeatedField<long> deletedItemUUID_ = new global::Google.Protobuf.Collections.RepeatedField<long>();
    
    public global::Google.Protobuf.Collections.RepeatedField<long> DeletedItemUUID {
      get { return deletedItemUUID_; }
      set {
        deletedItemUUID_ = value;
      }
    }
    
    private Struct_ItemInNpc_Status addedItem_;
    
    public Struct_ItemInNpc_Status AddedItem {
      get { return addedItem_; }
      set {
        addedItem_ = value;
      }
    }
    
    private int error_;
    
    public int Error {
      get { return error_; }
      set {
        error_ = value;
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
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (OperationState != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(OperationState);
      }
      deletedItemUUID_.WriteTo(output, _repeated_deletedItemUUID_codec);
      if (addedItem_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(AddedItem);
      }
      if (Error != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Error);
      }
      // Tag 50 is field 6, length-delimited. "abc" costs 1 tag byte, 1 length byte and 3 content
      // bytes, 5 in all, matching CalculateSize.
      if (Method.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Method);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      // A tag byte plus the varint: EntityUUID 300 adds 1 + 2 = 3, and a negative OperationState
      // adds 1 + 10.
      if (EntityUUID != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (OperationState != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(OperationState);
      }
      size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
      if (addedItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddedItem);
      }
      if (Error != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Method.Length != 0) {
        size += 1 + CodedOutputStream.ComputeStringSize(Method);
      }
      return size;
    }
    
    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      operationState_ = 0;
      deletedItemUUID_.Clear();
      // The earlier nested item goes back to MessagePool before the field is nulled. Otherwise
      // case 34 would merge fresh data into the old item.
      if (addedItem_ != null) {
        MessagePool.Instance.Recycle(addedItem_);
      }
      addedItem_ = null;
      error_ = 0;
      method_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not listed below are skipped by their wire type, so unknown fields are passed
          // over.
          input.SkipLastField();
          break;
        case 8:
          {
            EntityUUID = input.ReadInt64();
            break;
          }
        case 16:
          {
            OperationState = input.ReadInt32();
            break;
          }
        case 26:
        case 24: {
          deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
          break;
        }
        case 34: {
          // Later occurrences of field 4 in the same input merge into the item made by the first
          // one.
          if (addedItem_ == null) {
            addedItem_ = new Struct_ItemInNpc_Status();
          }
          input.ReadMessage(addedItem_);
          break;
        }
        case 40: {
          Error = input.ReadInt32();
          break;
        }
        case 50: {
          // The setter rejects null, so Method is always non-null for WriteTo and CalculateSize.
          Method = input.ReadString();
          break;
        }
      }
      }
    }
  }
}
