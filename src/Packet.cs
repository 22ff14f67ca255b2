/*
 * Defines protobuf messages for item actions (discard, merge, move, pick up, buy, sell, store) and
 * the reply to a merge. Each class keeps one field layout across three methods. WriteTo emits each
 * non-default field as a one-byte tag followed by its value. CalculateSize predicts exactly how
 * many bytes WriteTo will produce. MergeFrom resets every field, then reads tags until the input
 * ends. Parsing goes through the static Parser, whose factory takes instances from
 * MessagePool.Instance.Fetch instead of constructing them, so tag numbers must agree across all
 * three methods and with the peer that decodes them.
 */
namespace ETHotfix
{
	 /// <summary>
	 /// Carries an item id as field 2 (varint) and a scene position as field 3 (nested message).
	 /// Field 1 is not used, so an incoming tag 8 falls to the default branch and is skipped.
	 /// </summary>
	 public class Request_Discard_Items_24002 : Google.Protobuf.IMessage
	{
	    /// <summary>
	    /// Returns the shared parser built by the _parser field at the bottom of the class, so
	    /// parsed objects come from MessagePool rather than from a constructor call.
	    /// </summary>
	    public static Google.Protobuf.MessageParser<Request_Discard_Items_24002> Parser { get { return _parser; } }

	    private long disItemUUID_;
	    public long DisItemUUID
	    {
	        get { return disItemUUID_; }
	        set { disItemUUID_ = value; }
	    }

	    /// <summary>
	    /// Null means no position. A non-null but empty position still costs two bytes on the wire
	    /// (tag 26 plus a zero length) and arrives on the other side as a non-null object.
	    /// </summary>
	    private Struct_Position_In_Scene disToPosInScene_;
	    public Struct_Position_In_Scene DisToPosInScene
	    {
	        get { return disToPosInScene_; }
	        set { disToPosInScene_ = value; }
	    }

	    /// <summary>
	    /// Writes fields in ascending field-number order and omits 0 or null values. The reader
	    /// still ends up with 0 or null for an omitted field, because MergeFrom resets fields
	    /// before reading.
	    /// </summary>
	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (DisItemUUID != 0)
	        {
	            // Tag 16 is (field 2 << 3) | wire type 0, the varint form.
	            output.WriteRawTag(16);
	            output.WriteInt64(DisItemUUID);
	        }
	        if (disToPosInScene_ != null)
	        {
	            // Tag 26 is (field 3 << 3) | wire type 2. WriteMessage then writes the nested
	            // message's byte length followed by its bytes.
	            output.WriteRawTag(26);
	            output.WriteMessage(DisToPosInScene);
	        }
	    }

