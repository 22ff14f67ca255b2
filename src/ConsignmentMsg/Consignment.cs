/*
 * Three protobuf messages that implement Google.Protobuf.IMessage by hand. WriteTo, CalculateSize
 * and MergeFrom read and write the wire format directly, and each static Parser gets its instances
 * from MessagePool.Instance.Fetch instead of new. Scalar fields are written only when non-zero, as
 * in proto3, so a reader treats a missing field as 0. MergeFrom first resets every field and then
 * reads tags until the input ends, skipping any tag it does not know. CalculateSize has to match
 * WriteTo byte for byte, because the length prefix written for a nested message comes from it.
 */
namespace ETHotfix.ConsignmentMsg {

	/// <summary>
	/// 34009
	/// </summary>
	public class Response_Purchase_Items_On_Consignment_34009: Google.Protobuf.IMessage
	{
		private long itemUUID_;
		private int error_;

		public static Google.Protobuf.MessageParser<Response_Purchase_Items_On_Consignment_34009> Parser { get { return _parser; } }
		/// <summary>
		/// Instances come from MessagePool, so their fields may hold earlier values until MergeFrom
		/// resets them.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Response_Purchase_Items_On_Consignment_34009> _parser = new Google.Protobuf.MessageParser<Response_Purchase_Items_On_Consignment_34009>(() => (Response_Purchase_Items_On_Consignment_34009)MessagePool.Instance.Fetch(typeof(Response_Purchase_Items_On_Consignment_34009)));

		public long ItemUUID
		{
			get { return itemUUID_; }
			set {
				itemUUID_ = value;
			}
		}

		public int Error
		{
			get { return error_; }
			set {
				error_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Tag 8 is field 1 with varint wire type ((1 << 3) | 0); an ItemUUID of 0 is not
			// written and reads back as 0.
			if (ItemUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(ItemUUID);
			}
			if (Error != 0) {
				// Tag 40 is field 5 with varint wire type ((5 << 3) | 0).
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize()
		{
			var __ret=0;
			if (ItemUUID != 0L) {
				// One tag byte plus the varint length. For example, ItemUUID 300 needs a 2-byte
				// varint, giving 1 + 2 = 3; with Error 0 the total is 3.
				__ret+= 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUUID);
			}
			if (Error != 0) {
				__ret+= 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			return __ret;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Resetting before reading keeps earlier values in a reused instance from surviving
			// when the input leaves a field out.
			itemUUID_ = 0L;
			error_ = 0;
			uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag) {
					default:
						// An unknown tag is skipped and its field dropped, so input that carries
						// other fields still parses.
						input.SkipLastField();
						break;
					case 8: {
						ItemUUID = input.ReadInt64();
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

	/// <summary>
	/// 34100
	/// </summary>
	public class Notify_Consignment_Items_Enter_34100: Google.Protobuf.IMessage
	{
		/// <summary>
		/// Tag 10 is field 1 with length-delimited wire type ((1 &lt;&lt; 3) | 2); each element is
		/// a nested Struct_Item_Status read through its own Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Struct_Item_Status> _repeated_allEnteredItems_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, Struct_Item_Status.Parser);
		private Google.Protobuf.Collections.RepeatedField<Struct_Item_Status> allEnteredItems_ = new Google.Protobuf.Collections.RepeatedField<Struct_Item_Status>();

		public static Google.Protobuf.MessageParser<Notify_Consignment_Items_Enter_34100> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Notify_Consignment_Items_Enter_34100> _parser = new Google.Protobuf.MessageParser<Notify_Consignment_Items_Enter_34100>(() => (Notify_Consignment_Items_Enter_34100)MessagePool.Instance.Fetch(typeof(Notify_Consignment_Items_Enter_34100)));

		public Google.Protobuf.Collections.RepeatedField<Struct_Item_Status> AllEnteredItems { get { return allEnteredItems_; } set
			{
				allEnteredItems_ = value;
			} }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Writes one tag-prefixed, length-prefixed entry per element; an empty list writes
			// nothing.
			allEnteredItems_.WriteTo(output, _repeated_allEnteredItems_codec);
		}

		public int CalculateSize()
		{
			var __ret=0;
			__ret+= allEnteredItems_.CalculateSize(_repeated_allEnteredItems_codec);
			return __ret;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Old entries are returned to MessagePool before Clear, so a reused message starts
			// empty and its previous items can be fetched again.
			for (int i = 0; i < allEnteredItems_.Count; i++) {
				MessagePool.Instance.Recycle(allEnteredItems_[i]);
			}
			allEnteredItems_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// AddEntriesFrom appends, so several tag-10 fields in one input all end up
						// in the list.
						allEnteredItems_.AddEntriesFrom(input, _repeated_allEnteredItems_codec);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 34101
	/// </summary>
	public class Notify_Consignment_Items_Leave_34101: Google.Protobuf.IMessage
	{
		private long leavedItemUUID_;

		public static Google.Protobuf.MessageParser<Notify_Consignment_Items_Leave_34101> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Notify_Consignment_Items_Leave_34101> _parser = new Google.Protobuf.MessageParser<Notify_Consignment_Items_Leave_34101>(() => (Notify_Consignment_Items_Leave_34101)MessagePool.Instance.Fetch(typeof(Notify_Consignment_Items_Leave_34101)));

		public long LeavedItemUUID
		{
			get { return leavedItemUUID_; }
			set {
				leavedItemUUID_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Same field-1 varint encoding as ItemUUID above; 0 is left out.
			if (LeavedItemUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(LeavedItemUUID);
			}
		}

		public int CalculateSize()
		{
			var __ret=0;
			if (LeavedItemUUID != 0L) {
				__ret+= 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LeavedItemUUID);
			}
			return __ret;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			leavedItemUUID_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						LeavedItemUUID = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
