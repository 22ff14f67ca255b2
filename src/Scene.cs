/*
 * Defines protobuf wire messages for scene entities (status records named for bosses, summons,
 * NPCs, items, buildings and sellswords) and a request that carries an entity UUID with the
 * sender's position. Each class implements the codec by hand. CalculateSize predicts the byte
 * count, WriteTo emits only non-default fields in ascending field-number order, and MergeFrom
 * clears every field and then reads tags until input ends, skipping unknown ones. Parsers take
 * instances from MessagePool, and MergeFrom hands any earlier nested position back to that pool.
 * CalculateSize and WriteTo must stay in step, because a nested message's length prefix comes from
 * its size.
 */
using Google.Protobuf;

namespace ETHotfix
{
	//三元组「怪物」
	public class Struct_Boss_Status : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Empty constructor: every field starts at its protobuf default (0 or null), so a fresh
		/// instance serializes to zero bytes.
		/// </summary>
		public Struct_Boss_Status()
		{
		}

		/// <summary>
		/// Shared parser whose factory fetches instances from MessagePool, so a parsed message may
		/// be a reused object rather than a new one.
		/// </summary>
		public static MessageParser<Struct_Boss_Status> Parser { get { return _parser; } }

		/// <summary>
		/// Built once per type. The lambda runs each time the parser needs a target instance to
		/// merge into.
		/// </summary>
		private static readonly MessageParser<Struct_Boss_Status> _parser = new MessageParser<Struct_Boss_Status>(() => (Struct_Boss_Status)MessagePool.Instance.Fetch(typeof(Struct_Boss_Status)));