	    /// <summary>
	    /// Every branch here mirrors a branch in WriteTo; if the two drift apart, the size a caller
	    /// reserves will not match the bytes actually written.
	    /// </summary>
	    public int CalculateSize()
	    {
	        int size = 0;
	        if (DisItemUUID != 0)
	        {
	            // The 1 counts the tag byte, since every tag in this class is below 128 and fits
	            // in one varint byte. For example, DisItemUUID = 300 gives 1 + 2 = 3 bytes, while
	            // any negative id needs 1 + 10 = 11.
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(DisItemUUID);
	        }
	        if (disToPosInScene_ != null)
	        {
	            // ComputeMessageSize adds the varint length prefix to the nested message's own
	            // CalculateSize result.
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(DisToPosInScene);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Resets the fields first, so the result reflects only this input and not values left over
	    /// from an earlier use of a pooled instance. Within one input, a repeated tag 16 simply
	    /// overwrites the id.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	DisItemUUID = 0L;
	    	// The old position is handed to MessagePool.Instance.Recycle and then the reference is
	    	// cleared, so this message no longer points at it.
	    	if (disToPosInScene_ != null)
	        {
	            MessagePool.Instance.Recycle(disToPosInScene_);
	        }
	        disToPosInScene_ = null;
	        uint tag;
	        // ReadTag returns 0 at the end of the input, or at the end of the length limit while a
	        // nested message is being read, and that ends the loop.
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		DisItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 26:
	            	{
	                    // After the reset this is null on the first tag 26, so a fresh position is
	                    // constructed. A second tag 26 in the same input reads into the existing
	                    // object, merging its fields rather than replacing it.
	                    if (disToPosInScene_ == null)
	                    {
	                        disToPosInScene_ = new Struct_Position_In_Scene();
	                    }
	                    input.ReadMessage(disToPosInScene_);
	                    break;
	            	}
	            	default:
	                    // Unknown tags are skipped rather than rejected, including a known field
	                    // number sent with a different wire type, such as tag 18 for field 2.
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    /// <summary>
	    /// Static factory behind Parser; the cast relies on Fetch returning an object of the
	    /// requested type.
	    /// </summary>
	    private static readonly Google.Protobuf.MessageParser<Request_Discard_Items_24002> _parser = new Google.Protobuf.MessageParser<Request_Discard_Items_24002>(() => { return (Request_Discard_Items_24002)MessagePool.Instance.Fetch(typeof(Request_Discard_Items_24002)); });
	}
	 
	 /// <summary>
	 /// Two ids as varint fields 2 and 3. As in the discard request, field 1 is left unused.
	 /// </summary>
	 public class Request_Merge_Single_Items_In_Entity_Backpack_24004 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Merge_Single_Items_In_Entity_Backpack_24004> Parser { get { return _parser; } }

	    private long itemUUID_;
	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }

	    private long targetItemUUID_;
	    public long TargetItemUUID
	    {
	        get { return targetItemUUID_; }
	        set { targetItemUUID_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (ItemUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(ItemUUID);
	        }
	        if (TargetItemUUID != 0)
	        {
	            // Tag 24 is (field 3 << 3) | wire type 0.
	            output.WriteRawTag(24);
	            output.WriteInt64(TargetItemUUID);
	        }
	    }

	    /// <summary>
	    /// Each present id costs one tag byte plus its varint; with both ids set to 1 the total is
	    /// 2 + 2 = 4 bytes.
	    /// </summary>
	    public int CalculateSize()
	    {
	        int size = 0;
	        if (ItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUUID);
	        }
	        if (TargetItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TargetItemUUID);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Both ids return to 0 first, so input without field 3 yields TargetItemUUID 0 rather than
	    /// a stale value.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	ItemUUID = 0L;
	    	TargetItemUUID = 0L;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		ItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 24:
	            	{
	            		TargetItemUUID = input.ReadInt64();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    private static readonly Google.Protobuf.MessageParser<Request_Merge_Single_Items_In_Entity_Backpack_24004> _parser = new Google.Protobuf.MessageParser<Request_Merge_Single_Items_In_Entity_Backpack_24004>(() => { return (Request_Merge_Single_Items_In_Entity_Backpack_24004)MessagePool.Instance.Fetch(typeof(Request_Merge_Single_Items_In_Entity_Backpack_24004)); });
	}
	 /// <summary>
	 /// Reply carrying three ids (fields 1–3), three lists of ids (fields 4–6) and an int error
	 /// code (field 7). Unlike most of the requests above, it uses field 1.
	 /// </summary>
	 public class Response_Merge_Single_Items_In_Entity_Backpack_24005 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Response_Merge_Single_Items_In_Entity_Backpack_24005> Parser { get { return _parser; } }

	    private long entityUUID_;
	    public long EntityUUID
	    {
	        get { return entityUUID_; }
	        set { entityUUID_ = value; }
	    }

	    private long itemUUID_;
	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }

	    private long targetItemUUID_;
	    public long TargetItemUUID
	    {
	        get { return targetItemUUID_; }
	        set { targetItemUUID_ = value; }
	    }

