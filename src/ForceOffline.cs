/*
 * Encodes and decodes protobuf messages for dungeon entry and exit notices, entity status,
 * property, item-slot and buff records, three broadcasts and two requests. Every class implements
 * IMessage with the same three methods. CalculateSize predicts the byte count that WriteTo emits.
 * WriteTo writes only fields whose values are not zero or false. MergeFrom first resets the
 * instance, then reads tags until the input ends. Each static Parser builds instances through
 * MessagePool, so parsed objects can be reused ones, which is why MergeFrom clears old values and
 * recycles old list elements. The broadcast classes and Struct_Entity_Properties nest the record
 * classes through FieldCodec instances built from those records' Parsers.
 */
using Google.Protobuf;
using System;
using System.Net.Sockets;
using ETModel;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	#region Dungeon.Notify.EnterDungeon_39107
	/// <summary>
	/// Message with four int32 fields, numbered 1 to 4 on the wire, each sent as a varint.
	/// </summary>
	public class Dungeon_Notify_EnterDungeon_39107 : IMessage
	{
		/// <summary>
		/// Shared parser that callers use to decode this message; its factory takes an instance
		/// from MessagePool instead of always allocating one.
		/// </summary>
		public static MessageParser<Dungeon_Notify_EnterDungeon_39107> Parser { get { return _parser; } }

		/// <summary>
		/// Backing fields default to 0, and 0 is never written, so a receiver reads an explicit 0
		/// and an absent field the same way.
		/// </summary>
		private int dungeonId_;
		private int roomId_;
		private int taskId_;
		private int taskType_;

		public int DungeonId
		{
			get { return dungeonId_; }
			set
			{
				dungeonId_ = value;
			}
		}
		public int RoomId
		{
			get { return roomId_; }
			set
			{
				roomId_ = value;
			}
		}
		public int TaskId
		{
			get { return taskId_; }
			set
			{
				taskId_ = value;
			}
		}
		public int TaskType
		{
			get { return taskType_; }
			set
			{
				taskType_ = value;
			}
		}

		/// <summary>
		/// Fields go out in ascending field-number order, and each raw tag is (field number
		/// &lt;&lt; 3) | wire type 0, so DungeonId uses 8 and TaskType uses 32 (4 &lt;&lt; 3).
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (DungeonId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(DungeonId);
			}
			if (RoomId != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(RoomId);
			}
			if (TaskId != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(TaskId);
			}
			if (TaskType != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(TaskType);
			}
		}

		/// <summary>
		/// Must return exactly the byte count that WriteTo produces: one tag byte plus the varint
		/// length for each nonzero field. Example: DungeonId = 300 gives 1 + 2 = 3, RoomId = 5
		/// gives 1 + 1 = 2, and the others are 0, for a total of 5. A negative int32 is
		/// sign-extended to 10 bytes, so DungeonId = -1 costs 11.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (DungeonId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(DungeonId);
			}
			if (RoomId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RoomId);
			}
			if (TaskId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TaskId);
			}
			if (TaskType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TaskType);
			}
			return size;
		}

		/// <summary>
		/// Resets every field before reading, so a pooled instance keeps no values from its last
		/// use, and fields missing from the input end up 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			dungeonId_ = 0;
			roomId_ = 0;
			taskId_ = 0;
			taskType_ = 0;
			uint num;
			// ReadTag returns 0 when the input or the current length limit is exhausted, which
			// ends the loop; if a tag repeats, the last value read wins.
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					// Case labels must match the raw tags in WriteTo; changing a field number
					// means changing the tag here, in WriteTo and in CalculateSize together.
					case 8u:
						DungeonId = input.ReadInt32();
						break;
					case 16u:
						RoomId = input.ReadInt32();
						break;
					case 24u:
						TaskId = input.ReadInt32();
						break;
					case 32u:
						TaskType = input.ReadInt32();
						break;
					// Unknown tags are skipped, and so is a known field number sent with a
					// different wire type (for example 10, field 1 length-delimited), so extra
					// data does not stop parsing.
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Dungeon_Notify_EnterDungeon_39107() { }

		/// <summary>
		/// The factory casts the object that MessagePool.Fetch returns for this type; the parser
		/// then fills it through MergeFrom.
		/// </summary>
		static readonly MessageParser<Dungeon_Notify_EnterDungeon_39107> _parser = new MessageParser<Dungeon_Notify_EnterDungeon_39107>(() => { return (ETHotfix.Dungeon_Notify_EnterDungeon_39107)MessagePool.Instance.Fetch(typeof(ETHotfix.Dungeon_Notify_EnterDungeon_39107)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Dungeon.Notify.LeaveDungeon_39108
	/// <summary>
	/// Message with no fields: WriteTo emits nothing and CalculateSize returns 0, so its encoded
	/// body is empty.
	/// </summary>
	public class Dungeon_Notify_LeaveDungeon_39108 : IMessage
	{
		public static MessageParser<Dungeon_Notify_LeaveDungeon_39108> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			int size = 0;
			return size;
		}

		/// <summary>
		/// Drains any input by skipping every field, so a nonempty payload still parses and leaves
		/// the instance unchanged.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				input.SkipLastField();
			}
		}

		/********************************************************began********************************************************/
		public Dungeon_Notify_LeaveDungeon_39108() { }

		static readonly MessageParser<Dungeon_Notify_LeaveDungeon_39108> _parser = new MessageParser<Dungeon_Notify_LeaveDungeon_39108>(() => { return (ETHotfix.Dungeon_Notify_LeaveDungeon_39108)MessagePool.Instance.Fetch(typeof(ETHotfix.Dungeon_Notify_LeaveDungeon_39108)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Struct_Property // propID value
	/// <summary>
	/// Record with two int64 fields, numbered 1 and 2, each sent as a varint;
	/// Struct_Entity_Properties carries a list of these.
	/// </summary>
	public class Struct_Property : IMessage
	{
		public static MessageParser<Struct_Property> Parser { get { return _parser; } }

		private long propID_;
		private long value_;

		public long PropID
		{
			get { return propID_; }
			set
			{
				propID_ = value;
			}
		}
		public long Value
		{
			get { return value_; }
			set
			{
				value_ = value;
			}
		}

		/// <summary>
		/// Negative int64 values take the full 10 varint bytes after their tag byte, because int64
		/// is not zigzag-encoded.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (PropID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(PropID);
			}
			if (Value != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Value);
			}
		}

		/// <summary>
		/// Example: PropID = 1 and Value = 2 give (1 + 1) + (1 + 1) = 4. PropID = 1 and Value = -1
		/// give 2 + 11 = 13.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (PropID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(PropID);
			}
			if (Value != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Value);
			}
			return size;
		}

		/// <summary>
		/// Clears both fields first, because instances are fetched from the pool and may hold the
		/// values of an earlier message.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			propID_ = 0L;
			value_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
						PropID = input.ReadInt64();
						break;
					case 16u:
						Value = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Struct_Property() { }

		static readonly MessageParser<Struct_Property> _parser = new MessageParser<Struct_Property>(() => { return (ETHotfix.Struct_Property)MessagePool.Instance.Fetch(typeof(ETHotfix.Struct_Property)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Struct_Entity_Status // entityUUID movementDeceleration pauseSelf battleMode tfEffectNotDisplayed
	/// <summary>
	/// Record with five fields, numbered 1 to 5: an int64 id, two int32 values and two bools, all
	/// sent as varints.
	/// </summary>
	public class Struct_Entity_Status : IMessage
	{
		public static MessageParser<Struct_Entity_Status> Parser { get { return _parser; } }

		private long entityUUID_;
		private int movementDeceleration_;
		private bool pauseSelf_;
		private int battleMode_;
		private bool tfEffectNotDisplayed_;

		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}
		public int MovementDeceleration
		{
			get { return movementDeceleration_; }
			set
			{
				movementDeceleration_ = value;
			}
		}
		public bool PauseSelf
		{
			get { return pauseSelf_; }
			set
			{
				pauseSelf_ = value;
			}
		}
		public int BattleMode
		{
			get { return battleMode_; }
			set
			{
				battleMode_ = value;
			}
		}
		public bool TfEffectNotDisplayed
		{
			get { return tfEffectNotDisplayed_; }
			set
			{
				tfEffectNotDisplayed_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (MovementDeceleration != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(MovementDeceleration);
			}
			// A false bool is omitted, like a zero; a true bool writes tag 24 followed by a single
			// byte holding 1.
			if (PauseSelf)
			{
				output.WriteRawTag(24);
				output.WriteBool(PauseSelf);
			}
			if (BattleMode != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(BattleMode);
			}
			if (TfEffectNotDisplayed)
			{
				output.WriteRawTag(40);
				output.WriteBool(TfEffectNotDisplayed);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (MovementDeceleration != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MovementDeceleration);
			}
			// A bool always costs exactly 2 bytes, one for the tag and one for the value, so no
			// compute call is needed.
			if (PauseSelf)
			{
				size += 2;
			}
			if (BattleMode != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(BattleMode);
			}
			if (TfEffectNotDisplayed)
			{
				size += 2;
			}
			return size;
		}

		/// <summary>
		/// Resets all five fields, bools to false, so fields absent from the input do not keep
		/// pooled values.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			entityUUID_ = 0L;
			movementDeceleration_ = 0;
			pauseSelf_ = false;
			battleMode_ = 0;
			tfEffectNotDisplayed_ = false;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
						EntityUUID = input.ReadInt64();
						break;
					case 16u:
						MovementDeceleration = input.ReadInt32();
						break;
					case 24u:
						PauseSelf = input.ReadBool();
						break;
					case 32u:
						BattleMode = input.ReadInt32();
						break;
					case 40u:
						TfEffectNotDisplayed = input.ReadBool();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Struct_Entity_Status() { }

		static readonly MessageParser<Struct_Entity_Status> _parser = new MessageParser<Struct_Entity_Status>(() => { return (ETHotfix.Struct_Entity_Status)MessagePool.Instance.Fetch(typeof(ETHotfix.Struct_Entity_Status)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Struct_Entity_Properties // entityUUID properties
	/// <summary>
	/// Record that pairs an int64 id (field 1) with a repeated list of Struct_Property entries
	/// (field 2, length-delimited).
	/// </summary>
	public class Struct_Entity_Properties : IMessage
	{
		public static MessageParser<Struct_Entity_Properties> Parser { get { return _parser; } }

		private long entityUUID_;
		/// <summary>
		/// The list starts non-null, and WriteTo, CalculateSize and MergeFrom all use it without a
		/// null check.
		/// </summary>
		private RepeatedField<Struct_Property> properties_ = new RepeatedField<Struct_Property>();

		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}
		public RepeatedField<Struct_Property> Properties
		{
			get { return properties_; }
			set
			{
				properties_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			// Each list element goes out as tag 18, a varint length, and the element's own WriteTo
			// bytes; an empty list writes nothing.
			properties_.WriteTo(output, _repeated_properties_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			// Each element adds one tag byte, its length varint and its own size. Example:
			// EntityUUID = 7 and one property with PropID = 1 and Value = 2 give 2 + (1 + 1 + 4) =
			// 8.
			size += properties_.CalculateSize(_repeated_properties_codec);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			entityUUID_ = 0L;
			uint num;
			// Old elements are returned to MessagePool before Clear, because once Clear drops the
			// references they can no longer be recycled.
			for (int i = 0; i < properties_.Count; ++i)
			{
				MessagePool.Instance.Recycle(properties_[i]);
			}
			properties_.Clear();
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
						EntityUUID = input.ReadInt64();
						break;
					case 18u:
						// Each occurrence of tag 18 appends the entries it reads through the
						// codec, which parses them with Struct_Property.Parser, so the new
						// elements also come from the pool.
						properties_.AddEntriesFrom(input, _repeated_properties_codec);
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Struct_Entity_Properties() { }

		static readonly MessageParser<Struct_Entity_Properties> _parser = new MessageParser<Struct_Entity_Properties>(() => { return (ETHotfix.Struct_Entity_Properties)MessagePool.Instance.Fetch(typeof(ETHotfix.Struct_Entity_Properties)); });
		/// <summary>
		/// Codec tag 18 is (2 &lt;&lt; 3) | 2, field 2 length-delimited; it must equal the case
		/// label in MergeFrom, or list entries would be skipped on read.
		/// </summary>
		private static readonly FieldCodec<Struct_Property> _repeated_properties_codec = FieldCodec.ForMessage(18u, ETHotfix.Struct_Property.Parser);
		/********************************************************end********************************************************/
	}
	#endregion
	#region Struct_ItemInSlot_Status // entityUUID itemUID index slotID itemLevel
	/// <summary>
	/// Record with five varint fields, numbered 1 to 5: two int64 ids and three int32 values.
	/// </summary>
	public class Struct_ItemInSlot_Status : IMessage
	{
		public static MessageParser<Struct_ItemInSlot_Status> Parser { get { return _parser; } }

		private long entityUUID_;
		private long itemUID_;
		private int index_;
		private int slotID_;
		private int itemLevel_;

		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}
		public long ItemUID
		{
			get { return itemUID_; }
			set
			{
				itemUID_ = value;
			}
		}
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
			}
		}
		public int SlotID
		{
			get { return slotID_; }
			set
			{
				slotID_ = value;
			}
		}
		public int ItemLevel
		{
			get { return itemLevel_; }
			set
			{
				itemLevel_ = value;
			}
		}

		/// <summary>
		/// Writes tags 8 to 40 in field order, and leaves out any field that is zero.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (ItemUID != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(ItemUID);
			}
			if (Index != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Index);
			}
			if (SlotID != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(SlotID);
			}
			if (ItemLevel != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(ItemLevel);
			}
		}

		/// <summary>
		/// Example: EntityUUID = 1000 gives 1 + 2 = 3, Index = 1 gives 2, SlotID = 4 gives 2, and
		/// ItemUID and ItemLevel are 0, for a total of 7.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (ItemUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(ItemUID);
			}
			if (Index != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if (SlotID != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(SlotID);
			}
			if (ItemLevel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ItemLevel);
			}
			return size;
		}

		/// <summary>
		/// Zeroes all five fields before reading, so a reused instance reflects only the current
		/// input.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			entityUUID_ = 0L;
			itemUID_ = 0L;
			index_ = 0;
			slotID_ = 0;
			itemLevel_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
						EntityUUID = input.ReadInt64();
						break;
					case 16u:
						ItemUID = input.ReadInt64();
						break;
					case 24u:
						Index = input.ReadInt32();
						break;
					case 32u:
						SlotID = input.ReadInt32();
						break;
					case 40u:
						ItemLevel = input.ReadInt32();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Struct_ItemInSlot_Status() { }

		static readonly MessageParser<Struct_ItemInSlot_Status> _parser = new MessageParser<Struct_ItemInSlot_Status>(() => { return (ETHotfix.Struct_ItemInSlot_Status)MessagePool.Instance.Fetch(typeof(ETHotfix.Struct_ItemInSlot_Status)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Struct_Skill_Buff_Status // entityUUID buffIndex leftTime
	/// <summary>
	/// Record with varint fields numbered 1, 3 and 4; field number 2 is not used by this class.
	/// </summary>
	public class Struct_Skill_Buff_Status : IMessage
	{
		public static MessageParser<Struct_Skill_Buff_Status> Parser { get { return _parser; } }

		private long entityUUID_;
		private int buffIndex_;
		private long leftTime_;

		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}
		public int BuffIndex
		{
			get { return buffIndex_; }
			set
			{
				buffIndex_ = value;
			}
		}
		public long LeftTime
		{
			get { return leftTime_; }
			set
			{
				leftTime_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			// BuffIndex is written with tag 24, which is field 3, not field 2.
			if (BuffIndex != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(BuffIndex);
			}
			if (LeftTime != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(LeftTime);
			}
		}

		/// <summary>
		/// Example: EntityUUID = 5, BuffIndex = 2 and LeftTime = 3000 give 2 + 2 + (1 + 2) = 7.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (BuffIndex != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(BuffIndex);
			}
			if (LeftTime != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(LeftTime);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			entityUUID_ = 0L;
			buffIndex_ = 0;
			leftTime_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
						EntityUUID = input.ReadInt64();
						break;
					// A tag of 16 (field 2) matches no case, so it falls to the default branch and
					// is skipped.
					case 24u:
						BuffIndex = input.ReadInt32();
						break;
					case 32u:
						LeftTime = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Struct_Skill_Buff_Status() { }

		static readonly MessageParser<Struct_Skill_Buff_Status> _parser = new MessageParser<Struct_Skill_Buff_Status>(() => { return (ETHotfix.Struct_Skill_Buff_Status)MessagePool.Instance.Fetch(typeof(ETHotfix.Struct_Skill_Buff_Status)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Brocast.Entity.State.Change_23001
	/// <summary>
	/// Broadcast carrying one repeated field: a list of Struct_Entity_Status records under field 1.
	/// </summary>
	public class Brocast_Entity_State_Change_23001 : IMessage
	{
		public static MessageParser<Brocast_Entity_State_Change_23001> Parser { get { return _parser; } }

		private RepeatedField<Struct_Entity_Status> entitiesStatus_ = new RepeatedField<Struct_Entity_Status>();

		public RepeatedField<Struct_Entity_Status> EntitiesStatus
		{
			get { return entitiesStatus_; }
			set
			{
				entitiesStatus_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Every element is written with tag 10 and a length prefix; an empty list produces an
			// empty message.
			entitiesStatus_.WriteTo(output, _repeated_entitiesStatus_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			size += entitiesStatus_.CalculateSize(_repeated_entitiesStatus_codec);
			return size;
		}

		/// <summary>
		/// Recycles the old status records and clears the list, then appends the new ones, so the
		/// result holds only the current input's entries.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			for (int i = 0; i < entitiesStatus_.Count; ++i)
			{
				MessagePool.Instance.Recycle(entitiesStatus_[i]);
			}
			entitiesStatus_.Clear();
			while ((num = input.ReadTag()) != 0u)
			{
				// Only tag 10 carries data; every other tag is skipped.
				if (num != 10u)
				{
					input.SkipLastField();
				}
				else
				{
					entitiesStatus_.AddEntriesFrom(input, _repeated_entitiesStatus_codec);
				}
			}
		}

		/********************************************************began********************************************************/
		public Brocast_Entity_State_Change_23001() { }

		static readonly MessageParser<Brocast_Entity_State_Change_23001> _parser = new MessageParser<Brocast_Entity_State_Change_23001>(() => { return (ETHotfix.Brocast_Entity_State_Change_23001)MessagePool.Instance.Fetch(typeof(ETHotfix.Brocast_Entity_State_Change_23001)); });
		/// <summary>
		/// Codec tag 10 is (1 &lt;&lt; 3) | 2, field 1 length-delimited, and elements are built by
		/// Struct_Entity_Status.Parser.
		/// </summary>
		private static readonly FieldCodec<Struct_Entity_Status> _repeated_entitiesStatus_codec = FieldCodec.ForMessage(10u, ETHotfix.Struct_Entity_Status.Parser);
		/********************************************************end********************************************************/
	}
	#endregion
	#region Brocast.All.Eitities.Prop_23002
	/// <summary>
	/// Broadcast carrying one repeated field of Struct_Entity_Properties records, each of which
	/// holds its own Struct_Property list, so decoding nests two levels deep.
	/// </summary>
	public class Brocast_All_Eitities_Prop_23002 : IMessage
	{
		public static MessageParser<Brocast_All_Eitities_Prop_23002> Parser { get { return _parser; } }

		private RepeatedField<Struct_Entity_Properties> entitiesProps_ = new RepeatedField<Struct_Entity_Properties>();

		public RepeatedField<Struct_Entity_Properties> EntitiesProps
		{
			get { return entitiesProps_; }
			set
			{
				entitiesProps_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			entitiesProps_.WriteTo(output, _repeated_entitiesProps_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			size += entitiesProps_.CalculateSize(_repeated_entitiesProps_codec);
			return size;
		}

		/// <summary>
		/// Recycles only the top-level records. If a recycled record is fetched again by a parser,
		/// its own MergeFrom recycles its inner Properties entries at that point.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			for (int i = 0; i < entitiesProps_.Count; ++i)
			{
				MessagePool.Instance.Recycle(entitiesProps_[i]);
			}
			entitiesProps_.Clear();
			while ((num = input.ReadTag()) != 0u)
			{
				// Any tag other than 10 is skipped, including field 1 if it arrives with a
				// non-length-delimited wire type.
				if (num != 10u)
				{
					input.SkipLastField();
				}
				else
				{
					entitiesProps_.AddEntriesFrom(input, _repeated_entitiesProps_codec);
				}
			}
		}

		/********************************************************began********************************************************/
		public Brocast_All_Eitities_Prop_23002() { }

		static readonly MessageParser<Brocast_All_Eitities_Prop_23002> _parser = new MessageParser<Brocast_All_Eitities_Prop_23002>(() => { return (ETHotfix.Brocast_All_Eitities_Prop_23002)MessagePool.Instance.Fetch(typeof(ETHotfix.Brocast_All_Eitities_Prop_23002)); });
		/// <summary>
		/// Builds each element through Struct_Entity_Properties.Parser, whose MergeFrom in turn
		/// uses the Struct_Property codec.
		/// </summary>
		private static readonly FieldCodec<Struct_Entity_Properties> _repeated_entitiesProps_codec = FieldCodec.ForMessage(10u, ETHotfix.Struct_Entity_Properties.Parser);
		/********************************************************end********************************************************/
	}
	#endregion
	#region Brocast.Entity.Death_23003
	/// <summary>
	/// Broadcast with a single int64 field, number 1, sent as a varint.
	/// </summary>
	public class Brocast_Entity_Death_23003 : IMessage
	{
		public static MessageParser<Brocast_Entity_Death_23003> Parser { get { return _parser; } }

		private long deadEntityUUID_;

		public long DeadEntityUUID
		{
			get { return deadEntityUUID_; }
			set
			{
				deadEntityUUID_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (DeadEntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(DeadEntityUUID);
			}
		}

		/// <summary>
		/// Returns 0 when DeadEntityUUID is 0; otherwise one tag byte plus the varint, for example
		/// 1 + 3 = 4 for 100000.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (DeadEntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(DeadEntityUUID);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			deadEntityUUID_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				// Tag 8 is the only field; all other tags are skipped.
				if (num != 8u)
				{
					input.SkipLastField();
				}
				else
				{
					DeadEntityUUID = input.ReadInt64();
				}
			}
		}

		/********************************************************began********************************************************/
		public Brocast_Entity_Death_23003() { }

		static readonly MessageParser<Brocast_Entity_Death_23003> _parser = new MessageParser<Brocast_Entity_Death_23003>(() => { return (ETHotfix.Brocast_Entity_Death_23003)MessagePool.Instance.Fetch(typeof(ETHotfix.Brocast_Entity_Death_23003)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Request.Entity.Increase.Attribute_23004
	/// <summary>
	/// Request with two int32 fields, numbered 2 and 3; no field 1 is defined, so a tag of 8 on
	/// input is skipped.
	/// </summary>
	public class Request_Entity_Increase_Attribute_23004 : IMessage
	{
		public static MessageParser<Request_Entity_Increase_Attribute_23004> Parser { get { return _parser; } }

		private int attrID_;
		private int value_;

		public int AttrID
		{
			get { return attrID_; }
			set
			{
				attrID_ = value;
			}
		}
		public int Value
		{
			get { return value_; }
			set
			{
				value_ = value;
			}
		}

		/// <summary>
		/// AttrID uses tag 16 (field 2) and Value uses tag 24 (field 3).
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (AttrID != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(AttrID);
			}
			if (Value != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Value);
			}
		}

		/// <summary>
		/// Example: AttrID = 3 and Value = 10 give 2 + 2 = 4; Value = -5 alone gives 1 + 10 = 11.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AttrID != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(AttrID);
			}
			if (Value != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Value);
			}
			return size;
		}

		/// <summary>
		/// Resets both fields before reading, since the instance may come from the pool.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			attrID_ = 0;
			value_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 16u:
						AttrID = input.ReadInt32();
						break;
					case 24u:
						Value = input.ReadInt32();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Request_Entity_Increase_Attribute_23004() { }

		static readonly MessageParser<Request_Entity_Increase_Attribute_23004> _parser = new MessageParser<Request_Entity_Increase_Attribute_23004>(() => { return (ETHotfix.Request_Entity_Increase_Attribute_23004)MessagePool.Instance.Fetch(typeof(ETHotfix.Request_Entity_Increase_Attribute_23004)); });
		/********************************************************end********************************************************/
	}
	#endregion
	#region Request.Entity.Put.On.Items_23100
	/// <summary>
	/// Request with three varint fields, numbered 1 to 3: two int64 ids and an int32 slot.
	/// </summary>
	public class Request_Entity_Put_On_Items_23100 : IMessage
	{
		public static MessageParser<Request_Entity_Put_On_Items_23100> Parser { get { return _parser; } }

		private long entityUUID_;
		private long itemUUID_;
		private int slotID_;

		public long EntityUUID
		{
			get { return entityUUID_; }
			set
			{
				entityUUID_ = value;
			}
		}
		public long ItemUUID
		{
			get { return itemUUID_; }
			set
			{
				itemUUID_ = value;
			}
		}
		public int SlotID
		{
			get { return slotID_; }
			set
			{
				slotID_ = value;
			}
		}

		/// <summary>
		/// Writes tags 8, 16 and 24 in order, and omits any zero value.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (ItemUUID != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(ItemUUID);
			}
			if (SlotID != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(SlotID);
			}
		}

		/// <summary>
		/// Example: EntityUUID = 1000, ItemUUID = 0 and SlotID = 2 give 3 + 0 + 2 = 5.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (ItemUUID != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
			}
			if (SlotID != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(SlotID);
			}
			return size;
		}

		/// <summary>
		/// Zeroes all three fields first, so ids from an earlier use of a pooled instance do not
		/// remain.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			entityUUID_ = 0L;
			itemUUID_ = 0L;
			slotID_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
						EntityUUID = input.ReadInt64();
						break;
					case 16u:
						ItemUUID = input.ReadInt64();
						break;
					case 24u:
						SlotID = input.ReadInt32();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}

		/********************************************************began********************************************************/
		public Request_Entity_Put_On_Items_23100() { }

		/// <summary>
		/// As with every class here, the parser fetches from MessagePool, so callers may receive a
		/// reused object.
		/// </summary>
		static readonly MessageParser<Request_Entity_Put_On_Items_23100> _parser = new MessageParser<Request_Entity_Put_On_Items_23100>(() => { return (ETHotfix.Request_Entity_Put_On_Items_23100)MessagePool.Instance.Fetch(typeof(ETHotfix.Request_Entity_Put_On_Items_23100)); });
		/********************************************************end********************************************************/
	}
	#endregion
}
