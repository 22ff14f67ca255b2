/*
 * Describes one backpack entry as a protobuf message of nine integer fields: EntityUUID and
 * ItemUID as 64-bit values, then Index, the backpack position, GridX, GridY, Quantity and
 * ItemLevel as 32-bit values. WriteTo emits each non-zero field in field order, CalculateSize
 * mirrors it, MergeFrom zeroes all nine before reading, and Parser builds instances through
 * MessagePool.
 */
using Google.Protobuf;
using ETModel;
using Google.Protobuf.Collections;
using System;

namespace ETHotfix
{
	//背包
	public class Struct_ItemInBackpack_Status : Google.Protobuf.IMessage {
	  private long entityUUID_;
		/// <summary>Field number for the "EntityUUID" field.</summary>

	  public long EntityUUID {
	    get { return entityUUID_; }
	    set {
	      entityUUID_ = value;
	    }
	  }
	  private long itemUID_;
		/// <summary>Field number for the "ItemUID" field.</summary>

	  public long ItemUID {
	    get { return itemUID_; }
	    set {
	      itemUID_ = value;
	    }
	  }
	  private int index_;
		/// <summary>Field number for the "index" field.</summary>

	  public int Index {
	    get { return index_; }
	    set {
	      index_ = value;
	    }
	  }
	  private int posInBackpackX_;
		/// <summary>Field number for the "posInBackpackX" field.</summary>

	  public int PosInBackpackX {
	    get { return posInBackpackX_; }
	    set {
	      posInBackpackX_ = value;
	    }
	  }
	  private int posInBackpackY_;
		/// <summary>Field number for the "posInBackpackY" field.</summary>

	  public int PosInBackpackY {
	    get { return posInBackpackY_; }
	    set {
	      posInBackpackY_ = value;
	    }
	  }
	  private int gridX_;
		/// <summary>Field number for the "GridX" field.</summary>

	  public int GridX {
	    get { return gridX_; }
	    set {
	      gridX_ = value;
	    }
	  }
	  private int gridY_;
		/// <summary>Field number for the "GridY" field.</summary>

	  public int GridY {
	    get { return gridY_; }
	    set {
	      gridY_ = value;
	    }
	  }
	  private int quantity_;
		/// <summary>Field number for the "quantity" field.</summary>

	  public int Quantity {
	    get { return quantity_; }
	    set {
	      quantity_ = value;
	    }
	  }
	  private int itemLevel_;
		/// <summary>Field number for the "ItemLevel" field.</summary>

	  public int ItemLevel {
	    get { return itemLevel_; }
	    set {
	      itemLevel_ = value;
	    }
	  }
	  /// <summary>
	  /// Tags are the field number times eight with wire type 0: 8 through 72 stand for fields 1 to
	  /// 9 in order, all varints.
	  /// </summary>
	  public void WriteTo(CodedOutputStream output) {
	    // Fields equal to zero are omitted; a receiver reads them back as the zero MergeFrom sets,
	    // so zero and absent cannot be told apart.
	    if (EntityUUID != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(EntityUUID);
	    }
	    if (ItemUID != 0L) {
	      output.WriteRawTag(16);
	      output.WriteInt64(ItemUID);
	    }
	    if (Index != 0) {
	      output.WriteRawTag(24);
	      output.WriteInt32(Index);
	    }
	    if (PosInBackpackX != 0) {
	      output.WriteRawTag(32);
	      output.WriteInt32(PosInBackpackX);
	    }
	    if (PosInBackpackY != 0) {
	      output.WriteRawTag(40);
	      output.WriteInt32(PosInBackpackY);
	    }
	    if (GridX != 0) {
	      output.WriteRawTag(48);
	      output.WriteInt32(GridX);
	    }
	    if (GridY != 0) {
	      output.WriteRawTag(56);
	      output.WriteInt32(GridY);
	    }
	    // Quantity follows the same zero rule, so an entry with quantity 0 sends no quantity field
	    // at all.
	    if (Quantity != 0) {
	      output.WriteRawTag(64);
	      output.WriteInt32(Quantity);
	    }
	    if (ItemLevel != 0) {
	      output.WriteRawTag(72);
	      output.WriteInt32(ItemLevel);
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (EntityUUID != 0L) {
	      // Varint size grows with magnitude: an EntityUUID of 300 takes 2 bytes, so 3 with its
	      // tag, while any negative long or int takes 10.
	      size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
	    }
	    if (ItemUID != 0L) {
	      size += 1 + CodedOutputStream.ComputeInt64Size(ItemUID);
	    }
	    if (Index != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(Index);
	    }
	    if (PosInBackpackX != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackX);
	    }
	    if (PosInBackpackY != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackY);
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

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    // All nine fields are zeroed first because Parser may hand back a pooled object that still
	    // holds a previous entry's values.
	    EntityUUID = 0L;
	    ItemUID = 0L;
	    Index = 0;
	    PosInBackpackX = 0;
	    PosInBackpackY = 0;
	    GridX = 0;
	    GridY = 0;
	    Quantity = 0;
	    ItemLevel = 0;
	    uint tag;
	    // The loop ends when ReadTag returns 0 at the end of input; a tag seen twice keeps the
	    // last value, and unknown tags are skipped.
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
	          ItemUID = input.ReadInt64();
	          break;
	        }
	        case 24: {
	          Index = input.ReadInt32();
	          break;
	        }
	        case 32: {
	          PosInBackpackX = input.ReadInt32();
	          break;
	        }
	        case 40: {
	          PosInBackpackY = input.ReadInt32();
	          break;
	        }
	        case 48: {
	          GridX = input.ReadInt32();
	          break;
	        }
	        case 56: {
	          GridY = input.ReadInt32();
	          break;
	        }
	        case 64: {
	          Quantity = input.ReadInt32();
	          break;
	        }
	        case 72: {
	          ItemLevel = input.ReadInt32();
	          break;
	        }
	      }
	    }
	  }
	  /// <summary>
	  /// Parser's factory fetches from MessagePool instead of allocating, relying on MergeFrom's
	  /// reset.
	  /// </summary>
	  private static readonly MessageParser<Struct_ItemInBackpack_Status> _parser = new MessageParser<Struct_ItemInBackpack_Status>(() => (Struct_ItemInBackpack_Status)MessagePool.Instance.Fetch(typeof(Struct_ItemInBackpack_Status)));
	  public static MessageParser<Struct_ItemInBackpack_Status> Parser { get { return _parser; } }
	}
}
