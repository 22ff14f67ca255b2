/*
 * Encodes and decodes a message holding an operation state, a list of removed item ids, one added
 * item and an error code. WriteTo and CalculateSize skip the same default values, so the computed
 * size matches the written bytes. MergeFrom first resets every field, because the parser gets its
 * instances from MessagePool, and one of them may still hold values from an earlier message.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
  /// <summary>
  ///挖矿
  /// </summary>
  public class Response_Item_Extract_Gems_27411 : Google.Protobuf.IMessage
  {


    private int operationState_;
    public int OperationState {
      get {
        return operationState_;
      }
      set {
        operationState_ = value;
      }
    }

    private RepeatedField<long> deletedItemUUID_ = new RepeatedField<long>();
    public RepeatedField<long> DeletedItemUUID {
      get {
        return deletedItemUUID_;
      }
      set {
        deletedItemUUID_ = value;
      }
    }
    /// <summary>
    /// Tag 26 is field 3 with the length-delimited wire type. The ids are therefore written packed:
    /// one tag, one byte length, then all values as varints.
    /// </summary>
    private static readonly FieldCodec<long> _repeated_deletedItemUUID_codec = FieldCodec.ForInt64(26);

    private Struct_ItemInNpc_Status addedItem_;
    public Struct_ItemInNpc_Status AddedItem {
      get {
        return addedItem_;
      }
      set {
        addedItem_ = value;
      }
    }

    private int error_;
    public int Error {
      get {
        return error_;
      }
      set {
        error_ = value;
      }
    }

    private static readonly Google.Protobuf.MessageParser<Response_Item_Extract_Gems_27411> _parser = new Google.Protobuf.MessageParser<Response_Item_Extract_Gems_27411>(() => (Response_Item_Extract_Gems_27411)MessagePool.Instance.Fetch(typeof(Response_Item_Extract_Gems_27411)));
    public static Google.Protobuf.MessageParser<Response_Item_Extract_Gems_27411> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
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
      if (OperationState != 0) {
        // The 1 is the one-byte tag 16 (field 2, varint). For example, an OperationState of 300
        // needs two varint bytes, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OperationState);
      }
      size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
      if (addedItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddedItem);
      }
      if (Error != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      operationState_ = 0;
      deletedItemUUID_.Clear();
      if (addedItem_ != null) {
        // The old added item is returned to the pool before the field is nulled. A reference kept
        // from a previous decode may then be handed out again.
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
          case 16: {
            OperationState = input.ReadInt32();
            break;
          }
          // Both the packed form (26) and single unpacked values (24) are accepted. AddEntriesFrom
          // reads either form and appends to the list.
          case 26:
          case 24: {
            deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
            break;
          }
          case 34: {
            // If tag 34 appears twice, the second body is merged into the same object instead of
            // replacing it.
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
