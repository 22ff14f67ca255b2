/*
 * Serializes and parses, in the protobuf wire format, a response carrying an entity id, an
 * operation state, a packed list of removed item ids, an optional nested Struct_ItemInNpc_Status,
 * an error code and a string. Zero, empty and null values are omitted on output. MergeFrom
 * restores all six fields to those defaults before decoding, so absent fields read back as
 * defaults. CalculateSize must keep the same conditions as WriteTo for every field, or a length
 * prefix computed from it would disagree with the written bytes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Response_Mounts_Synthesis_27011 :  IMessage {
    private static readonly MessageParser<Response_Mounts_Synthesis_27011> _parser = new MessageParser<Response_Mounts_Synthesis_27011>(() => (Response_Mounts_Synthesis_27011) MessagePool.Instance.Fetch(typeof(Response_Mounts_Synthesis_27011)));
    public static MessageParser<Response_Mounts_Synthesis_27011> Parser { get { return _parser; } }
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
    /// Tag 26 is field 3 length-delimited, giving the packed form. An empty list adds nothing to
    /// the output or the size.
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
      if (Method.Length != 0) {
        // Tag 50 is field 6 with the length-delimited wire type. It is written last, after Error,
        // keeping field-number order.
        output.WriteRawTag(50);
        output.WriteString(Method);
      }
    }
    
    public int CalculateSize() {
      int size = 0;
      // One tag byte plus the varint: an EntityUUID of 5 adds 2 bytes, and one of 300 adds 3.
      if (EntityUUID != 0L) {
        size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (OperationState != 0) {
        size += 1 + CodedOutputStream.ComputeInt32Size(OperationState);
      }
      size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
      if (addedItem_ != null) {
        // ComputeMessageSize counts the nested item's length prefix plus its own size, and the
        // extra 1 is tag 34.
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
      if (addedItem_ != null) {
        // The old nested item is handed back to MessagePool before the reference is cleared. With
        // the field null, the next field 4 read creates a new item instead of merging into the old
        // one.
        MessagePool.Instance.Recycle(addedItem_);
      }
      addedItem_ = null;
      error_ = 0;
      method_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below is skipped according to its wire type, so unknown fields do
          // not stop decoding.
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
          // A repeated field 4 in the same input merges into the item created on its first
          // occurrence.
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
          Method = input.ReadString();
          break;
        }
      }
      }
    }
  }
}