		private long entityUUID_;
		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}

		private int index_;
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}

		private Struct_Position_In_Scene posInScene_;
		public Struct_Position_In_Scene PosInScene
		{
			get { return posInScene_; }
			set
			{
				posInScene_ = value;
			}
		}

		private int stateOfEntry_;
		public int StateOfEntry
		{
			get { return stateOfEntry_; }
			set
			{
				stateOfEntry_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Proto3 rule: a zero value is not written. MergeFrom's reset restores zero when the
			// field is absent, so omitting it loses nothing.
			if (EntityUUID != 0L)
			{
				// Tag 8 = (field 1 << 3) | wire type 0 (varint). Likewise field 2 varint gives 16,
				// and field 4 length-delimited gives 34 = (4 << 3) | 2.
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			// Field number 3 is not used in this layout. The position goes out as field 4: a
			// length prefix followed by the nested message bytes.
			if (posInScene_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(PosInScene);
			}
			// Tag 40 = (5 << 3) | 0, a varint int32.
			if (StateOfEntry != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(StateOfEntry);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (EntityUUID != 0L)
			{
				// One byte for the tag, because field numbers 1 to 15 fit in a single tag byte.
				// ComputeInt64Size adds the varint length: 300 takes 2 bytes, so a UUID of 300
				// adds 3 in total, and a negative value takes 10.
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (posInScene_ != null)
			{
				// ComputeMessageSize includes the nested length prefix, so it relies on the nested
				// message's CalculateSize matching what its WriteTo emits.
				size += 1 + CodedOutputStream.ComputeMessageSize(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(StateOfEntry);
			}
			return size;
		}

		/// <summary>
		/// Replaces rather than merges: every field is reset before reading, so a pooled or
		/// previously filled instance keeps no stale values.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			entityUUID_ = 0L;
			index_ = 0;
			if (posInScene_ != null)
			{
				// The old position returns to the pool. Any reference to it obtained earlier
				// through PosInScene may later hold another message's values.
				MessagePool.Instance.Recycle(posInScene_);
			}
			posInScene_ = null;
			stateOfEntry_ = 0;
			uint tag;
			// ReadTag returns 0 at the end of input, or at the length limit when this message is
			// nested, and that ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							EntityUUID = input.ReadInt64();
							break;
						}
					case 16:
						{
							Index = input.ReadInt32();
							break;
						}
					case 34:
						{
							// Null on the first tag 34 after the reset above. A second tag 34 in
							// the same input reads into this same object instead of allocating
							// another.
							if (posInScene_ == null)
							{
								posInScene_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(posInScene_);
							break;
						}
					case 40:
						{
							StateOfEntry = input.ReadInt32();
							break;
						}
					default:
						{
							// Tags this class does not define are skipped with their payload, so
							// input carrying extra fields still decodes.
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}

	//召唤「召唤怪」
	public class Struct_Summon_Beast_Status : Google.Protobuf.IMessage
	{
		public Struct_Summon_Beast_Status()
		{
		}

		/// <summary>
		/// Same pooled-parser pattern as the other messages in this namespace.
		/// </summary>
		public static MessageParser<Struct_Summon_Beast_Status> Parser { get { return _parser; } }

		private static readonly MessageParser<Struct_Summon_Beast_Status> _parser = new MessageParser<Struct_Summon_Beast_Status>(() => (Struct_Summon_Beast_Status)MessagePool.Instance.Fetch(typeof(Struct_Summon_Beast_Status)));

		private long entityUUID_;
		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}

		private int index_;
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}

		private long belongEntityUUID_;
		public long BelongEntityUUID
		{
			get { return belongEntityUUID_; }
			set
			{
				belongEntityUUID_ = value;
			}
		}

		/// <summary>
		/// Starts as "" and the setter rejects null through CheckNotNull, which throws
		/// ArgumentNullException. WriteTo and CalculateSize therefore read Length without a null
		/// check.
		/// </summary>
		private string belongEntityName_ = "";
		public string BelongEntityName
		{
			get { return belongEntityName_; }
			set
			{
				belongEntityName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private Struct_Position_In_Scene posInScene_;
		public Struct_Position_In_Scene PosInScene
		{
			get { return posInScene_; }
			set
			{
				posInScene_ = value;
			}
		}

		private int stateOfEntry_;
		public int StateOfEntry
		{
			get { return stateOfEntry_; }
			set
			{
				stateOfEntry_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			// Field 3, tag 24 = (3 << 3) | 0. This slot is unused in the boss layout.
			if (BelongEntityUUID != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(BelongEntityUUID);
			}
			// An empty name is not written. Here tag 34 is field 4 as a string, and the position
			// moves to field 5 (tag 42), so this layout does not match the boss message's field
			// numbers.
			if (BelongEntityName.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(BelongEntityName);
			}
			if (posInScene_ != null)
			{
				output.WriteRawTag(42);
				output.WriteMessage(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(StateOfEntry);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (BelongEntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(BelongEntityUUID);
			}
			if (BelongEntityName.Length != 0)
			{
				// ComputeStringSize counts the UTF-8 bytes plus their length prefix. A 3-character
				// ASCII name adds 1 + 1 + 3 = 5.
				size += 1 + CodedOutputStream.ComputeStringSize(BelongEntityName);
			}
			if (posInScene_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(StateOfEntry);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			entityUUID_ = 0L;
			index_ = 0;
			belongEntityUUID_ = 0L;
			// Reset to "" rather than null, keeping the non-null rule that the setter enforces.
			belongEntityName_ = "";
			if (posInScene_ != null)
			{
				MessagePool.Instance.Recycle(posInScene_);
			}
			posInScene_ = null;
			stateOfEntry_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							EntityUUID = input.ReadInt64();
							break;
						}
					case 16:
						{
							Index = input.ReadInt32();
							break;
						}
					case 24:
						{
							BelongEntityUUID = input.ReadInt64();
							break;
						}
					case 34:
						{
							// Assigning through the property applies the same null check as any
							// other caller.
							BelongEntityName = input.ReadString();
							break;
						}
					case 42:
						{
							if (posInScene_ == null)
							{
								posInScene_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(posInScene_);
							break;
						}
					case 48:
						{
							StateOfEntry = input.ReadInt32();
							break;
						}
					default:
						{
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}

	//普通NPC
	public class Struct_NPC_Status : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Defaults as in the other messages: a fresh instance writes nothing.
		/// </summary>
		public Struct_NPC_Status()
		{
		}

		public static MessageParser<Struct_NPC_Status> Parser { get { return _parser; } }

		private static readonly MessageParser<Struct_NPC_Status> _parser = new MessageParser<Struct_NPC_Status>(() => (Struct_NPC_Status)MessagePool.Instance.Fetch(typeof(Struct_NPC_Status)));

		private long entityUUID_;
		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}

		private int index_;
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}

		/// <summary>
		/// TypeID takes field 3 (tag 24), which the boss and sellsword layouts leave unused.
		/// </summary>
		private int typeID_;
		public int TypeID
		{
			get { return typeID_; }
			set
			{
				typeID_ = value;
			}
		}

		private Struct_Position_In_Scene posInScene_;
		public Struct_Position_In_Scene PosInScene
		{
			get { return posInScene_; }
			set
			{
				posInScene_ = value;
			}
		}

		/// <summary>
		/// Writes fields 1, 2, 3 and 4 in order. There is no StateOfEntry in this layout.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			if (TypeID != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(TypeID);
			}
			if (posInScene_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(PosInScene);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (TypeID != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TypeID);
			}
			if (posInScene_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PosInScene);
			}
			return size;
		}

		/// <summary>
		/// A tag 40 arriving here has no matching case, so the default branch skips it.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			entityUUID_ = 0L;
			index_ = 0;
			typeID_ = 0;
			if (posInScene_ != null)
			{
				MessagePool.Instance.Recycle(posInScene_);
			}
			posInScene_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							EntityUUID = input.ReadInt64();
							break;
						}
					case 16:
						{
							Index = input.ReadInt32();
							break;
						}
					case 24:
						{
							TypeID = input.ReadInt32();
							break;
						}
					case 34:
						{
							if (posInScene_ == null)
							{
								posInScene_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(posInScene_);
							break;
						}
					default:
						{
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}

	//道具
	public class Struct_Item_Status : Google.Protobuf.IMessage
	{
		public Struct_Item_Status()
		{
		}

		public static MessageParser<Struct_Item_Status> Parser { get { return _parser; } }

		private static readonly MessageParser<Struct_Item_Status> _parser = new MessageParser<Struct_Item_Status>(() => (Struct_Item_Status)MessagePool.Instance.Fetch(typeof(Struct_Item_Status)));

		/// <summary>
		/// ItemUID occupies field 1. Fields 2, 4 and 5 follow the boss layout, and fields 6 to 16
		/// follow after them.
		/// </summary>
		private long itemUID_;
		public long ItemUID
		{
			get { return itemUID_; }
			set
			{
				itemUID_ = value;
			}
		}

		private int index_;
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}

		private Struct_Position_In_Scene posInScene_;
		public Struct_Position_In_Scene PosInScene
		{
			get { return posInScene_; }
			set
			{
				posInScene_ = value;
			}
		}

		private int stateOfEntry_;
		public int StateOfEntry
		{
			get { return stateOfEntry_; }
			set
			{
				stateOfEntry_ = value;
			}
		}

		private long discardedEntityUUID_;
		public long DiscardedEntityUUID
		{
			get { return discardedEntityUUID_; }
			set
			{
				discardedEntityUUID_ = value;
			}
		}

		private int itemLevel_;
		public int ItemLevel
		{
			get { return itemLevel_; }
			set
			{
				itemLevel_ = value;
			}
		}

		private int itemQuantity_;
		public int ItemQuantity
		{
			get { return itemQuantity_; }
			set
			{
				itemQuantity_ = value;
			}
		}

		private bool hasSet_;
		public bool HasSet
		{
			get { return hasSet_; }
			set
			{
				hasSet_ = value;
			}
		}

		private bool hasSkill_;
		public bool HasSkill
		{
			get { return hasSkill_; }
			set
			{
				hasSkill_ = value;
			}
		}

		private bool hasExecllentOption_;
		public bool HasExecllentOption
		{
			get { return hasExecllentOption_; }
			set
			{
				hasExecllentOption_ = value;
			}
		}

		private bool hasLucky_;
		public bool HasLucky
		{
			get { return hasLucky_; }
			set
			{
				hasLucky_ = value;
			}
		}

		private bool hasIdte_;
		public bool HasIdte
		{
			get { return hasIdte_; }
			set
			{
				hasIdte_ = value;
			}
		}

		/// <summary>
		/// Starts as an empty list. MergeFrom clears it in place, so a list reference held before
		/// parsing sees the newly read owners.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<long> itemOwner_ = new Google.Protobuf.Collections.RepeatedField<long>();
		public Google.Protobuf.Collections.RepeatedField<long> ItemOwner
		{
			get { return itemOwner_; }
			set
			{
				itemOwner_ = value;
			}
		}

		private long guardTimeTill_;
		public long GuardTimeTill
		{
			get { return guardTimeTill_; }
			set
			{
				guardTimeTill_ = value;
			}
		}

		private int setId_;
		public int SetId
		{
			get { return setId_; }
			set
			{
				setId_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ItemUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(ItemUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			if (posInScene_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(StateOfEntry);
			}
			if (DiscardedEntityUUID != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(DiscardedEntityUUID);
			}
			if (ItemLevel != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(ItemLevel);
			}
			if (ItemQuantity != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt32(ItemQuantity);
			}
			// Booleans are written only when true. Each costs a tag byte plus one byte for the
			// value 1, hence 1 + 1 in CalculateSize.
			if (HasSet != false)
			{
				output.WriteRawTag(72);
				output.WriteBool(HasSet);
			}
			if (HasSkill != false)
			{
				output.WriteRawTag(80);
				output.WriteBool(HasSkill);
			}
			if (HasExecllentOption != false)
			{
				output.WriteRawTag(88);
				output.WriteBool(HasExecllentOption);
			}
			if (HasLucky != false)
			{
				output.WriteRawTag(96);
				output.WriteBool(HasLucky);
			}
			if (HasIdte != false)
			{
				output.WriteRawTag(104);
				output.WriteBool(HasIdte);
			}
			// Writes every owner with the codec's tag 114 (field 14, length-delimited), which is
			// the packed form: one tag, one length, then each value as a varint. An empty list
			// writes nothing.
			itemOwner_.WriteTo(output, _repeated_itemOwner_codec);
			if (GuardTimeTill != 0L)
			{
				// Tag 120 = (15 << 3) | 0. Field 15 is the last field number whose tag fits in one
				// byte.
				output.WriteRawTag(120);
				output.WriteInt64(GuardTimeTill);
			}
			if (SetId != 0)
			{
				// Field 16 as a varint gives 128, which needs two varint bytes: 0x80 then 0x01.
				output.WriteRawTag(128, 1);
				output.WriteInt32(SetId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (ItemUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(ItemUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (posInScene_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(StateOfEntry);
			}
			if (DiscardedEntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(DiscardedEntityUUID);
			}
			if (ItemLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ItemLevel);
			}
			if (ItemQuantity != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ItemQuantity);
			}
			if (HasSet != false)
			{
				size += 1 + 1;
			}
			if (HasSkill != false)
			{
				size += 1 + 1;
			}
			if (HasExecllentOption != false)
			{
				size += 1 + 1;
			}
			if (HasLucky != false)
			{
				size += 1 + 1;
			}
			if (HasIdte != false)
			{
				size += 1 + 1;
			}
			// Covers the tag, the length prefix and the values. Owners {1, 2} give 1 + 1 + 2 = 4
			// bytes.
			size += itemOwner_.CalculateSize(_repeated_itemOwner_codec);
			if (GuardTimeTill != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(GuardTimeTill);
			}
			if (SetId != 0)
			{
				// 2 rather than 1, because SetId's tag takes two bytes.
				size += 2 + CodedOutputStream.ComputeInt32Size(SetId);
			}
			return size;
		}

		/// <summary>
		/// Declared next to MergeFrom but also used by WriteTo and CalculateSize. Static readonly
		/// fields are initialized before any instance method runs.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<long> _repeated_itemOwner_codec = Google.Protobuf.FieldCodec.ForInt64(114);
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			itemUID_ = 0L;
			index_ = 0;
			if (posInScene_ != null)
			{
				MessagePool.Instance.Recycle(posInScene_);
			}
			posInScene_ = null;
			stateOfEntry_ = 0;
			discardedEntityUUID_ = 0L;
			itemLevel_ = 0;
			itemQuantity_ = 0;
			hasSet_ = false;
			hasSkill_ = false;
			hasExecllentOption_ = false;
			hasLucky_ = false;
			hasIdte_ = false;
			// Cleared rather than replaced, so the same list object survives pooling and reuse.
			itemOwner_.Clear();
			guardTimeTill_ = 0L;
			setId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							ItemUID = input.ReadInt64();
							break;
						}
					case 16:
						{
							Index = input.ReadInt32();
							break;
						}
					case 34:
						{
							if (posInScene_ == null)
							{
								posInScene_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(posInScene_);
							break;
						}
					case 40:
						{
							StateOfEntry = input.ReadInt32();
							break;
						}
					case 48:
						{
							DiscardedEntityUUID = input.ReadInt64();
							break;
						}
					case 56:
						{
							ItemLevel = input.ReadInt32();
							break;
						}
					case 64:
						{
							ItemQuantity = input.ReadInt32();
							break;
						}
					case 72:
						{
							HasSet = input.ReadBool();
							break;
						}
					case 80:
						{
							HasSkill = input.ReadBool();
							break;
						}
					case 88:
						{
							HasExecllentOption = input.ReadBool();
							break;
						}
					case 96:
						{
							HasLucky = input.ReadBool();
							break;
						}
					case 104:
						{
							HasIdte = input.ReadBool();
							break;
						}
					// 114 is field 14 packed. 112 = (14 << 3) | 0 is the unpacked varint form.
					// AddEntriesFrom accepts either form and appends each value.
					case 114:
					case 112:
						{
							itemOwner_.AddEntriesFrom(input, _repeated_itemOwner_codec);
							break;
						}
					case 120:
						{
							GuardTimeTill = input.ReadInt64();
							break;
						}
					// ReadTag returns the whole decoded tag, so the two tag bytes 128, 1 arrive
					// here as 128.
					case 128:
						{
							SetId = input.ReadInt32();
							break;
						}
					default:
						{
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}

	//建筑
	public class Struct_Building_Status : Google.Protobuf.IMessage
	{
		public Struct_Building_Status()
		{
		}

		public static MessageParser<Struct_Building_Status> Parser { get { return _parser; } }

		/// <summary>
		/// Same pooled-parser pattern as the other messages in this namespace.
		/// </summary>
		private static readonly MessageParser<Struct_Building_Status> _parser = new MessageParser<Struct_Building_Status>(() => (Struct_Building_Status)MessagePool.Instance.Fetch(typeof(Struct_Building_Status)));

		private long entityUUID_;
		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}

		private int index_;
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}

		/// <summary>
		/// Type uses field 3 (tag 24), the same slot as TypeID in the NPC message.
		/// </summary>
		private int type_;
		public int Type
		{
			get { return type_; }
			set
			{
				type_ = value;
			}
		}

		private Struct_Position_In_Scene posInScene_;
		public Struct_Position_In_Scene PosInScene
		{
			get { return posInScene_; }
			set
			{
				posInScene_ = value;
			}
		}

		/// <summary>
		/// Wire layout is identical to the NPC message (fields 1 to 4 with the same types), so
		/// either class's bytes decode into the other.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			if (Type != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Type);
			}
			if (posInScene_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(PosInScene);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (posInScene_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PosInScene);
			}
			return size;
		}

		/// <summary>
		/// Same reset-then-read pattern. Any position from earlier use goes back to the pool first.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			entityUUID_ = 0L;
			index_ = 0;
			type_ = 0;
			if (posInScene_ != null)
			{
				MessagePool.Instance.Recycle(posInScene_);
			}
			posInScene_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							EntityUUID = input.ReadInt64();
							break;
						}
					case 16:
						{
							Index = input.ReadInt32();
							break;
						}
					case 24:
						{
							Type = input.ReadInt32();
							break;
						}
					case 34:
						{
							if (posInScene_ == null)
							{
								posInScene_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(posInScene_);
							break;
						}
					default:
						{
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}

	//雇佣兵
	public class Struct_Sellsword_Status : Google.Protobuf.IMessage
	{
		public Struct_Sellsword_Status()
		{
		}

		public static MessageParser<Struct_Sellsword_Status> Parser { get { return _parser; } }

		/// <summary>
		/// Same pooled-parser pattern as the other messages in this namespace.
		/// </summary>
		private static readonly MessageParser<Struct_Sellsword_Status> _parser = new MessageParser<Struct_Sellsword_Status>(() => (Struct_Sellsword_Status)MessagePool.Instance.Fetch(typeof(Struct_Sellsword_Status)));

		private long entityUUID_;
		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}

		private int index_;
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}

		private Struct_Position_In_Scene posInScene_;
		public Struct_Position_In_Scene PosInScene
		{
			get { return posInScene_; }
			set
			{
				posInScene_ = value;
			}
		}

		private int stateOfEntry_;
		public int StateOfEntry
		{
			get { return stateOfEntry_; }
			set
			{
				stateOfEntry_ = value;
			}
		}

		/// <summary>
		/// Same field numbers and types as the boss message (1, 2, 4 and 5), so bytes written by
		/// either class decode into the other.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Index);
			}
			if (posInScene_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(StateOfEntry);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (posInScene_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(PosInScene);
			}
			if (StateOfEntry != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(StateOfEntry);
			}
			return size;
		}

		/// <summary>
		/// Resets all four fields before reading, as the boss message does.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			entityUUID_ = 0L;
			index_ = 0;
			if (posInScene_ != null)
			{
				MessagePool.Instance.Recycle(posInScene_);
			}
			posInScene_ = null;
			stateOfEntry_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							EntityUUID = input.ReadInt64();
							break;
						}
					case 16:
						{
							Index = input.ReadInt32();
							break;
						}
					case 34:
						{
							if (posInScene_ == null)
							{
								posInScene_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(posInScene_);
							break;
						}
					case 40:
						{
							StateOfEntry = input.ReadInt32();
							break;
						}
					default:
						{
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}

	/// <summary>
	/// Pairs an entity UUID with the sender's own position. It uses field numbers 1 and 2, so the
	/// position tag is 18 = (2 &lt;&lt; 3) | 2 rather than the 34 used in the status messages.
	/// </summary>
	public class Scene_EnterEnroll_Request_22000 : Google.Protobuf.IMessage
	{
		public Scene_EnterEnroll_Request_22000()
		{
		}

		public static MessageParser<Scene_EnterEnroll_Request_22000> Parser { get { return _parser; } }

		private static readonly MessageParser<Scene_EnterEnroll_Request_22000> _parser = new MessageParser<Scene_EnterEnroll_Request_22000>(() => (Scene_EnterEnroll_Request_22000)MessagePool.Instance.Fetch(typeof(Scene_EnterEnroll_Request_22000)));

		private long entryEntityUUID_;
		public long EntryEntityUUID
		{
			get { return entryEntityUUID_; }
			set
			{
				entryEntityUUID_ = value;
			}
		}

		private Struct_Position_In_Scene selfPosition_;
		public Struct_Position_In_Scene SelfPosition
		{
			get { return selfPosition_; }
			set
			{
				selfPosition_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (EntryEntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntryEntityUUID);
			}
			// A null position is not written at all. A receiver then sees SelfPosition as null,
			// not as a zeroed position.
			if (selfPosition_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(SelfPosition);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (EntryEntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntryEntityUUID);
			}
			if (selfPosition_ != null)
			{
				// One tag byte plus the nested size and its length prefix.
				size += 1 + CodedOutputStream.ComputeMessageSize(SelfPosition);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Resets before reading like the status messages, returning any earlier position to
			// the pool.
			entryEntityUUID_ = 0L;
			if (selfPosition_ != null)
			{
				MessagePool.Instance.Recycle(selfPosition_);
			}
			selfPosition_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							EntryEntityUUID = input.ReadInt64();
							break;
						}
					case 18:
						{
							// A fresh position is allocated only on the first tag 18. A repeated
							// tag reads into the same object.
							if (selfPosition_ == null)
							{
								selfPosition_ = new Struct_Position_In_Scene();
							}
							input.ReadMessage(selfPosition_);
							break;
						}
					default:
						{
							input.SkipLastField();
							break;
						}
				}
			}
		}
	}
}