	    /// <summary>
	    /// The codec's tag 34 is field 4 with wire type 2, which selects packed encoding: one tag,
	    /// one length, then the varints back to back.
	    /// </summary>
	    private static readonly Google.Protobuf.FieldCodec<long> _repeated_deleteItemUUID_codec = Google.Protobuf.FieldCodec.ForInt64(34);
	    /// <summary>
	    /// Created once per instance and cleared in MergeFrom rather than replaced, so the same
	    /// list object is kept across parses.
	    /// </summary>
	    private Google.Protobuf.Collections.RepeatedField<long> deleteItemUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();
	    public Google.Protobuf.Collections.RepeatedField<long> DeleteItemUUID
	    {
	        get { return deleteItemUUID_; }
	        set { deleteItemUUID_ = value; }
	    }

	    /// <summary>
	    /// Tag 42 is field 5 in packed form.
	    /// </summary>
	    private static readonly Google.Protobuf.FieldCodec<long> _repeated_upgradedItemUUID_codec = Google.Protobuf.FieldCodec.ForInt64(42);
	    private Google.Protobuf.Collections.RepeatedField<long> upgradedItemUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();
	    public Google.Protobuf.Collections.RepeatedField<long> UpgradedItemUUID
	    {
	        get { return upgradedItemUUID_; }
	        set { upgradedItemUUID_ = value; }
	    }

	    /// <summary>
	    /// Tag 50 is field 6 in packed form.
	    /// </summary>
	    private static readonly Google.Protobuf.FieldCodec<long> _repeated_downgradedItemUUID_codec = Google.Protobuf.FieldCodec.ForInt64(50);
	    private Google.Protobuf.Collections.RepeatedField<long> downgradedItemUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();
	    public Google.Protobuf.Collections.RepeatedField<long> DowngradedItemUUID
	    {
	        get { return downgradedItemUUID_; }
	        set { downgradedItemUUID_ = value; }
	    }

	    /// <summary>
	    /// Field 7, sent as an int32 varint and omitted when 0.
	    /// </summary>
	    private int error_;
	    public int Error
	    {
	        get { return error_; }
	        set { error_ = value; }
	    }

