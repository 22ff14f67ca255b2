/*
 * Serializes and parses protobuf messages about items and shops: an item's new grid position in a
 * warehouse, items added to or removed from an entity's shop shelves, an item moving on those
 * shelves, shop open and close broadcasts, and a warehouse row count change. Every class follows
 * one contract. WriteTo writes each non-default field as a single-byte tag and value, and
 * CalculateSize must sum to exactly those bytes. MergeFrom clears all fields before reading tags
 * until ReadTag returns 0, skipping unknown ones. Each static Parser takes instances from
 * MessagePool, and the two classes holding repeated nested messages also recycle old elements into
 * that pool before reading.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	/// <summary>
	/// Four varint fields numbered 1 to 4, carrying tags 8, 16, 24 and 32.
	/// </summary>
	public class Notify_Self_Item_Location_Change_In_Player_Warehouse_24160 : IMessage  
    {
		private long entityUUID_;
		private long itemUUID_;
		private int posInWarehouseX_;
		private int posInWarehouseY_;
		public static Google.Protobuf.MessageParser<Notify_Self_Item_Location_Change_In_Player_Warehouse_24160> Parser { get { return _parser; } }
		private static readonly MessageParser<Notify_Self_Item_Location_Change_In_Player_Warehouse_24160 > _parser = new MessageParser<Notify_Self_Item_Location_Change_In_Player_Warehouse_24160 >(() => (Notify_Self_Item_Location_Change_In_Player_Warehouse_24160)MessagePool.Instance.Fetch(typeof(Notify_Self_Item_Location_Change_In_Player_Warehouse_24160)));   
		public long EntityUUID {
		    get { return entityUUID_; }
            set {
                entityUUID_ = value;
            }
		} 
		public long ItemUUID {
		    get { return itemUUID_; }
            set {
                itemUUID_ = value;
            }
		} 
		public int PosInWarehouseX {
		    get { return posInWarehouseX_; }
            set {
                posInWarehouseX_ = value;
            }
		} 
		public int PosInWarehouseY {
		    get { return posInWarehouseY_; }
            set {
                posInWarehouseY_ = value;
            }
		} 
		/// <summary>
		/// A coordinate of 0 is not written at all; because MergeFrom resets both positions to 0, a
		/// cell at 0 still round-trips correctly.
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (EntityUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (ItemUUID != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(ItemUUID);
			}
			if (PosInWarehouseX != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(PosInWarehouseX);
			}
			if (PosInWarehouseY != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(PosInWarehouseY);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (EntityUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}			
			if (ItemUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
			}			
			if (PosInWarehouseX != 0) {
				// For example, X = 5 adds 1 + 1 = 2 bytes, but X = -1 adds 1 + 10 = 11, because
				// int32 varints sign-extend negatives.
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInWarehouseX);
			}			
			if (PosInWarehouseY != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PosInWarehouseY);
			}			
			return size; 
		}	
		/// <summary>
		/// Clearing before the loop makes a pooled instance read as fresh, so a missing coordinate
		/// becomes 0 rather than a stale value.
		/// </summary>
		public void MergeFrom (CodedInputStream input) {
			entityUUID_ = 0L;
			itemUUID_ = 0L;
			posInWarehouseX_ = 0;
			posInWarehouseY_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						EntityUUID = input.ReadInt64();
						break;
					}
					case 16: {
						ItemUUID = input.ReadInt64();
						break;
					}
					case 24: {
						PosInWarehouseX = input.ReadInt32();
						break;
					}
					case 32: {
						PosInWarehouseY = input.ReadInt32();
						break;
					}
				}
			}		
		} 
	}

	/// <summary>
	/// Holds a repeated nested-message list as field 1 and a flag as field 2.
	/// </summary>
	public class Brocast_Items_Into_The_Entity_Shop_Shelves_24161 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Brocast_Items_Into_The_Entity_Shop_Shelves_24161> Parser { get { return _parser; } }
		private static readonly MessageParser<Brocast_Items_Into_The_Entity_Shop_Shelves_24161 > _parser = new MessageParser<Brocast_Items_Into_The_Entity_Shop_Shelves_24161 >(() => (Brocast_Items_Into_The_Entity_Shop_Shelves_24161)MessagePool.Instance.Fetch(typeof(Brocast_Items_Into_The_Entity_Shop_Shelves_24161)));   
		/// <summary>
		/// Tag 10 is field 1 with length-delimited wire type; the codec writes each element as its
		/// own tag, length prefix and body, and parses elements with
		/// Struct_ItemInBackpack_Status.Parser.
		/// </summary>
		private static readonly FieldCodec<Struct_ItemInBackpack_Status> _repeated_allItems_codec = FieldCodec.ForMessage(10, Struct_ItemInBackpack_Status.Parser);
		private RepeatedField<Struct_ItemInBackpack_Status> allItems_ = new RepeatedField<Struct_ItemInBackpack_Status>();
		public RepeatedField<Struct_ItemInBackpack_Status> AllItems {
			get { return allItems_; }
            set {
                allItems_ = value;
            }
		} 
		private bool isUpAStall_;
		public bool IsUpAStall {
		    get { return isUpAStall_; }
            set {
                isUpAStall_ = value;
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			// An empty list writes nothing, so no emptiness check is needed before this call.
			allItems_.WriteTo(output, _repeated_allItems_codec);
			if (IsUpAStall != false) {
				output.WriteRawTag(16);
				output.WriteBool(IsUpAStall);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			// For example, two items whose bodies are 5 bytes each cost 1 tag + 1 length + 5 = 7
			// apiece, so 14 here, and a true IsUpAStall brings the total to 16.
			size += allItems_.CalculateSize(_repeated_allItems_codec);
			if (IsUpAStall != false) {
				// A bool is always a one-byte varint, so a set flag costs exactly one tag byte
				// plus one value byte.
				size += 1 + 1;
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			// Each old element is handed back to MessagePool before Clear, because after Clear the
			// list no longer references them.
			for (int i = 0; i < allItems_.Count; i++) {
				MessagePool.Instance.Recycle(allItems_[i]);
			}
			allItems_.Clear();
			isUpAStall_ = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// Each occurrence of tag 10 appends one element, so repeated occurrences
						// accumulate in stream order.
						allItems_.AddEntriesFrom(input, _repeated_allItems_codec);
						break;
					}
					case 16: {
						IsUpAStall = input.ReadBool();
						break;
					}
				}
			}		
		} 
	}
	
	/// <summary>
	/// Three fields: an entity id, an item id and the flag, numbered 1 to 3.
	/// </summary>
	public class Brocast_Items_Leave_The_Entity_Shop_Shelves_24162 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Brocast_Items_Leave_The_Entity_Shop_Shelves_24162> Parser { get { return _parser; } }
		private static readonly MessageParser<Brocast_Items_Leave_The_Entity_Shop_Shelves_24162 > _parser = new MessageParser<Brocast_Items_Leave_The_Entity_Shop_Shelves_24162 >(() => (Brocast_Items_Leave_The_Entity_Shop_Shelves_24162)MessagePool.Instance.Fetch(typeof(Brocast_Items_Leave_The_Entity_Shop_Shelves_24162)));   
		private long entityUUID_;
		public long EntityUUID {
		    get { return entityUUID_; }
            set {
                entityUUID_ = value;
            }
		} 
		private long leaveItemUUID_;
		public long LeaveItemUUID {
		    get { return leaveItemUUID_; }
            set {
                leaveItemUUID_ = value;
            }
		} 
		private bool isUpAStall_;
		public bool IsUpAStall {
		    get { return isUpAStall_; }
            set {
                isUpAStall_ = value;
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (EntityUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (LeaveItemUUID != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(LeaveItemUUID);
			}
			// Tag 24 is field 3; false is the default and is never written.
			if (IsUpAStall != false) {
				output.WriteRawTag(24);
				output.WriteBool(IsUpAStall);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (EntityUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}			
			if (LeaveItemUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(LeaveItemUUID);
			}			
			if (IsUpAStall != false) {
				size += 1 + 1;
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			entityUUID_ = 0L;
			leaveItemUUID_ = 0L;
			isUpAStall_ = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						EntityUUID = input.ReadInt64();
						break;
					}
					case 16: {
						LeaveItemUUID = input.ReadInt64();
						break;
					}
					case 24: {
						IsUpAStall = input.ReadBool();
						break;
					}
				}
			}		
		} 
	}

	/// <summary>
	/// Positions here are 64-bit, unlike the 32-bit ones in
	/// Notify_Self_Item_Location_Change_In_Player_Warehouse_24160, though both use varint fields 3
	/// and 4.
	/// </summary>
	public class Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163> Parser { get { return _parser; } }
		private static readonly MessageParser<Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163 > _parser = new MessageParser<Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163 >(() => (Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163)MessagePool.Instance.Fetch(typeof(Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163)));   
		private long entityUUID_;
		public long EntityUUID {
		    get { return entityUUID_; }
            set {
                entityUUID_ = value;
            }
		} 
		private long movedItemUUID_;
		public long MovedItemUUID {
		    get { return movedItemUUID_; }
            set {
                movedItemUUID_ = value;
            }
		} 
		private long changedPosX_;
		public long ChangedPosX {
		    get { return changedPosX_; }
            set {
                changedPosX_ = value;
            }
		} 
		private long changedPosY_;
		public long ChangedPosY {
		    get { return changedPosY_; }
            set {
                changedPosY_ = value;
            }
		} 
		private bool isUpAStall_;
		public bool IsUpAStall {
		    get { return isUpAStall_; }
            set {
                isUpAStall_ = value;
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (EntityUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (MovedItemUUID != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(MovedItemUUID);
			}
			// A position of 0 is skipped like any default, so the reader's reset supplies it.
			if (ChangedPosX != 0L) {
				output.WriteRawTag(24);
				output.WriteInt64(ChangedPosX);
			}
			if (ChangedPosY != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(ChangedPosY);
			}
			if (IsUpAStall != false) {
				// Tag 40 is field 5, so the flag sits after the two position fields rather than at
				// field 3 as in the other shelf messages.
				output.WriteRawTag(40);
				output.WriteBool(IsUpAStall);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (EntityUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}			
			if (MovedItemUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(MovedItemUUID);
			}			
			if (ChangedPosX != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(ChangedPosX);
			}			
			if (ChangedPosY != 0L) {
				// Nonnegative values use between 1 and 9 varint bytes and negatives always use 10,
				// so this adds between 2 and 11.
				size += 1 + CodedOutputStream.ComputeInt64Size(ChangedPosY);
			}			
			if (IsUpAStall != false) {
				size += 1 + 1;
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			entityUUID_ = 0L;
			movedItemUUID_ = 0L;
			changedPosX_ = 0L;
			changedPosY_ = 0L;
			isUpAStall_ = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						EntityUUID = input.ReadInt64();
						break;
					}
					case 16: {
						MovedItemUUID = input.ReadInt64();
						break;
					}
					case 24: {
						ChangedPosX = input.ReadInt64();
						break;
					}
					case 32: {
						ChangedPosY = input.ReadInt64();
						break;
					}
					case 40: {
						IsUpAStall = input.ReadBool();
						break;
					}
				}
			}		
		} 
	}
	
	/// <summary>
	/// Has a single repeated field of shop-status messages; an empty list serializes to zero bytes.
	/// </summary>
	public class Brocast_Player_Opens_Shop_24164 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Brocast_Player_Opens_Shop_24164> Parser { get { return _parser; } }
		private static readonly MessageParser<Brocast_Player_Opens_Shop_24164 > _parser = new MessageParser<Brocast_Player_Opens_Shop_24164 >(() => (Brocast_Player_Opens_Shop_24164)MessagePool.Instance.Fetch(typeof(Brocast_Player_Opens_Shop_24164)));   
		/// <summary>
		/// Field 1, length-delimited, parsed with Struct_Player_Shop_Status.Parser.
		/// </summary>
		private static readonly FieldCodec<Struct_Player_Shop_Status> _repeated_allPlayerShopStatus_codec = FieldCodec.ForMessage(10, Struct_Player_Shop_Status.Parser);
		private RepeatedField<Struct_Player_Shop_Status> allPlayerShopStatus_ = new RepeatedField<Struct_Player_Shop_Status>();
		public RepeatedField<Struct_Player_Shop_Status> AllPlayerShopStatus {
			get { return allPlayerShopStatus_; }
            set {
                allPlayerShopStatus_ = value;
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			allPlayerShopStatus_.WriteTo(output, _repeated_allPlayerShopStatus_codec);
		}	
		public int CalculateSize() { 
			int size = 0;
			size += allPlayerShopStatus_.CalculateSize(_repeated_allPlayerShopStatus_codec);
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			// Previously parsed statuses are recycled into MessagePool before clearing so a reused
			// instance starts empty.
			for (int i = 0; i < allPlayerShopStatus_.Count; i++) {
				MessagePool.Instance.Recycle(allPlayerShopStatus_[i]);
			}
			allPlayerShopStatus_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// Each tag 10 adds one status, so a stream with N occurrences yields N
						// entries.
						allPlayerShopStatus_.AddEntriesFrom(input, _repeated_allPlayerShopStatus_codec);
						break;
					}
				}
			}		
		} 
	}
	
	/// <summary>
	/// Carries only an entity id; an id of 0 encodes as an empty message.
	/// </summary>
	public class Brocast_Player_Closes_Shop_24165 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Brocast_Player_Closes_Shop_24165> Parser { get { return _parser; } }
		private static readonly MessageParser<Brocast_Player_Closes_Shop_24165 > _parser = new MessageParser<Brocast_Player_Closes_Shop_24165 >(() => (Brocast_Player_Closes_Shop_24165)MessagePool.Instance.Fetch(typeof(Brocast_Player_Closes_Shop_24165)));   
		private long entityUUID_;
		public long EntityUUID {
		    get { return entityUUID_; }
            set {
                entityUUID_ = value;
            }
		} 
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
		public void MergeFrom (CodedInputStream input) {
			entityUUID_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						EntityUUID = input.ReadInt64();
						break;
					}
				}
			}		
		} 
	}

	/// <summary>
	/// Carries an entity id as field 1 and a row count as field 2.
	/// </summary>
	public class Notify_Self_Warehouse_Capacity_Changes_24170 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Notify_Self_Warehouse_Capacity_Changes_24170> Parser { get { return _parser; } }
		private static readonly MessageParser<Notify_Self_Warehouse_Capacity_Changes_24170 > _parser = new MessageParser<Notify_Self_Warehouse_Capacity_Changes_24170 >(() => (Notify_Self_Warehouse_Capacity_Changes_24170)MessagePool.Instance.Fetch(typeof(Notify_Self_Warehouse_Capacity_Changes_24170)));   
		private long entityUUID_;
		public long EntityUUID {
		    get { return entityUUID_; }
            set {
                entityUUID_ = value;
            }
		} 
		private int rows_;
		public int Rows {
		    get { return rows_; }
            set {
                rows_ = value;
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (EntityUUID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			// A row count of 0 is never written, so the receiver reads 0 from the reset in
			// MergeFrom.
			if (Rows != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Rows);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (EntityUUID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}			
			if (Rows != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Rows);
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			entityUUID_ = 0L;
			// Both fields are reset before reading because instances are reused from MessagePool.
			rows_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						EntityUUID = input.ReadInt64();
						break;
					}
					case 16: {
						Rows = input.ReadInt32();
						break;
					}
				}
			}		
		} 
	}
}
