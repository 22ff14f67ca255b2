/*
 * Encodes and decodes, in the protobuf wire format, a response with an entity id, an operation
 * state, removed item ids, an optional nested Struct_ItemInNpc_Status and an error code. WriteTo
 * skips zero, empty and null fields, and CalculateSize applies the same tests so its total matches
 * the written bytes. MergeFrom clears every field, and returns any previous nested item to
 * MessagePool, before its tag loop. Fields missing from the input therefore end up at their
 * defaults rather than keeping earlier values.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Response_Second_Generation_Wings_Synthesis_27009 :  IMessage {
    private static readonly MessageParser<Response_Second_Generation_Wings_Synthesis_27009> _parser = new MessageParser<Response_Second_Generation_Wings_Synthesis_27009>(() => (Response_Second_Generation_Wings_Synthesis_27009) MessagePool.Instance.Fetch(typeof(Response_Second_Generation_Wings_Synthesis_27009)));
    public static MessageParser<Response_Second_Generation_Wings_Synthesis_27009> Parser { get { return _parser; } }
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
    /// Tag 26 means field 3 is written packed: a single tag and length followed by the varints. Ids
    /// 1 and 300 take 1 + 1 + 3 = 5 bytes.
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
    }
    
    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        // Scalars cost a tag byte plus their varint, so EntityUUID 300 counts 3 bytes. A negative
        // int32 such as Error -1 counts 1 + 10 bytes, as negatives are encoded as 64-bit varints.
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
      return size;
    }
    
    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      operationState_ = 0;
      deletedItemUUID_.Clear();
      // The previous nested item is released to the pool and the field set to null. Case 34 then
      // allocates a fresh item instead of merging into the old one.
      if (addedItem_ != null) {
        MessagePool.Instance.Recycle(addedItem_);
      }
      addedItem_ = null;
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unlisted tags are skipped by wire type, so unknown fields are ignored and decoding
          // continues.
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
        // Tag 24 is field 3 in unpacked form, one varint per id, read into the same list as the
        // packed tag 26.
        case 24: {
          deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
          break;
        }
        case 34: {
          // Repeats of field 4 within one input merge into the item made on the first occurrence.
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
      }
      }
    }
  }
}
