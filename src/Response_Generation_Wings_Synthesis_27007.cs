/*
 * Encodes and decodes, in the protobuf wire format, a response with an entity id, an operation
 * state, a list of removed item ids, an optional nested Struct_ItemInNpc_Status and an error code.
 * Fields equal to zero, empty or null are left out of the output. MergeFrom sets every field back
 * to those defaults before reading, so fields absent from the input decode as zero. WriteTo emits
 * fields in field-number order, and CalculateSize repeats each of its conditions so a precomputed
 * size matches what is written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class Response_Generation_Wings_Synthesis_27007 :  IMessage {
    private static readonly MessageParser<Response_Generation_Wings_Synthesis_27007> _parser = new MessageParser<Response_Generation_Wings_Synthesis_27007>(() => (Response_Generation_Wings_Synthesis_27007) MessagePool.Instance.Fetch(typeof(Response_Generation_Wings_Synthesis_27007)));
    public static MessageParser<Response_Generation_Wings_Synthesis_27007> Parser { get { return _parser; } }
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
    /// Tag 26 is field 3 with the length-delimited wire type, so removed ids are written packed.
    /// Tag 24, the unpacked form, is also accepted when reading.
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
        // Each scalar costs one tag byte plus its varint. EntityUUID 300 takes 1 + 2 = 3 bytes,
        // while a negative OperationState or Error takes 1 + 10, since negative int32 values are
        // encoded as 64-bit varints.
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
      if (addedItem_ != null) {
        // The earlier nested item goes back to the pool, and the field is then nulled. Without the
        // null, case 34 would merge new data into the old item rather than start a fresh one.
        MessagePool.Instance.Recycle(addedItem_);
      }
      addedItem_ = null;
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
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
          // If field 4 appears more than once in one input, later occurrences merge into the item
          // created by the first one, since the field is nulled only before the loop.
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
