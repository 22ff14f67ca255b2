/*
 * Defines protobuf-style wire messages for two kinds of traffic: broadcasts about entities
 * mounting and leaving mounts, and request/response pairs for several item-synthesis operations.
 * Each message can report its encoded size, write itself to a CodedOutputStream, and rebuild
 * itself from a CodedInputStream. Instances come from MessagePool through each type's static
 * Parser. Every MergeFrom first resets its fields or clears its lists, so a reused pooled object
 * never keeps values from an earlier message. Nested item and mount structs are shared building
 * blocks of the broadcast and response messages.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Describes one entity on one mount: a 64-bit entity id in field 1, and two 32-bit values in
    /// fields 2 and 3.
    /// </summary>
    public class Struct_Mounts_Status : IMessage
    {
        public long EntityUUID { get; set; }
		public int MountsIndex { get; set; }
		public int SockId { get; set; }
		/// <summary>
		/// The codec of the broadcast below uses this parser to build each list element, so every
		/// element comes from MessagePool.
		/// </summary>
		public static MessageParser<Struct_Mounts_Status> Parser { get { return _parser; } }


        /// <summary>
        /// The factory fetches from the pool instead of allocating, so a parsed instance may be an
        /// object that was used before; MergeFrom's reset makes that harmless.
        /// </summary>
        private static readonly MessageParser<Struct_Mounts_Status> _parser = new MessageParser<Struct_Mounts_Status>(() => {
            return (Struct_Mounts_Status) MessagePool.Instance.Fetch(typeof(Struct_Mounts_Status));
        });

        /// <summary>
        /// A tag is (field number &lt;&lt; 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3 as
        /// varints. Fields equal to zero are left out, and the reader sees them as zero because
        /// MergeFrom resets first.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (EntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (MountsIndex != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(MountsIndex);
            }
            if (SockId != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(SockId);
            }
        }
        /// <summary>
        /// Must match WriteTo exactly, field for field, because the caller sizes buffers or length
        /// prefixes from it. Each tag is below 128, so it costs one byte. For example, EntityUUID
        /// 300, MountsIndex 1 and SockId 0 give (1+2)+(1+1)+0 = 5 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (EntityUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (MountsIndex != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(MountsIndex);
            }
            if (SockId != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(SockId);
            }
            return size;
        }
        /// <summary>
        /// Replaces rather than merges: the fields are zeroed before reading, so a field missing
        /// from the input ends as zero, not as its pooled value.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            this.EntityUUID = 0;
            this.MountsIndex = 0;
            this.SockId = 0;
            uint num;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop. A repeated scalar tag overwrites the earlier value.
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16u:
                        MountsIndex = input.ReadInt32();
                        break;
                    case 24u:
                        SockId = input.ReadInt32();
                        break;
                    // Unknown tags are consumed and dropped, so newer senders with extra fields
                    // still parse.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Broadcast carrying a list of mount states. Each element is written as its own
    /// length-prefixed Struct_Mounts_Status under field 1.
    /// </summary>
    public class Brocast_Other_Entity_To_Ride_The_Mounts_33200 : IMessage
    {

		/// <summary>
		/// The setter swaps the backing list itself, so WriteTo, CalculateSize and MergeFrom
		/// afterwards act on the list that was assigned.
		/// </summary>
		public RepeatedField<ETHotfix.Struct_Mounts_Status> MountsState
		{
			get { return mountsState_; }
			set
			{
				mountsState_ = value;
			}
		}
		public static MessageParser<Brocast_Other_Entity_To_Ride_The_Mounts_33200> Parser { get { return _parser; } }


        private static readonly MessageParser<Brocast_Other_Entity_To_Ride_The_Mounts_33200> _parser = new MessageParser<Brocast_Other_Entity_To_Ride_The_Mounts_33200>(() => {
            return (Brocast_Other_Entity_To_Ride_The_Mounts_33200) MessagePool.Instance.Fetch(typeof(Brocast_Other_Entity_To_Ride_The_Mounts_33200));
        });
		private RepeatedField<ETHotfix.Struct_Mounts_Status> mountsState_ = new RepeatedField<ETHotfix.Struct_Mounts_Status>();
		/// <summary>
		/// Tag 10 is field 1 with the length-delimited wire type. For message elements this means
		/// one tag-plus-length record per element, and each element is decoded through
		/// Struct_Mounts_Status.Parser.
		/// </summary>
		private static readonly FieldCodec<ETHotfix.Struct_Mounts_Status> _repeated_mountsState_codec
			= FieldCodec.ForMessage(10, ETHotfix.Struct_Mounts_Status.Parser);


        /// <summary>
        /// An empty list writes no bytes at all, and CalculateSize then returns 0.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
			mountsState_.WriteTo(output, _repeated_mountsState_codec);
        }
        public int CalculateSize() {
            int size = 0;
			size += mountsState_.CalculateSize(_repeated_mountsState_codec);
            return size;
        }
        /// <summary>
        /// The old elements go back to MessagePool before the list is cleared. Clearing alone would
        /// drop them without returning them. Callers must therefore not keep references to elements
        /// across a re-parse.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            uint num;
			// The count is read once. That is sufficient because the loop only recycles and never
			// changes the list.
			for (int i = 0, len = mountsState_.Count; i < len; i++)
            {
                MessagePool.Instance.Recycle(mountsState_[i]);
            }
			mountsState_.Clear();
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 10u:
                        // Appends one element per occurrence of tag 10, so elements keep their
                        // order on the wire.
                        mountsState_.AddEntriesFrom(input, _repeated_mountsState_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Broadcast naming the entity that left its mount, by its 64-bit id in field 1. It is empty on
    /// the wire when the id is 0.
    /// </summary>
    public class Brocast_Other_Entity_To_Leave_The_Mounts_33201 : IMessage
    {
        public long EntityUUID { get; set; }
		public static MessageParser<Brocast_Other_Entity_To_Leave_The_Mounts_33201> Parser { get { return _parser; } }


        private static readonly MessageParser<Brocast_Other_Entity_To_Leave_The_Mounts_33201> _parser = new MessageParser<Brocast_Other_Entity_To_Leave_The_Mounts_33201>(() => {
            return (Brocast_Other_Entity_To_Leave_The_Mounts_33201) MessagePool.Instance.Fetch(typeof(Brocast_Other_Entity_To_Leave_The_Mounts_33201));
        });

        public void WriteTo(CodedOutputStream output) {
            if (EntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (EntityUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            return size;
        }
        /// <summary>
        /// Zeroing first means an input with no field 1 yields EntityUUID 0 even on a reused
        /// instance.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            this.EntityUUID = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                        EntityUUID = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Item state as a set of integers. The tags used map to field numbers 2, 3, 6, 7, 8 and 9, so
    /// fields 1, 4 and 5 are never written and would only be skipped if received.
    /// </summary>
    public class Struct_ItemInNpc_Status : IMessage
    {
        public long ItemUID { get; set; }
		public int Index { get; set; }
		public int GridX { get; set; }
		public int GridY { get; set; }
		public int Quantity { get; set; }
		public int ItemLevel { get; set; }
		public static MessageParser<Struct_ItemInNpc_Status> Parser { get { return _parser; } }


        private static readonly MessageParser<Struct_ItemInNpc_Status> _parser = new MessageParser<Struct_ItemInNpc_Status>(() => {
            return (Struct_ItemInNpc_Status) MessagePool.Instance.Fetch(typeof(Struct_ItemInNpc_Status));
        });

        /// <summary>
        /// Tags 16, 24, 48, 56, 64 and 72 are fields 2, 3, 6, 7, 8 and 9 with the varint wire type,
        /// written in ascending field order.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (ItemUID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(ItemUID);
            }
            if (Index != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Index);
            }
            if (GridX != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(GridX);
            }
            if (GridY != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(GridY);
            }
            if (Quantity != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(Quantity);
            }
            if (ItemLevel != 0) {
                output.WriteRawTag(72);
                output.WriteInt32(ItemLevel);
            }
        }
        /// <summary>
        /// A negative int32 is sign-extended to 64 bits on the wire, so ComputeInt32Size gives 10
        /// bytes for it. For example, GridX -1 adds 1+10 = 11 bytes, while GridX 1 adds 2.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (ItemUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(ItemUID);
            }
            if (Index != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (GridX != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(GridX);
            }
            if (GridY != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(GridY);
            }
            if (Quantity != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Quantity);
            }
            if (ItemLevel != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(ItemLevel);
            }
            return size;
        }
        /// <summary>
        /// All six fields are reset first. When this runs as a nested message, only the bytes
        /// inside its length prefix are read.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            this.ItemUID = 0;
            this.Index = 0;
            this.GridX = 0;
            this.GridY = 0;
            this.Quantity = 0;
            this.ItemLevel = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 16u:
                        ItemUID = input.ReadInt64();
                        break;
                    case 24u:
                        Index = input.ReadInt32();
                        break;
                    case 48u:
                        GridX = input.ReadInt32();
                        break;
                    case 56u:
                        GridY = input.ReadInt32();
                        break;
                    case 64u:
                        Quantity = input.ReadInt32();
                        break;
                    case 72u:
                        ItemLevel = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Request listing item ids as a repeated int64 in field 1.
    /// </summary>
    public class Request_Gems_Synthesis_27000 : IMessage
    {

		public RepeatedField<long> AllItemUUID
		{
			get { return allItemUUID_; }
			set
			{
				allItemUUID_ = value;
			}
		}
        public static MessageParser<Request_Gems_Synthesis_27000> Parser { get { return _parser; } }


        private static readonly MessageParser<Request_Gems_Synthesis_27000> _parser = new MessageParser<Request_Gems_Synthesis_27000>(() => {
            return (Request_Gems_Synthesis_27000) MessagePool.Instance.Fetch(typeof(Request_Gems_Synthesis_27000));
        });
		private RepeatedField<long> allItemUUID_ = new RepeatedField<long>();
		/// <summary>
		/// Tag 10 makes this a packed int64 codec: WriteTo emits one tag, one length, then all the
		/// varints. For example, {5, 300} encodes as tag, length 3, then 1+2 bytes, and
		/// CalculateSize returns 5.
		/// </summary>
		private static readonly FieldCodec<long> _repeated_allItemUUID_codec
			= FieldCodec.ForInt64(10);


        public void WriteTo(CodedOutputStream output) {
			allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
        }
        public int CalculateSize() {
            int size = 0;
			size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);
            return size;
        }
        /// <summary>
        /// Accepts both encodings of field 1. Tag 10 reads a packed run, and tag 8 reads a single
        /// unpacked value. Both append, so mixed input gives one combined list.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            allItemUUID_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                    case 10u:
                        allItemUUID_.AddEntriesFrom(input, _repeated_allItemUUID_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Response to the synthesis request above. The entity id is in field 1, a state code in field
    /// 2, packed deleted item ids in field 3 and an error code in field 4.
    /// </summary>
    public class Response_Gems_Synthesis_27001 : IMessage
    {
        public long EntityUUID { get; set; }
		public int OperationState { get; set; }
		public RepeatedField<long> DeletedItemUUID
		{
			get { return deletedItemUUID_; }
			set
			{
				deletedItemUUID_ = value;
			}
		}
		public int Error { get; set; }
		public static MessageParser<Response_Gems_Synthesis_27001> Parser { get { return _parser; } }


        private static readonly MessageParser<Response_Gems_Synthesis_27001> _parser = new MessageParser<Response_Gems_Synthesis_27001>(() => {
            return (Response_Gems_Synthesis_27001) MessagePool.Instance.Fetch(typeof(Response_Gems_Synthesis_27001));
        });

		private RepeatedField<long> deletedItemUUID_ = new RepeatedField<long>();
		/// <summary>
		/// Tag 26 is field 3, length-delimited, so the deleted ids are written packed.
		/// </summary>
		private static readonly FieldCodec<long> _repeated_deletedItemUUID_codec
			= FieldCodec.ForInt64(26);


        /// <summary>
        /// Fields are written in ascending field number, 1 to 4, with the list between the state
        /// and the error. An empty list and zero scalars write nothing.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (EntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (OperationState != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(OperationState);
            }
			deletedItemUUID_.WriteTo(output, _repeated_deletedItemUUID_codec);
            if (Error != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Error);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (EntityUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (OperationState != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(OperationState);
            }
			size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
            if (Error != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// All four fields, the list included, are reset before reading, so a response without
        /// field 3 ends with an empty list.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            this.EntityUUID = 0;
            this.OperationState = 0;
			deletedItemUUID_.Clear();
            this.Error = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16u:
                        OperationState = input.ReadInt32();
                        break;
                    // 26 reads a packed run and 24 reads a single varint for field 3. Either way
                    // the values are appended.
                    case 26u:
					case 24u:
                        deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
                        break;
                    case 32u:
                        Error = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Request with the same wire layout as Request_Gems_Synthesis_27000: a repeated int64 in field
    /// 1, written packed.
    /// </summary>
    public class Request_Maya_Item_Synthesis_27002 : IMessage
    {

		public RepeatedField<long> AllItemUUID
		{
			get { return allItemUUID_; }
			set
			{
				allItemUUID_ = value;
			}
		}
        public static MessageParser<Request_Maya_Item_Synthesis_27002> Parser { get { return _parser; } }


        private static readonly MessageParser<Request_Maya_Item_Synthesis_27002> _parser = new MessageParser<Request_Maya_Item_Synthesis_27002>(() => {
            return (Request_Maya_Item_Synthesis_27002) MessagePool.Instance.Fetch(typeof(Request_Maya_Item_Synthesis_27002));
        });
		private RepeatedField<long> allItemUUID_ = new RepeatedField<long>();
		private static readonly FieldCodec<long> _repeated_allItemUUID_codec
			= FieldCodec.ForInt64(10);


        public void WriteTo(CodedOutputStream output) {
			allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
        }
        public int CalculateSize() {
            int size = 0;
			size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);
            return size;
        }
        /// <summary>
        /// Clears the list first, then accepts packed (10) or single (8) entries for field 1.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            allItemUUID_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                    case 10u:
                        allItemUUID_.AddEntriesFrom(input, _repeated_allItemUUID_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Extends the synthesis response shape with an optional nested item in field 4. The error code
    /// moves to field 5.
    /// </summary>
    public class Response_Maya_Item_Synthesis_27003 : IMessage
    {
        public long EntityUUID { get; set; }
		public int OperationState { get; set; }
		public RepeatedField<long> DeletedItemUUID
		{
			get { return deletedItemUUID_; }
			set
			{
				deletedItemUUID_ = value;
			}
		}
		/// <summary>
		/// When null, the item is absent: WriteTo and CalculateSize skip it.
		/// </summary>
		public Struct_ItemInNpc_Status AddedItem { get; set; }
		public int Error { get; set; }
		public static MessageParser<Response_Maya_Item_Synthesis_27003> Parser { get { return _parser; } }


        private static readonly MessageParser<Response_Maya_Item_Synthesis_27003> _parser = new MessageParser<Response_Maya_Item_Synthesis_27003>(() => {
            return (Response_Maya_Item_Synthesis_27003) MessagePool.Instance.Fetch(typeof(Response_Maya_Item_Synthesis_27003));
        });

		private RepeatedField<long> deletedItemUUID_ = new RepeatedField<long>();
		private static readonly FieldCodec<long> _repeated_deletedItemUUID_codec
			= FieldCodec.ForInt64(26);


        /// <summary>
        /// Tag 34 is field 4 as a length-delimited submessage. Tag 40 is field 5 as a varint.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if (EntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (OperationState != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(OperationState);
            }
			deletedItemUUID_.WriteTo(output, _repeated_deletedItemUUID_codec);
            if (this.AddedItem != null) {
                output.WriteRawTag(34);
                output.WriteMessage(AddedItem);
            }
            if (Error != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Error);
            }
        }
        /// <summary>
        /// ComputeMessageSize covers the item's own size plus its length prefix, so the extra 1 is
        /// only the tag byte.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (EntityUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (OperationState != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(OperationState);
            }
			size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
            if (this.AddedItem != null) {
                size += 1 + CodedOutputStream.ComputeMessageSize(AddedItem);
            }
            if (Error != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// Any held AddedItem goes back to the pool and is then set to null, so a response without
        /// field 4 leaves it null.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            this.EntityUUID = 0;
            this.OperationState = 0;
			deletedItemUUID_.Clear();
            if (this.AddedItem != null) {
                MessagePool.Instance.Recycle(this.AddedItem);
            }
            this.AddedItem = null;
            this.Error = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16u:
                        OperationState = input.ReadInt32();
                        break;
                    case 26u:
					case 24u:
                        deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
                        break;
                    // If no item is held, a new instance is made directly rather than taken from
                    // the pool. ReadMessage limits reading to the length prefix and calls the
                    // item's MergeFrom. If field 4 appears twice, that reset means only the last
                    // occurrence survives.
                    case 34u:
                        {
                            if (AddedItem == null) {
                                AddedItem = new Struct_ItemInNpc_Status();
                            }
                            input.ReadMessage(AddedItem);
                            break;
                        }
                    case 40u:
                        Error = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Request with the same single-field layout: repeated int64 item ids in field 1, packed when
    /// written.
    /// </summary>
    public class Request_380_Item_Synthesis_27004 : IMessage
    {

		public RepeatedField<long> AllItemUUID
		{
			get { return allItemUUID_; }
			set
			{
				allItemUUID_ = value;
			}
		}
        public static MessageParser<Request_380_Item_Synthesis_27004> Parser { get { return _parser; } }


        private static readonly MessageParser<Request_380_Item_Synthesis_27004> _parser = new MessageParser<Request_380_Item_Synthesis_27004>(() => {
            return (Request_380_Item_Synthesis_27004) MessagePool.Instance.Fetch(typeof(Request_380_Item_Synthesis_27004));
        });
		private RepeatedField<long> allItemUUID_ = new RepeatedField<long>();
		private static readonly FieldCodec<long> _repeated_allItemUUID_codec
			= FieldCodec.ForInt64(10);


        public void WriteTo(CodedOutputStream output) {
			allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
        }
        public int CalculateSize() {
            int size = 0;
			size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);
            return size;
        }
        /// <summary>
        /// Clears the list first, then appends from packed (10) or single (8) occurrences of field
        /// 1.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            allItemUUID_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                    case 10u:
                        allItemUUID_.AddEntriesFrom(input, _repeated_allItemUUID_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Response with the same layout as Response_Gems_Synthesis_27001: fields 1 and 2, packed
    /// deleted ids in field 3, and the error code in field 4.
    /// </summary>
    public class Response_380_Item_Synthesis_27005 : IMessage
    {
        public long EntityUUID { get; set; }
		public int OperationState { get; set; }
		public RepeatedField<long> DeletedItemUUID
		{
			get { return deletedItemUUID_; }
			set
			{
				deletedItemUUID_ = value;
			}
		}
		public int Error { get; set; }
		public static MessageParser<Response_380_Item_Synthesis_27005> Parser { get { return _parser; } }


        private static readonly MessageParser<Response_380_Item_Synthesis_27005> _parser = new MessageParser<Response_380_Item_Synthesis_27005>(() => {
            return (Response_380_Item_Synthesis_27005) MessagePool.Instance.Fetch(typeof(Response_380_Item_Synthesis_27005));
        });

		private RepeatedField<long> deletedItemUUID_ = new RepeatedField<long>();
		private static readonly FieldCodec<long> _repeated_deletedItemUUID_codec
			= FieldCodec.ForInt64(26);


        public void WriteTo(CodedOutputStream output) {
            if (EntityUUID != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(EntityUUID);
            }
            if (OperationState != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(OperationState);
            }
			deletedItemUUID_.WriteTo(output, _repeated_deletedItemUUID_codec);
            if (Error != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Error);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (EntityUUID != 0L) {
                size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
            }
            if (OperationState != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(OperationState);
            }
			size += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
            if (Error != 0) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Error);
            }
            return size;
        }
        /// <summary>
        /// Resets all fields, then reads them. Field 3 accepts packed (26) or single (24) entries
        /// and appends both.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            this.EntityUUID = 0;
            this.OperationState = 0;
			deletedItemUUID_.Clear();
            this.Error = 0;
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                        EntityUUID = input.ReadInt64();
                        break;
                    case 16u:
                        OperationState = input.ReadInt32();
                        break;
                    case 26u:
					case 24u:
                        deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
                        break;
                    case 32u:
                        Error = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    
    /// <summary>
    /// Request carrying item ids in field 1 as a repeated int64, written packed through tag 10.
    /// </summary>
    public class Request_Generation_Wings_Synthesis_27006 : IMessage
    {

		public RepeatedField<long> AllItemUUID
		{
			get { return allItemUUID_; }
			set
			{
				allItemUUID_ = value;
			}
		}
        public static MessageParser<Request_Generation_Wings_Synthesis_27006> Parser { get { return _parser; } }


        private static readonly MessageParser<Request_Generation_Wings_Synthesis_27006> _parser = new MessageParser<Request_Generation_Wings_Synthesis_27006>(() => {
            return (Request_Generation_Wings_Synthesis_27006) MessagePool.Instance.Fetch(typeof(Request_Generation_Wings_Synthesis_27006));
        });
		private RepeatedField<long> allItemUUID_ = new RepeatedField<long>();
		private static readonly FieldCodec<long> _repeated_allItemUUID_codec
			= FieldCodec.ForInt64(10);


        public void WriteTo(CodedOutputStream output) {
			allItemUUID_.WriteTo(output, _repeated_allItemUUID_codec);
        }
        public int CalculateSize() {
            int size = 0;
			size += allItemUUID_.CalculateSize(_repeated_allItemUUID_codec);
            return size;
        }
        /// <summary>
        /// Clears the list first, then appends from packed (10) or single (8) entries, so
        /// re-parsing a pooled instance does not accumulate ids.
        /// </summary>
        public void MergeFrom(CodedInputStream input) {
            allItemUUID_.Clear();
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    case 8u:
                    case 10u:
                        allItemUUID_.AddEntriesFrom(input, _repeated_allItemUUID_codec);
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

}
