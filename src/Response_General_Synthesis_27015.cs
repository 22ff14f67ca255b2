/*
 * Carries the result of a synthesis: EntityUUID (field 1), OperationState (field 2), a list of
 * deleted item ids (field 3), an optional nested AddedItem (field 4), Error (field 5) and Method
 * (field 6). WriteTo and CalculateSize visit the fields in the same order under the same presence
 * tests, so the reported size equals the bytes written. MergeFrom clears every field first, hands
 * any previous AddedItem back to MessagePool, then rebuilds the fields from the tags it finds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf.Collections;
using Vector3 = UnityEngine.Vector3;
namespace ETHotfix
{
	public partial class Response_General_Synthesis_27015: pb::IMessage
	{
		private long entityUUID_;
		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}

		private int operationState_;
		public int OperationState
		{
			get { return operationState_; }
			set
			{
				operationState_ = value;
			}
		}

	  	/// <summary>
	  	/// The list is never sent field by field; the codec below writes all entries together, and
	  	/// an empty list adds nothing to output or size.
	  	/// </summary>
	  	private pbc::RepeatedField<long> deletedItemUUID_ = new pbc::RepeatedField<long>();
		public pbc::RepeatedField<long> DeletedItemUUID
		{
			get { return deletedItemUUID_; }
			set
			{
				deletedItemUUID_ = value;
			}
		}
		
		/// <summary>
		/// Null means absent: WriteTo and CalculateSize both leave out field 4 when this is null.
		/// </summary>
		private Struct_ItemInNpc_Status addedItem_;
		public Struct_ItemInNpc_Status AddedItem
		{
			get { return addedItem_; }
			set
			{
				addedItem_ = value;
			}
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		private string method_ = "";
		public string Method
		{
			get { return method_; }
			set
			{
				method_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public static pb::MessageParser<Response_General_Synthesis_27015> Parser
		{ 
			get { return _parser; } 
		}

		private static readonly pb::MessageParser<Response_General_Synthesis_27015> _parser = 
				new pb::MessageParser<Response_General_Synthesis_27015>(() => MessagePool.Instance.Fetch(typeof(Response_General_Synthesis_27015)) as Response_General_Synthesis_27015);
		
		/// <summary>
		/// Tag 26 is field 3 with wire type 2, so the entries are written packed: one tag, one
		/// length, then the varints back to back.
		/// </summary>
		static readonly pb::FieldCodec<long> _repeated_deletedItemUUID_codec
		    = pb::FieldCodec.ForInt64(26);

		public Response_General_Synthesis_27015(){
			OnConstructor();
		}

		partial void OnConstructor();

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (EntityUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (OperationState != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(OperationState);
			}
			// For DeletedItemUUID [1, 300] this writes tag 26, a length byte of 3, then 1 (one
			// byte) and 300 (two bytes), 6 bytes in all.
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
				output.WriteRawTag(50);
				output.WriteString(Method);
			}
			OnWriteTo(output);
		}
		
		partial void OnWriteTo(pb::CodedOutputStream output);
		
		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (OperationState != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(OperationState);
			}
			// The repeated field's own size count includes the tag and length prefix, so no
			// separate 1 is added as for the single fields.
			size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
			if (addedItem_ != null) {
				// ComputeMessageSize adds the nested message's length prefix to its body size; the
				// extra 1 is tag 34.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(AddedItem);
			}
			if (Error != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Method.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Method);
			}

			OnCalculateSize(ref size);
			return size;
		}
		
		partial void OnCalculateSize(ref int size);

		public void MergeFrom(pb::CodedInputStream input)
		{
			EntityUUID = 0L;
			OperationState = 0;
			deletedItemUUID_.Clear();
			// The old nested item goes back to the pool before the reference is dropped, so each
			// parse starts without an AddedItem.
			if (addedItem_ != null) MessagePool.Instance.Recycle(addedItem_);
			addedItem_ = null;
			Error = 0;
			Method = "";

			OnBeginMergeFrom(input);

			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default: {
						input.SkipLastField();
						break;
					}
					case 8: {
						EntityUUID = input.ReadInt64();
						break;
					}
					case 16: {
						OperationState = input.ReadInt32();
						break;
					}
					// Field 3 arrives as 26 when packed and as 24, (3 << 3) | 0, when each value
					// is sent on its own; AddEntriesFrom accepts both and appends.
					case 26:
					case 24:{
						deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
						break;
					}
					case 34: {
						// The nested item is created with new, not fetched from the pool; if tag
						// 34 appears again, the existing object is reused and read into.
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
		
		partial void OnBeginMergeFrom(pb::CodedInputStream input);
	}
	
}