	    /// <summary>
	    /// Writes fields 1 to 7 in order; scalar fields are skipped when 0.
	    /// </summary>
	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (EntityUUID != 0)
	        {
	            output.WriteRawTag(8);
	            output.WriteInt64(EntityUUID);
	        }
	        if (ItemUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(ItemUUID);
	        }
	        if (TargetItemUUID != 0)
	        {
	            output.WriteRawTag(24);
	            output.WriteInt64(TargetItemUUID);
	        }
            // An empty list writes nothing. Otherwise RepeatedField.WriteTo writes tag 34, the
            // byte length of the packed values, and then the values.
            deleteItemUUID_.WriteTo(output, _repeated_deleteItemUUID_codec);
            upgradedItemUUID_.WriteTo(output, _repeated_upgradedItemUUID_codec);
            downgradedItemUUID_.WriteTo(output, _repeated_downgradedItemUUID_codec);
	        if (Error != 0)
	        {
	            output.WriteRawTag(56);
	            // WriteInt32 sign-extends a negative value to a ten-byte varint, so Error = -1
	            // costs 11 bytes with its tag.
	            output.WriteInt32(Error);
	        }
	    }

	    public int CalculateSize()
	    {
	        int size = 0;
	        if (EntityUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EntityUUID);
	        }
	        if (ItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUUID);
	        }
	        if (TargetItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TargetItemUUID);
	        }
            // Includes the tag and the length prefix for a non-empty list. For example, {1, 300}
            // packs into 1 + 2 = 3 data bytes, plus one tag byte and one length byte, for 5 in
            // all; an empty list adds 0.
            size += deleteItemUUID_.CalculateSize(_repeated_deleteItemUUID_codec);
            size += upgradedItemUUID_.CalculateSize(_repeated_upgradedItemUUID_codec);
            size += downgradedItemUUID_.CalculateSize(_repeated_downgradedItemUUID_codec);
	        if (Error != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Clears the lists in place instead of allocating new ones, then reads. Ids from several
	    /// occurrences of the same list field are appended, not replaced.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	EntityUUID = 0L;
	    	ItemUUID = 0L;
	    	TargetItemUUID = 0L;
	    	deleteItemUUID_.Clear();
	    	upgradedItemUUID_.Clear();
	    	downgradedItemUUID_.Clear();
	    	Error = 0;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 8:
	            	{
	            		EntityUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 16:
	            	{
	            		ItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 24:
	            	{
	            		TargetItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		// 32 is field 4 as a single unpacked varint and 34 is its packed form.
	        		// AddEntriesFrom accepts both, so either encoding from the sender lands in the
	        		// same list.
	        		case 32:
	        		case 34:
	            	{
	                    deleteItemUUID_.AddEntriesFrom(input, _repeated_deleteItemUUID_codec);
	                    break;
	            	}
	        		// The same pair for field 5: 40 is unpacked, 42 is packed.
	        		case 40:
	        		case 42:
	            	{
	                    upgradedItemUUID_.AddEntriesFrom(input, _repeated_upgradedItemUUID_codec);
	                    break;
	            	}
	        		// The same pair for field 6: 48 is unpacked, 50 is packed.
	        		case 48:
	        		case 50:
	            	{
	                    downgradedItemUUID_.AddEntriesFrom(input, _repeated_downgradedItemUUID_codec);
	                    break;
	            	}
	        		case 56:
	            	{
	            		// Tag 56 is (field 7 << 3) | wire type 0.
	            		Error = input.ReadInt32();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    /// <summary>
	    /// Static factory behind Parser, drawing instances from MessagePool like the other
	    /// messages.
	    /// </summary>
	    private static readonly Google.Protobuf.MessageParser<Response_Merge_Single_Items_In_Entity_Backpack_24005> _parser = new Google.Protobuf.MessageParser<Response_Merge_Single_Items_In_Entity_Backpack_24005>(() => { return (Response_Merge_Single_Items_In_Entity_Backpack_24005)MessagePool.Instance.Fetch(typeof(Response_Merge_Single_Items_In_Entity_Backpack_24005)); });
	}
	 
	 /// <summary>
	 /// Item id in field 2 and a backpack cell as int32 fields 3 and 4. A coordinate of 0 is not
	 /// written, and the reader still sees 0 because MergeFrom resets it.
	 /// </summary>
	 public class Request_Move_The_Location_Of_Item_In_The_Backpack_24006 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Move_The_Location_Of_Item_In_The_Backpack_24006> Parser { get { return _parser; } }

	    private long itemUUID_;
	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }

	    private int posInBackpackX_;
	    public int PosInBackpackX
	    {
	        get { return posInBackpackX_; }
	        set { posInBackpackX_ = value; }
	    }

	    private int posInBackpackY_;
	    public int PosInBackpackY
	    {
	        get { return posInBackpackY_; }
	        set { posInBackpackY_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (ItemUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(ItemUUID);
	        }
	        if (PosInBackpackX != 0)
	        {
	            output.WriteRawTag(24);
	            // A negative coordinate becomes a ten-byte varint, so X = -1 takes 11 bytes with
	            // its tag, which matches ComputeInt32Size in CalculateSize.
	            output.WriteInt32(PosInBackpackX);
	        }
	        if (PosInBackpackY != 0)
	        {
	            output.WriteRawTag(32);
	            output.WriteInt32(PosInBackpackY);
	        }
	    }

	    /// <summary>
	    /// For ItemUUID 5, X 2 and Y 3, each field is one tag byte plus one value byte, giving 2 +
	    /// 2 + 2 = 6 bytes.
	    /// </summary>
	    public int CalculateSize()
	    {
	        int size = 0;
	        if (ItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUUID);
	        }
	        if (PosInBackpackX != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackX);
	        }
	        if (PosInBackpackY != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackY);
	        }
	        return size;
	    }

	    /// <summary>
	    /// All three fields return to 0 before reading, so a move to cell (0, 0), which sends
	    /// neither coordinate, still parses as (0, 0).
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	ItemUUID = 0L;
	    	PosInBackpackX = 0;
	    	PosInBackpackY = 0;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		ItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 24:
	            	{
	            		PosInBackpackX = input.ReadInt32();
	                    break;
	            	}
	        		// Tag 32 here is a plain int32 in field 4, not the unpacked list form it has
	        		// in the merge reply.
	        		case 32:
	            	{
	            		PosInBackpackY = input.ReadInt32();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    private static readonly Google.Protobuf.MessageParser<Request_Move_The_Location_Of_Item_In_The_Backpack_24006> _parser = new Google.Protobuf.MessageParser<Request_Move_The_Location_Of_Item_In_The_Backpack_24006>(() => { return (Request_Move_The_Location_Of_Item_In_The_Backpack_24006)MessagePool.Instance.Fetch(typeof(Request_Move_The_Location_Of_Item_In_The_Backpack_24006)); });
	}
	 
	 /// <summary>
	 /// Only an item id in field 2. A zero id produces an empty message of 0 bytes, and parsing
	 /// empty input gives ItemUUID 0.
	 /// </summary>
	 public class Request_Pick_Up_Items_Auto_24008 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Pick_Up_Items_Auto_24008> Parser { get { return _parser; } }

	    private long itemUUID_;
	    public long ItemUUID
	    {
	        get { return itemUUID_; }
	        set { itemUUID_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (ItemUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(ItemUUID);
	        }
	    }

	    public int CalculateSize()
	    {
	        int size = 0;
	        if (ItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemUUID);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Any tag other than 16 is skipped, so only a varint in field 2 affects the result.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	ItemUUID = 0L;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		ItemUUID = input.ReadInt64();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    /// <summary>
	    /// Static factory behind Parser, drawing instances from MessagePool.
	    /// </summary>
	    private static readonly Google.Protobuf.MessageParser<Request_Pick_Up_Items_Auto_24008> _parser = new Google.Protobuf.MessageParser<Request_Pick_Up_Items_Auto_24008>(() => { return (Request_Pick_Up_Items_Auto_24008)MessagePool.Instance.Fetch(typeof(Request_Pick_Up_Items_Auto_24008)); });
	}
	 
	 /// <summary>
	 /// Shop id, item id and a backpack cell in fields 2 to 5, all varints.
	 /// </summary>
	 public class Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010> Parser { get { return _parser; } }

	    private long nPCShopUUID_;
	    public long NPCShopUUID
	    {
	        get { return nPCShopUUID_; }
	        set { nPCShopUUID_ = value; }
	    }

	    private long purchasedItemUUID_;
	    public long PurchasedItemUUID
	    {
	        get { return purchasedItemUUID_; }
	        set { purchasedItemUUID_ = value; }
	    }

	    private int posInBackpackX_;
	    public int PosInBackpackX
	    {
	        get { return posInBackpackX_; }
	        set { posInBackpackX_ = value; }
	    }

	    private int posInBackpackY_;
	    public int PosInBackpackY
	    {
	        get { return posInBackpackY_; }
	        set { posInBackpackY_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (NPCShopUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(NPCShopUUID);
	        }
	        if (PurchasedItemUUID != 0)
	        {
	            output.WriteRawTag(24);
	            output.WriteInt64(PurchasedItemUUID);
	        }
	        if (PosInBackpackX != 0)
	        {
	            output.WriteRawTag(32);
	            output.WriteInt32(PosInBackpackX);
	        }
	        if (PosInBackpackY != 0)
	        {
	            // Tag 40 is (field 5 << 3) | wire type 0.
	            output.WriteRawTag(40);
	            output.WriteInt32(PosInBackpackY);
	        }
	    }

	    /// <summary>
	    /// With NPCShopUUID 1, PurchasedItemUUID 1 and the cell left at 0, only two fields are
	    /// counted, giving 4 bytes.
	    /// </summary>
	    public int CalculateSize()
	    {
	        int size = 0;
	        if (NPCShopUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NPCShopUUID);
	        }
	        if (PurchasedItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PurchasedItemUUID);
	        }
	        if (PosInBackpackX != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackX);
	        }
	        if (PosInBackpackY != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInBackpackY);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Resets all four fields so that omitted zero coordinates read back as 0.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	NPCShopUUID = 0L;
	    	PurchasedItemUUID = 0L;
	    	PosInBackpackX = 0;
	    	PosInBackpackY = 0;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		NPCShopUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 24:
	            	{
	            		PurchasedItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 32:
	            	{
	            		PosInBackpackX = input.ReadInt32();
	                    break;
	            	}
	        		case 40:
	            	{
	            		PosInBackpackY = input.ReadInt32();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    /// <summary>
	    /// Static factory behind Parser, drawing instances from MessagePool.
	    /// </summary>
	    private static readonly Google.Protobuf.MessageParser<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010> _parser = new Google.Protobuf.MessageParser<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010>(() => { return (Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010)MessagePool.Instance.Fetch(typeof(Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010)); });
	}
	 
	 /// <summary>
	 /// The shop purchase request without the cell fields. Because fields 2 and 3 are numbered the
	 /// same, bytes of the longer request parsed here keep both ids and skip tags 32 and 40.
	 /// </summary>
	 public class Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_Auto_24012 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_Auto_24012> Parser { get { return _parser; } }

	    private long nPCShopUUID_;
	    public long NPCShopUUID
	    {
	        get { return nPCShopUUID_; }
	        set { nPCShopUUID_ = value; }
	    }

	    private long purchasedItemUUID_;
	    public long PurchasedItemUUID
	    {
	        get { return purchasedItemUUID_; }
	        set { purchasedItemUUID_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (NPCShopUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(NPCShopUUID);
	        }
	        if (PurchasedItemUUID != 0)
	        {
	            output.WriteRawTag(24);
	            output.WriteInt64(PurchasedItemUUID);
	        }
	    }

	    public int CalculateSize()
	    {
	        int size = 0;
	        if (NPCShopUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NPCShopUUID);
	        }
	        if (PurchasedItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PurchasedItemUUID);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Both ids return to 0 before the loop, and tags other than 16 and 24 are skipped.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	NPCShopUUID = 0L;
	    	PurchasedItemUUID = 0L;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		NPCShopUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 24:
	            	{
	            		PurchasedItemUUID = input.ReadInt64();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    private static readonly Google.Protobuf.MessageParser<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_Auto_24012> _parser = new Google.Protobuf.MessageParser<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_Auto_24012>(() => { return (Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_Auto_24012)MessagePool.Instance.Fetch(typeof(Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_Auto_24012)); });
	}
	 
	 /// <summary>
	 /// Shop id in field 2 and the item to sell in field 3, both 64-bit varints.
	 /// </summary>
	 public class Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014> Parser { get { return _parser; } }

	    private long nPCShopUUID_;
	    public long NPCShopUUID
	    {
	        get { return nPCShopUUID_; }
	        set { nPCShopUUID_ = value; }
	    }

	    private long sellItemUUID_;
	    public long SellItemUUID
	    {
	        get { return sellItemUUID_; }
	        set { sellItemUUID_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (NPCShopUUID != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt64(NPCShopUUID);
	        }
	        if (SellItemUUID != 0)
	        {
	            output.WriteRawTag(24);
	            output.WriteInt64(SellItemUUID);
	        }
	    }

	    public int CalculateSize()
	    {
	        int size = 0;
	        if (NPCShopUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NPCShopUUID);
	        }
	        if (SellItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SellItemUUID);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Both ids return to 0 before the loop, so a missing field reads as 0.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	NPCShopUUID = 0L;
	    	SellItemUUID = 0L;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 16:
	            	{
	            		NPCShopUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 24:
	            	{
	            		SellItemUUID = input.ReadInt64();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    /// <summary>
	    /// Static factory behind Parser, drawing instances from MessagePool.
	    /// </summary>
	    private static readonly Google.Protobuf.MessageParser<Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014> _parser = new Google.Protobuf.MessageParser<Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014>(() => { return (Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014)MessagePool.Instance.Fetch(typeof(Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014)); });
	}
	 
	 /// <summary>
	 /// Unlike the backpack move request, fields start at 1: the item id is field 1 (tag 8) and the
	 /// warehouse cell is int32 fields 2 and 3. Tag 16 therefore means a coordinate here, not an
	 /// id.
	 /// </summary>
	 public class Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015> Parser { get { return _parser; } }

	    private long movedItemUUID_;
	    public long MovedItemUUID
	    {
	        get { return movedItemUUID_; }
	        set { movedItemUUID_ = value; }
	    }

	    private int posInWarehouseX_;
	    public int PosInWarehouseX
	    {
	        get { return posInWarehouseX_; }
	        set { posInWarehouseX_ = value; }
	    }

	    private int posInWarehouseY_;
	    public int PosInWarehouseY
	    {
	        get { return posInWarehouseY_; }
	        set { posInWarehouseY_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (MovedItemUUID != 0)
	        {
	            // Tag 8 is (field 1 << 3) | wire type 0.
	            output.WriteRawTag(8);
	            output.WriteInt64(MovedItemUUID);
	        }
	        if (PosInWarehouseX != 0)
	        {
	            output.WriteRawTag(16);
	            output.WriteInt32(PosInWarehouseX);
	        }
	        if (PosInWarehouseY != 0)
	        {
	            output.WriteRawTag(24);
	            output.WriteInt32(PosInWarehouseY);
	        }
	    }

	    /// <summary>
	    /// For MovedItemUUID 7 and a cell of (1, 0), only two fields are counted, giving 2 + 2 = 4
	    /// bytes.
	    /// </summary>
	    public int CalculateSize()
	    {
	        int size = 0;
	        if (MovedItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(MovedItemUUID);
	        }
	        if (PosInWarehouseX != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInWarehouseX);
	        }
	        if (PosInWarehouseY != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosInWarehouseY);
	        }
	        return size;
	    }

	    /// <summary>
	    /// Resets the id and both coordinates before reading, so omitted zero coordinates read back
	    /// as 0.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	MovedItemUUID = 0L;
	    	PosInWarehouseX = 0;
	    	PosInWarehouseY = 0;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 8:
	            	{
	            		MovedItemUUID = input.ReadInt64();
	                    break;
	            	}
	        		case 16:
	            	{
	            		PosInWarehouseX = input.ReadInt32();
	                    break;
	            	}
	        		case 24:
	            	{
	            		PosInWarehouseY = input.ReadInt32();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    private static readonly Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015> _parser = new Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015>(() => { return (Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015)MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015)); });
	}
	 
	 /// <summary>
	 /// Only the moved item id, in field 1. A zero id yields an empty 0-byte message.
	 /// </summary>
	 public class Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_Auto_24016 : Google.Protobuf.IMessage
	{
	    public static Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_Auto_24016> Parser { get { return _parser; } }

	    private long movedItemUUID_;
	    public long MovedItemUUID
	    {
	        get { return movedItemUUID_; }
	        set { movedItemUUID_ = value; }
	    }

	    public void WriteTo(Google.Protobuf.CodedOutputStream output)
	    {
	        if (MovedItemUUID != 0)
	        {
	            output.WriteRawTag(8);
	            output.WriteInt64(MovedItemUUID);
	        }
	    }

	    public int CalculateSize()
	    {
	        int size = 0;
	        if (MovedItemUUID != 0)
	        {
	            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(MovedItemUUID);
	        }
	        return size;
	    }

	    /// <summary>
	    /// The id returns to 0 first, and any tag other than 8 is skipped.
	    /// </summary>
	    public void MergeFrom(Google.Protobuf.CodedInputStream input)
	    {
	    	MovedItemUUID = 0L;
	        uint tag;
	        while ((tag = input.ReadTag()) != 0)
	        {
	        	switch(tag)
	        	{
	        		case 8:
	            	{
	            		MovedItemUUID = input.ReadInt64();
	                    break;
	            	}
	            	default:
	                    input.SkipLastField();
	                    break;
	            }
	        }
	    }
	    /// <summary>
	    /// Static factory behind Parser, drawing instances from MessagePool.
	    /// </summary>
	    private static readonly Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_Auto_24016> _parser = new Google.Protobuf.MessageParser<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_Auto_24016>(() => { return (Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_Auto_24016)MessagePool.Instance.Fetch(typeof(Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_Auto_24016)); });
	}
	
}
