/*
 * Protobuf wire messages that the socket code exchanges to make, install, remove and upgrade gems,
 * plus one request for extracting them. Each class creates its parsed instances through
 * MessagePool via its static Parser. WriteTo and CalculateSize must cover the same fields under
 * the same tags so that the computed size matches the bytes written. MergeFrom first resets every
 * field and then reads tags until the input ends, so a reused pooled instance keeps nothing from
 * its last use. The four response classes share one layout: OperationState, the removed item ids,
 * one added item and Error.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// 27403
	/// </summary>
	public class Response_Socket_Item_Fluorescent_Gems_Synthesis_27403 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Parsing through Parser takes an instance from MessagePool rather than allocating
			/// one, so that instance may still hold earlier data; MergeFrom clears it before
			/// reading.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Response_Socket_Item_Fluorescent_Gems_Synthesis_27403> _parser = new Google.Protobuf.MessageParser<Response_Socket_Item_Fluorescent_Gems_Synthesis_27403>(() => (Response_Socket_Item_Fluorescent_Gems_Synthesis_27403)MessagePool.Instance.Fetch(typeof(Response_Socket_Item_Fluorescent_Gems_Synthesis_27403)));
        public static Google.Protobuf.MessageParser<Response_Socket_Item_Fluorescent_Gems_Synthesis_27403> Parser { get { return _parser; } }

        /// <summary>
        /// Tag 26 is field 3 with wire type 2, so the ids are written packed: one tag, one length,
        /// then one varint per id.
        /// </summary>
        private static readonly pb::FieldCodec<long> _repeated_deletedItemUUID_codec = pb::FieldCodec.ForInt64(26);
		private pbc::RepeatedField<long> deletedItemUUID_ = new pbc::RepeatedField<long>();
		private int operationState_;
		public int OperationState {
			get { return operationState_; }
			set {
				operationState_ = value;
			}
		}

		public pbc::RepeatedField<long> DeletedItemUUID {
			get { return deletedItemUUID_; }
			set {
				deletedItemUUID_ = value;
			}
		}

		/// <summary>
		/// Null means the added item is absent: WriteTo and CalculateSize then skip field 4
		/// entirely.
		/// </summary>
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


		/// <summary>
		/// Fields are written in ascending field-number order (2, 3, 4, 5), whatever order they are
		/// declared in, and zero scalars are left out, so a reader sees an absent field as 0.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (OperationState != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(OperationState);
			}
			// An empty list writes nothing; for ids {1, 2} it writes tag 26, length 2 and then the
			// bytes 1 and 2, four bytes in all.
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

		/// <summary>
		/// Every scalar adds one byte because each tag used here fits in one varint byte; for
		/// example OperationState = 300 adds 1 + 2 = 3 bytes, and a negative int32 takes 10 value
		/// bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (OperationState != 0) {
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

		/// <summary>
		/// The reset makes this a replace rather than a merge: fields missing from the input come
		/// back as 0, an empty list or a null item.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			OperationState = default(int);
			deletedItemUUID_.Clear();
			// Only the Recycle call is guarded by the if; the null assignment runs every time, so
			// the old item goes back to the pool and case 34 starts from null.
			if (addedItem_ != null) MessagePool.Instance.Recycle(addedItem_);addedItem_ = null;
			Error = default(int);
            uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					// Unknown tags are skipped and not stored, so writing the message again drops
					// them.
					default:
						input.SkipLastField();
						break;
					case 16: {
						OperationState = input.ReadInt32();
						break;
					}
					// Tag 24 is field 3 as one unpacked varint and tag 26 is the packed form;
					// AddEntriesFrom accepts both and appends to the list.
					case 24:
					case 26: {
						deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
						break;
					}
					case 34: {
						// After the reset above, addedItem_ is null at this point, so the item is
						// created with new rather than taken from the pool.
						if (addedItem_ == null) {
							addedItem_ = new global::ETHotfix.Struct_ItemInNpc_Status();
						}
						input.ReadMessage(addedItem_);
						break;
					}
					// Tag 40 is field 5 as a varint.
					case 40: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 27404
	/// </summary>
	public class Request_Socket_Item_Install_Fluorescent_Gems_27404 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Each parsed request comes from MessagePool, as with the response classes, and relies
			/// on MergeFrom to clear it.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Request_Socket_Item_Install_Fluorescent_Gems_27404> _parser = new Google.Protobuf.MessageParser<Request_Socket_Item_Install_Fluorescent_Gems_27404>(() => (Request_Socket_Item_Install_Fluorescent_Gems_27404)MessagePool.Instance.Fetch(typeof(Request_Socket_Item_Install_Fluorescent_Gems_27404)));
        public static Google.Protobuf.MessageParser<Request_Socket_Item_Install_Fluorescent_Gems_27404> Parser { get { return _parser; } }

        private long targetItem_;
		public long TargetItem {
			get { return targetItem_; }
			set {
				targetItem_ = value;
			}
		}

		private long fluorescentGems_;
		public long FluorescentGems {
			get { return fluorescentGems_; }
			set {
				fluorescentGems_ = value;
			}
		}

		private long createGems_;
		public long CreateGems {
			get { return createGems_; }
			set {
				createGems_ = value;
			}
		}

		private long mayaGems_;
		public long MayaGems {
			get { return mayaGems_; }
			set {
				mayaGems_ = value;
			}
		}

		private int socketId_;
		public int SocketId {
			get { return socketId_; }
			set {
				socketId_ = value;
			}
		}


		/// <summary>
		/// Uses field numbers 1, 2, 4, 5 and 6 as varints (tags 8, 16, 32, 40, 48); no field 3 is
		/// written, and a tag 24 on input falls to the default branch and is skipped.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (TargetItem != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(TargetItem);
			}
			if (FluorescentGems != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(FluorescentGems);
			}
			if (CreateGems != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(CreateGems);
			}
			if (MayaGems != 0L) {
				output.WriteRawTag(40);
				output.WriteInt64(MayaGems);
			}
			if (SocketId != 0) {
				output.WriteRawTag(48);
				output.WriteInt32(SocketId);
			}
		}

		/// <summary>
		/// Each present field costs one tag byte plus its varint; for example TargetItem = 5 gives
		/// 2 bytes and a negative long gives 11.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (TargetItem != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetItem);
			}
			if (FluorescentGems != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(FluorescentGems);
			}
			if (CreateGems != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateGems);
			}
			if (MayaGems != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(MayaGems);
			}
			if (SocketId != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(SocketId);
			}
			return size;
		}

		/// <summary>
		/// All five fields go back to 0 first, so a value read earlier does not survive a parse
		/// that lacks it.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			TargetItem = default(long);
			FluorescentGems = default(long);
			CreateGems = default(long);
			MayaGems = default(long);
			SocketId = default(int);
            uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					// This covers tags of fields this class does not define; their bytes are
					// passed over.
					default:
						input.SkipLastField();
						break;
					case 8: {
						TargetItem = input.ReadInt64();
						break;
					}
					case 16: {
						FluorescentGems = input.ReadInt64();
						break;
					}
					case 32: {
						CreateGems = input.ReadInt64();
						break;
					}
					case 40: {
						MayaGems = input.ReadInt64();
						break;
					}
					case 48: {
						SocketId = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 27405
	/// </summary>
	public class Response_Socket_Item_Install_Fluorescent_Gems_27405 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Same tags and behaviour as the first response class: 16, 26 or 24, 34 and 40.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Response_Socket_Item_Install_Fluorescent_Gems_27405> _parser = new Google.Protobuf.MessageParser<Response_Socket_Item_Install_Fluorescent_Gems_27405>(() => (Response_Socket_Item_Install_Fluorescent_Gems_27405)MessagePool.Instance.Fetch(typeof(Response_Socket_Item_Install_Fluorescent_Gems_27405)));
        public static Google.Protobuf.MessageParser<Response_Socket_Item_Install_Fluorescent_Gems_27405> Parser { get { return _parser; } }

        private static readonly pb::FieldCodec<long> _repeated_deletedItemUUID_codec = pb::FieldCodec.ForInt64(26);
		private pbc::RepeatedField<long> deletedItemUUID_ = new pbc::RepeatedField<long>();
		private int operationState_;
		public int OperationState {
			get { return operationState_; }
			set {
				operationState_ = value;
			}
		}

		public pbc::RepeatedField<long> DeletedItemUUID {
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
			if (OperationState != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(OperationState);
			}
			// Skipped when the list is empty, so an empty list and an absent field look the same
			// to a reader.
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

		public void MergeFrom(pb::CodedInputStream input) {
			OperationState = default(int);
			deletedItemUUID_.Clear();
			// The previous added item goes back to the pool before parsing; a caller still holding
			// that object shares it with the pool afterwards.
			if (addedItem_ != null) MessagePool.Instance.Recycle(addedItem_);addedItem_ = null;
			Error = default(int);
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
					// Accepts both the unpacked (24) and packed (26) encodings of field 3.
					case 24:
					case 26: {
						deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
						break;
					}
					case 34: {
						if (addedItem_ == null) {
							addedItem_ = new global::ETHotfix.Struct_ItemInNpc_Status();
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

	/// <summary>
	/// 27406
	/// </summary>
	public class Request_Socket_Item_Remove_Fluorescent_Gems_27406 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Parsed instances come from MessagePool and are reset by MergeFrom.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Request_Socket_Item_Remove_Fluorescent_Gems_27406> _parser = new Google.Protobuf.MessageParser<Request_Socket_Item_Remove_Fluorescent_Gems_27406>(() => (Request_Socket_Item_Remove_Fluorescent_Gems_27406)MessagePool.Instance.Fetch(typeof(Request_Socket_Item_Remove_Fluorescent_Gems_27406)));
        public static Google.Protobuf.MessageParser<Request_Socket_Item_Remove_Fluorescent_Gems_27406> Parser { get { return _parser; } }

        private long targetItem_;
		public long TargetItem {
			get { return targetItem_; }
			set {
				targetItem_ = value;
			}
		}

		private long recycledGems_;
		public long RecycledGems {
			get { return recycledGems_; }
			set {
				recycledGems_ = value;
			}
		}

		/// <summary>
		/// Tag 34 is field 4 packed; CreateGems is written as one length-prefixed block of varints.
		/// </summary>
		private static readonly pb::FieldCodec<long> _repeated_createGems_codec = pb::FieldCodec.ForInt64(34);
		private pbc::RepeatedField<long> createGems_ = new pbc::RepeatedField<long>();
		public pbc::RepeatedField<long> CreateGems {
			get { return createGems_; }
			set {
				createGems_ = value;
			}
		}

		/// <summary>
		/// Tag 42 is field 5 packed, written after field 4 and before SocketId in field 6.
		/// </summary>
		private static readonly pb::FieldCodec<long> _repeated_mayaGems_codec = pb::FieldCodec.ForInt64(42);
		private pbc::RepeatedField<long> mayaGems_ = new pbc::RepeatedField<long>();
		public pbc::RepeatedField<long> MayaGems {
			get { return mayaGems_; }
			set {
				mayaGems_ = value;
			}
		}

		private int socketId_;
		public int SocketId {
			get { return socketId_; }
			set {
				socketId_ = value;
			}
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (TargetItem != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(TargetItem);
			}
			if (RecycledGems != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(RecycledGems);
			}
			// Each list writes nothing when empty; with CreateGems {7} it writes tag 34, length 1
			// and value 7.
			createGems_.WriteTo(output, _repeated_createGems_codec);
			mayaGems_.WriteTo(output, _repeated_mayaGems_codec);
			if (SocketId != 0) {
				output.WriteRawTag(48);
				output.WriteInt32(SocketId);
			}
		}

		/// <summary>
		/// List sizes include their tag and length prefix and are 0 when a list is empty; this must
		/// agree with WriteTo.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (TargetItem != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetItem);
			}
			if (RecycledGems != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RecycledGems);
			}
			size += createGems_.CalculateSize(_repeated_createGems_codec);
			size += mayaGems_.CalculateSize(_repeated_mayaGems_codec);
			if (SocketId != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(SocketId);
			}
			return size;
		}

		/// <summary>
		/// Both lists are cleared rather than replaced, so references to CreateGems or MayaGems
		/// taken before parsing see the new contents.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			TargetItem = default(long);
			RecycledGems = default(long);
			createGems_.Clear();
			mayaGems_.Clear();
			SocketId = default(int);
            uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						TargetItem = input.ReadInt64();
						break;
					}
					case 16: {
						RecycledGems = input.ReadInt64();
						break;
					}
					// Tag 32 is field 4 unpacked and tag 34 packed; either appends to CreateGems.
					case 32:
					case 34: {
						createGems_.AddEntriesFrom(input, _repeated_createGems_codec);
						break;
					}
					// Tag 40 is field 5 unpacked and tag 42 packed; either appends to MayaGems.
					case 40:
					case 42: {
						mayaGems_.AddEntriesFrom(input, _repeated_mayaGems_codec);
						break;
					}
					case 48: {
						SocketId = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 27407
	/// </summary>
	public class Response_Socket_Item_Remove_Fluorescent_Gems_27407 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Same layout and handling as the other response classes.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Response_Socket_Item_Remove_Fluorescent_Gems_27407> _parser = new Google.Protobuf.MessageParser<Response_Socket_Item_Remove_Fluorescent_Gems_27407>(() => (Response_Socket_Item_Remove_Fluorescent_Gems_27407)MessagePool.Instance.Fetch(typeof(Response_Socket_Item_Remove_Fluorescent_Gems_27407)));
        public static Google.Protobuf.MessageParser<Response_Socket_Item_Remove_Fluorescent_Gems_27407> Parser { get { return _parser; } }

        private static readonly pb::FieldCodec<long> _repeated_deletedItemUUID_codec = pb::FieldCodec.ForInt64(26);
		private pbc::RepeatedField<long> deletedItemUUID_ = new pbc::RepeatedField<long>();
		private int operationState_;
		public int OperationState {
			get { return operationState_; }
			set {
				operationState_ = value;
			}
		}

		public pbc::RepeatedField<long> DeletedItemUUID {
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

		public void MergeFrom(pb::CodedInputStream input) {
			OperationState = default(int);
			deletedItemUUID_.Clear();
			// As in the other responses, the null assignment is unconditional and the next item is
			// allocated fresh in case 34.
			if (addedItem_ != null) MessagePool.Instance.Recycle(addedItem_);addedItem_ = null;
			Error = default(int);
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
					case 24:
					case 26: {
						deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
						break;
					}
					case 34: {
						if (addedItem_ == null) {
							addedItem_ = new global::ETHotfix.Struct_ItemInNpc_Status();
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

	/// <summary>
	/// 27408
	/// </summary>
	public class Request_Socket_Item_Fluorescent_Gems_Up_27408 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Parsed instances come from MessagePool and are reset by MergeFrom.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Request_Socket_Item_Fluorescent_Gems_Up_27408> _parser = new Google.Protobuf.MessageParser<Request_Socket_Item_Fluorescent_Gems_Up_27408>(() => (Request_Socket_Item_Fluorescent_Gems_Up_27408)MessagePool.Instance.Fetch(typeof(Request_Socket_Item_Fluorescent_Gems_Up_27408)));
        public static Google.Protobuf.MessageParser<Request_Socket_Item_Fluorescent_Gems_Up_27408> Parser { get { return _parser; } }

        private long masterGems_;
		public long MasterGems {
			get { return masterGems_; }
			set {
				masterGems_ = value;
			}
		}

		private long deputyGems_;
		public long DeputyGems {
			get { return deputyGems_; }
			set {
				deputyGems_ = value;
			}
		}

		/// <summary>
		/// Tag 26 is field 3 packed; Rune shares field 3 with DeletedItemUUID in the responses, but
		/// in this message.
		/// </summary>
		private static readonly pb::FieldCodec<long> _repeated_rune_codec = pb::FieldCodec.ForInt64(26);
		private pbc::RepeatedField<long> rune_ = new pbc::RepeatedField<long>();
		public pbc::RepeatedField<long> Rune {
			get { return rune_; }
			set {
				rune_ = value;
			}
		}


		/// <summary>
		/// MasterGems and DeputyGems are omitted when 0, and Rune writes nothing when empty, so a
		/// default instance writes no bytes.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (MasterGems != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(MasterGems);
			}
			if (DeputyGems != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(DeputyGems);
			}
			rune_.WriteTo(output, _repeated_rune_codec);
		}

		public int CalculateSize() {
			int size = 0;
			if (MasterGems != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(MasterGems);
			}
			if (DeputyGems != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeputyGems);
			}
			size += rune_.CalculateSize(_repeated_rune_codec);
			return size;
		}

		/// <summary>
		/// Resets both ids and clears Rune before reading.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			MasterGems = default(long);
			DeputyGems = default(long);
			rune_.Clear();
            uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						MasterGems = input.ReadInt64();
						break;
					}
					case 16: {
						DeputyGems = input.ReadInt64();
						break;
					}
					// Accepts Rune entries in either unpacked (24) or packed (26) form.
					case 24:
					case 26: {
						rune_.AddEntriesFrom(input, _repeated_rune_codec);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// 27409
	/// </summary>
	public class Response_Socket_Item_Fluorescent_Gems_Up_27409 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Same layout and handling as the other response classes.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Response_Socket_Item_Fluorescent_Gems_Up_27409> _parser = new Google.Protobuf.MessageParser<Response_Socket_Item_Fluorescent_Gems_Up_27409>(() => (Response_Socket_Item_Fluorescent_Gems_Up_27409)MessagePool.Instance.Fetch(typeof(Response_Socket_Item_Fluorescent_Gems_Up_27409)));
        public static Google.Protobuf.MessageParser<Response_Socket_Item_Fluorescent_Gems_Up_27409> Parser { get { return _parser; } }

        private static readonly pb::FieldCodec<long> _repeated_deletedItemUUID_codec = pb::FieldCodec.ForInt64(26);
		private pbc::RepeatedField<long> deletedItemUUID_ = new pbc::RepeatedField<long>();
		private int operationState_;
		public int OperationState {
			get { return operationState_; }
			set {
				operationState_ = value;
			}
		}

		public pbc::RepeatedField<long> DeletedItemUUID {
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

		public void MergeFrom(pb::CodedInputStream input) {
			OperationState = default(int);
			deletedItemUUID_.Clear();
			// Recycles any previous item and leaves the field null until tag 34 is read.
			if (addedItem_ != null) MessagePool.Instance.Recycle(addedItem_);addedItem_ = null;
			Error = default(int);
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
					case 24:
					case 26: {
						deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
						break;
					}
					case 34: {
						if (addedItem_ == null) {
							addedItem_ = new global::ETHotfix.Struct_ItemInNpc_Status();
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

	/// <summary>
	/// 27410
	/// </summary>
	public class Request_Item_Extract_Gems_27410 : Google.Protobuf.IMessage
	{
			/// <summary>
			/// Parsed instances come from MessagePool and are reset by MergeFrom.
			/// </summary>
			private static readonly Google.Protobuf.MessageParser<Request_Item_Extract_Gems_27410> _parser = new Google.Protobuf.MessageParser<Request_Item_Extract_Gems_27410>(() => (Request_Item_Extract_Gems_27410)MessagePool.Instance.Fetch(typeof(Request_Item_Extract_Gems_27410)));
        public static Google.Protobuf.MessageParser<Request_Item_Extract_Gems_27410> Parser { get { return _parser; } }

        private long excellentItem_;
		public long ExcellentItem {
			get { return excellentItem_; }
			set {
				excellentItem_ = value;
			}
		}


		/// <summary>
		/// ExcellentItem is field 1 (tag 8); at 0 nothing is written, so the message is empty.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ExcellentItem != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(ExcellentItem);
			}
		}

		/// <summary>
		/// For example ExcellentItem = 1 gives 2 bytes: one tag byte and one value byte.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (ExcellentItem != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(ExcellentItem);
			}
			return size;
		}

		/// <summary>
		/// Resets ExcellentItem so that a missing field reads as 0; every other tag is skipped.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			ExcellentItem = default(long);
            uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						ExcellentItem = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
