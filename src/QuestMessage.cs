/*
 * Defines the protobuf message classes for quest traffic: requests that carry a quest index,
 * notifications keyed by an entity UUID, responses with an error code, and nested structs for
 * rewards, quest status and kill statistics. Every class follows one pattern. WriteTo emits only
 * non-default fields in ascending field order, and CalculateSize counts exactly those bytes so a
 * buffer can be sized before writing. MergeFrom resets every field and then reads tags until the
 * input ends, skipping any tag it does not list. Each static Parser builds instances through
 * MessagePool.Instance.Fetch, and MergeFrom returns previously held nested messages and list
 * entries with Recycle before refilling.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	
	
	/// <summary>
	/// Reward payload with two varint fields, Exp as field 1 and Gold as field 2;
	/// Notify_Get_Rewards_25102 embeds it as field 3.
	/// </summary>
	public class Struct_Quest_Rewards : Google.Protobuf.IMessage
	{
		public static MessageParser<Struct_Quest_Rewards> Parser
		{
			get
			{
				return Struct_Quest_Rewards._parser;
			}
		}

		public int Exp
		{
			get
			{
				return this.exp_;
			}
			set
			{
				this.exp_ = value;
			}
		}

		public int Gold
		{
			get
			{
				return this.gold_;
			}
			set
			{
				this.gold_ = value;
			}
		}

		/// <summary>
		/// Each field is a one-byte tag followed by a varint. A value of 0 is omitted entirely, and
		/// a reader then sees the proto3 default of 0 anyway.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.Exp != 0)
			{
				// 8 is (field 1 << 3) | wire type 0 (varint); 16 likewise encodes field 2 as a
				// varint.
				output.WriteRawTag(8);
				output.WriteInt32(this.Exp);
			}
			if (this.Gold != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Gold);
			}
		}

		/// <summary>
		/// Must mirror WriteTo field by field, with the same zero checks, one byte per tag and the
		/// varint length. Example: Exp = 300 takes two varint bytes and Gold = 5 takes one, giving
		/// (1 + 2) + (1 + 1) = 5. With both at 0 the result is 0 and WriteTo writes nothing.
		/// </summary>
		public int CalculateSize()
		{
			int num = 0;
			if (this.Exp != 0)
			{
				// Negative int32 values are sign-extended to ten varint bytes, so Exp = -1 adds 1
				// + 10 = 11.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Exp);
			}
			if (this.Gold != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Gold);
			}
			return num;
		}

		/// <summary>
		/// Replaces rather than merges. Both fields are cleared first, so a pooled instance still
		/// holding values from earlier use ends up with only what this input carries, and a field
		/// absent from the input reads as 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.exp_ = 0;
			this.gold_ = 0;
			uint num;
			// ReadTag returns 0 when the input, or the length limit of an enclosing embedded
			// message, is used up, which ends the loop. A repeated tag simply overwrites the
			// earlier value.
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.Exp = input.ReadInt32();
                        continue;
                    case 16:
                        this.Gold = input.ReadInt32();
                        continue;
                }
				// Any other tag is skipped, including a known field number sent with a different
				// wire type (field 1 length-delimited would be tag 10, not 8).
				input.SkipLastField();
			}
		}

		private int exp_;

		private int gold_;

		/// <summary>
		/// Parser's factory takes instances from MessagePool.Instance.Fetch by type instead of
		/// calling a constructor.
		/// </summary>
		private static readonly MessageParser<Struct_Quest_Rewards> _parser = new MessageParser<Struct_Quest_Rewards>(() => (Struct_Quest_Rewards)MessagePool.Instance.Fetch(typeof(Struct_Quest_Rewards)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Request with a single int32 quest index as field 1 (tag 8). The 25001, 25002, 25200 and
	/// 25202 requests below share this exact layout.
	/// </summary>
	public class Request_Execution_Quest_25000 : Google.Protobuf.IMessage
	{
		public static MessageParser<Request_Execution_Quest_25000> Parser
		{
			get
			{
				return Request_Execution_Quest_25000._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		/// <summary>
		/// A QuestIndex of 0 is not written, so a default request serializes to zero bytes and is
		/// read back as index 0.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			return num;
		}

		/// <summary>
		/// Single-field form of the read loop: reset to 0, read tag 8 as an int32 and skip
		/// everything else. A later tag 8 overwrites an earlier one.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					this.QuestIndex = input.ReadInt32();
				}
			}
		}

		private int questIndex_;

		private static readonly MessageParser<Request_Execution_Quest_25000> _parser = new MessageParser<Request_Execution_Quest_25000>(() => (Request_Execution_Quest_25000)MessagePool.Instance.Fetch(typeof(Request_Execution_Quest_25000)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Same one-field layout as Request_Execution_Quest_25000: QuestIndex at tag 8, omitted when 0.
	/// </summary>
	public class Request_Qive_Up_Quest_25001 : Google.Protobuf.IMessage
	{
		public static MessageParser<Request_Qive_Up_Quest_25001> Parser
		{
			get
			{
				return Request_Qive_Up_Quest_25001._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			return num;
		}

		/// <summary>
		/// Resets the index before reading, so a reused instance never keeps the index of a
		/// previous message.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					this.QuestIndex = input.ReadInt32();
				}
			}
		}

		private int questIndex_;

		private static readonly MessageParser<Request_Qive_Up_Quest_25001> _parser = new MessageParser<Request_Qive_Up_Quest_25001>(() => (Request_Qive_Up_Quest_25001)MessagePool.Instance.Fetch(typeof(Request_Qive_Up_Quest_25001)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Same one-field layout again: only QuestIndex, field 1, varint.
	/// </summary>
	public class Request_Receive_Quest_Rewards_25002 : Google.Protobuf.IMessage
	{
		public static MessageParser<Request_Receive_Quest_Rewards_25002> Parser
		{
			get
			{
				return Request_Receive_Quest_Rewards_25002._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			return num;
		}

		/// <summary>
		/// Tags other than 8 are skipped, and an input with no tag 8 leaves the index at 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					this.QuestIndex = input.ReadInt32();
				}
			}
		}

		private int questIndex_;

		private static readonly MessageParser<Request_Receive_Quest_Rewards_25002> _parser = new MessageParser<Request_Receive_Quest_Rewards_25002>(() => (Request_Receive_Quest_Rewards_25002)MessagePool.Instance.Fetch(typeof(Request_Receive_Quest_Rewards_25002)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Notification with an int64 entity UUID as field 1 and a list of Struct_Quest_Status as field
	/// 2. Each list entry is sent as its own length-delimited record with tag 18.
	/// </summary>
	public class Notify_Get_Quest_25100 : Google.Protobuf.IMessage
	{
		public static MessageParser<Notify_Get_Quest_25100> Parser
		{
			get
			{
				return Notify_Get_Quest_25100._parser;
			}
		}

		public long EntityUUID
		{
			get
			{
				return this.entityUUID_;
			}
			set
			{
				this.entityUUID_ = value;
			}
		}

		/// <summary>
		/// The setter swaps the whole list object. MergeFrom recycles and clears whichever list is
		/// held at that moment.
		/// </summary>
		public RepeatedField<Struct_Quest_Status> AllQuestStatus
		{
			get
			{
				return this.allQuestStatus_;
			}
			set
			{
				this.allQuestStatus_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.EntityUUID);
			}
			// Writes one tag-18 record per entry, each with its length prefix. An empty list
			// writes nothing, so no zero check is needed.
			this.allQuestStatus_.WriteTo(output, Notify_Get_Quest_25100._repeated_allQuestStatus_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.EntityUUID != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.EntityUUID);
			}
			// The codec counts tag, length prefix and body for each element, matching WriteTo.
			// Example: two entries with 4- and 6-byte bodies add (1 + 1 + 4) + (1 + 1 + 6) = 14.
			num += this.allQuestStatus_.CalculateSize(Notify_Get_Quest_25100._repeated_allQuestStatus_codec);
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.entityUUID_ = 0L;
			// Entries left over from earlier use go back to MessagePool one by one. This has to
			// run before Clear, because after Clear there would be nothing left to recycle.
			for (int i = 0; i < this.allQuestStatus_.Count; i++)
			{
                MessagePool.Instance.Recycle(this.allQuestStatus_[i]);
            }
			this.allQuestStatus_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.EntityUUID = input.ReadInt64();
                        continue;
                    case 18:
                        // AddEntriesFrom appends entries parsed with Struct_Quest_Status.Parser
                        // through the codec, so several tag-18 records accumulate in wire order
                        // instead of replacing each other.
                        this.allQuestStatus_.AddEntriesFrom(input, Notify_Get_Quest_25100._repeated_allQuestStatus_codec);
                        continue;
                }
				input.SkipLastField();
			}
		}

		private long entityUUID_;

		/// <summary>
		/// Created with the object so WriteTo, CalculateSize and MergeFrom can use the list without
		/// a null check.
		/// </summary>
		private RepeatedField<Struct_Quest_Status> allQuestStatus_ = new RepeatedField<Struct_Quest_Status>();

		private static readonly MessageParser<Notify_Get_Quest_25100> _parser = new MessageParser<Notify_Get_Quest_25100>(() => (Notify_Get_Quest_25100)MessagePool.Instance.Fetch(typeof(Notify_Get_Quest_25100)));

		/// <summary>
		/// Ties field 2's tag 18 ((2 &lt;&lt; 3) | 2, length-delimited) to
		/// Struct_Quest_Status.Parser. All three methods go through this one codec, which keeps
		/// them consistent.
		/// </summary>
		private static readonly FieldCodec<Struct_Quest_Status> _repeated_allQuestStatus_codec = FieldCodec.ForMessage<Struct_Quest_Status>(18U, Struct_Quest_Status.Parser);
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Entity UUID as int64 field 1 and the quest index as int32 field 2 (tag 16); both are plain
	/// varints.
	/// </summary>
	public class Notify_Lost_Quest_25101 : Google.Protobuf.IMessage
	{
		public static MessageParser<Notify_Lost_Quest_25101> Parser
		{
			get
			{
				return Notify_Lost_Quest_25101._parser;
			}
		}

		public long EntityUUID
		{
			get
			{
				return this.entityUUID_;
			}
			set
			{
				this.entityUUID_ = value;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		/// <summary>
		/// Fields are written in ascending number order. A negative EntityUUID takes ten varint
		/// bytes, which CalculateSize also counts through ComputeInt64Size.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.EntityUUID);
			}
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.QuestIndex);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.EntityUUID != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.EntityUUID);
			}
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			return num;
		}

		/// <summary>
		/// Both fields are reset first, so an input carrying only tag 16 leaves EntityUUID at 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.entityUUID_ = 0L;
			this.questIndex_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.EntityUUID = input.ReadInt64();
                        continue;
                    case 16:
                        this.QuestIndex = input.ReadInt32();
                        continue;
                }
				input.SkipLastField();
			}
		}

		private long entityUUID_;

		private int questIndex_;

		private static readonly MessageParser<Notify_Lost_Quest_25101> _parser = new MessageParser<Notify_Lost_Quest_25101>(() => (Notify_Lost_Quest_25101)MessagePool.Instance.Fetch(typeof(Notify_Lost_Quest_25101)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Entity UUID, quest index and an optional Struct_Quest_Rewards nested as field 3 (tag 26). A
	/// null Reward means the field is absent on the wire.
	/// </summary>
	public class Notify_Get_Rewards_25102 : Google.Protobuf.IMessage
	{
		public static MessageParser<Notify_Get_Rewards_25102> Parser
		{
			get
			{
				return Notify_Get_Rewards_25102._parser;
			}
		}

		public long EntityUUID
		{
			get
			{
				return this.entityUUID_;
			}
			set
			{
				this.entityUUID_ = value;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public Struct_Quest_Rewards Reward
		{
			get
			{
				return this.reward_;
			}
			set
			{
				this.reward_ = value;
			}
		}

		/// <summary>
		/// Reward is written whenever the backing field is not null, even if Exp and Gold are both
		/// 0. Such an empty reward costs two bytes (tag and a zero length) and is read back as a
		/// non-null instance.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.EntityUUID);
			}
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.QuestIndex);
			}
			if (this.reward_ != null)
			{
				// 26 is (3 << 3) | 2. WriteMessage writes the body's length as a varint before the
				// body.
				output.WriteRawTag(26);
				output.WriteMessage(this.Reward);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.EntityUUID != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.EntityUUID);
			}
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			if (this.reward_ != null)
			{
				// Example: a Reward with Exp = 300 and Gold = 5 has a 5-byte body, so this adds 1
				// (tag) + 1 (length) + 5 = 7.
				num += 1 + CodedOutputStream.ComputeMessageSize(this.Reward);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.entityUUID_ = 0L;
			this.questIndex_ = 0;
			// Any reward from a previous use goes back to the pool and the field is nulled. An
			// input without tag 26 therefore leaves Reward null rather than stale.
			if (this.reward_ != null)
			{
                MessagePool.Instance.Recycle(this.reward_);
            }
			this.reward_ = null;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.EntityUUID = input.ReadInt64();
                        continue;
                    case 16:
                        this.QuestIndex = input.ReadInt32();
                        continue;
                    case 26:
                        // After the reset above this is null on the first tag 26, so the instance
                        // is built with new rather than fetched. A second tag 26 in the same input
                        // reuses it.
                        if (this.reward_ == null)
                        {
                            this.reward_ = new Struct_Quest_Rewards();
                        }
                        // ReadMessage bounds reading by the length prefix and runs the reward's
                        // MergeFrom, which clears Exp and Gold first. With a repeated tag 26, the
                        // last record wins.
                        input.ReadMessage(this.reward_);
                        continue;
                }
				input.SkipLastField();
			}
		}

		private long entityUUID_;

		private int questIndex_;

		private Struct_Quest_Rewards reward_;

		private static readonly MessageParser<Notify_Get_Rewards_25102> _parser = new MessageParser<Notify_Get_Rewards_25102>(() => (Notify_Get_Rewards_25102)MessagePool.Instance.Fetch(typeof(Notify_Get_Rewards_25102)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Entity UUID plus one optional Struct_Quest_Status as field 2 (tag 18, length-delimited).
	/// </summary>
	public class Notify_Quest_Status_Change_25103 : Google.Protobuf.IMessage
	{
		public static MessageParser<Notify_Quest_Status_Change_25103> Parser
		{
			get
			{
				return Notify_Quest_Status_Change_25103._parser;
			}
		}

		public long EntityUUID
		{
			get
			{
				return this.entityUUID_;
			}
			set
			{
				this.entityUUID_ = value;
			}
		}

		public Struct_Quest_Status NewStatus
		{
			get
			{
				return this.newStatus_;
			}
			set
			{
				this.newStatus_ = value;
			}
		}

		/// <summary>
		/// NewStatus is emitted only when non-null, after the UUID, with its length prefix written
		/// by WriteMessage.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.EntityUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.EntityUUID);
			}
			if (this.newStatus_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(this.NewStatus);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.EntityUUID != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.EntityUUID);
			}
			if (this.newStatus_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(this.NewStatus);
			}
			return num;
		}

		/// <summary>
		/// The previous status is recycled and nulled before reading, so an input without tag 18
		/// yields a null NewStatus.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.entityUUID_ = 0L;
			if (this.newStatus_ != null)
			{
                MessagePool.Instance.Recycle(this.newStatus_);
            }
			this.newStatus_ = null;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.EntityUUID = input.ReadInt64();
                        continue;
                    // The status is allocated with new when absent, then filled within its length
                    // by ReadMessage.
                    case 18:
                        if (this.newStatus_ == null)
                        {
                            this.newStatus_ = new Struct_Quest_Status();
                        }
                        input.ReadMessage(this.newStatus_);
                        continue;
                }
				input.SkipLastField();
			}
		}

		private long entityUUID_;

		private Struct_Quest_Status newStatus_;

		private static readonly MessageParser<Notify_Quest_Status_Change_25103> _parser = new MessageParser<Notify_Quest_Status_Change_25103>(() => (Notify_Quest_Status_Change_25103)MessagePool.Instance.Fetch(typeof(Notify_Quest_Status_Change_25103)));
	}
}
namespace ETHotfix
{

	
	
	/// <summary>
	/// List element of Struct_Career_Changing_Task_Status: an int64 MonsterIndex as field 1 and an
	/// int32 KillCount as field 2.
	/// </summary>
	public class Struct_Kill_Monster_Statistics : Google.Protobuf.IMessage
	{
		public static MessageParser<Struct_Kill_Monster_Statistics> Parser
		{
			get
			{
				return Struct_Kill_Monster_Statistics._parser;
			}
		}

		public long MonsterIndex
		{
			get
			{
				return this.monsterIndex_;
			}
			set
			{
				this.monsterIndex_ = value;
			}
		}

		public int KillCount
		{
			get
			{
				return this.killCount_;
			}
			set
			{
				this.killCount_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.MonsterIndex != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.MonsterIndex);
			}
			if (this.KillCount != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.KillCount);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.MonsterIndex != 0L)
			{
				// Example: MonsterIndex = 1001 needs two varint bytes and KillCount = 3 needs one,
				// so the total is (1 + 2) + (1 + 1) = 5.
				num += 1 + CodedOutputStream.ComputeInt64Size(this.MonsterIndex);
			}
			if (this.KillCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.KillCount);
			}
			return num;
		}

		/// <summary>
		/// Both fields are zeroed first, so a pooled element reused for another monster keeps no
		/// old count.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.monsterIndex_ = 0L;
			this.killCount_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.MonsterIndex = input.ReadInt64();
                        continue;
                    case 16:
                        this.KillCount = input.ReadInt32();
                        continue;
                }
				input.SkipLastField();
			}
		}

		private long monsterIndex_;

		private int killCount_;

		private static readonly MessageParser<Struct_Kill_Monster_Statistics> _parser = new MessageParser<Struct_Kill_Monster_Statistics>(() => (Struct_Kill_Monster_Statistics)MessagePool.Instance.Fetch(typeof(Struct_Kill_Monster_Statistics)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Int32 Index as field 1 and a list of Struct_Kill_Monster_Statistics as field 2, each entry a
	/// separate tag-18 record. Notify_Career_Changing_Task_Enter_25300 embeds it.
	/// </summary>
	public class Struct_Career_Changing_Task_Status : Google.Protobuf.IMessage
	{
		public static MessageParser<Struct_Career_Changing_Task_Status> Parser
		{
			get
			{
				return Struct_Career_Changing_Task_Status._parser;
			}
		}

		public int Index
		{
			get
			{
				return this.index_;
			}
			set
			{
				this.index_ = value;
			}
		}

		public RepeatedField<Struct_Kill_Monster_Statistics> AllKillMonsterStatistics
		{
			get
			{
				return this.allKillMonsterStatistics_;
			}
			set
			{
				this.allKillMonsterStatistics_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.Index != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Index);
			}
			// The list follows Index. Each element is written as tag 18, its length, then its two
			// fields; an empty list adds nothing.
			this.allKillMonsterStatistics_.WriteTo(output, Struct_Career_Changing_Task_Status._repeated_allKillMonsterStatistics_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.Index != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Index);
			}
			num += this.allKillMonsterStatistics_.CalculateSize(Struct_Career_Changing_Task_Status._repeated_allKillMonsterStatistics_codec);
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.index_ = 0;
			// Entries parsed earlier came from Struct_Kill_Monster_Statistics.Parser, whose
			// factory fetches from MessagePool. They are handed back here before Clear drops them.
			for (int i = 0; i < this.allKillMonsterStatistics_.Count; i++)
			{
                MessagePool.Instance.Recycle(this.allKillMonsterStatistics_[i]);
            }
			this.allKillMonsterStatistics_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.Index = input.ReadInt32();
                        continue;
                    case 18:
                        // Appends every tag-18 record in wire order, so the list holds one element
                        // per record received.
                        this.allKillMonsterStatistics_.AddEntriesFrom(input, Struct_Career_Changing_Task_Status._repeated_allKillMonsterStatistics_codec);
                        continue;
                }
				input.SkipLastField();
			}
		}

		private int index_;

		private RepeatedField<Struct_Kill_Monster_Statistics> allKillMonsterStatistics_ = new RepeatedField<Struct_Kill_Monster_Statistics>();

		private static readonly MessageParser<Struct_Career_Changing_Task_Status> _parser = new MessageParser<Struct_Career_Changing_Task_Status>(() => (Struct_Career_Changing_Task_Status)MessagePool.Instance.Fetch(typeof(Struct_Career_Changing_Task_Status)));

		/// <summary>
		/// Codec for field 2 (tag 18), shared by the list's WriteTo, CalculateSize and
		/// AddEntriesFrom calls.
		/// </summary>
		private static readonly FieldCodec<Struct_Kill_Monster_Statistics> _repeated_allKillMonsterStatistics_codec = FieldCodec.ForMessage<Struct_Kill_Monster_Statistics>(18U, Struct_Kill_Monster_Statistics.Parser);
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// One-field request: QuestIndex at tag 8, omitted when 0.
	/// </summary>
	public class Request_Accept_Career_Changing_Task_25200 : Google.Protobuf.IMessage
	{
		public static MessageParser<Request_Accept_Career_Changing_Task_25200> Parser
		{
			get
			{
				return Request_Accept_Career_Changing_Task_25200._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					this.QuestIndex = input.ReadInt32();
				}
			}
		}

		private int questIndex_;

		private static readonly MessageParser<Request_Accept_Career_Changing_Task_25200> _parser = new MessageParser<Request_Accept_Career_Changing_Task_25200>(() => (Request_Accept_Career_Changing_Task_25200)MessagePool.Instance.Fetch(typeof(Request_Accept_Career_Changing_Task_25200)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Reply pairing the quest index (field 1, tag 8) with an Error code stored as field 5 (tag 40
	/// = (5 &lt;&lt; 3) | 0). An Error of 0 is never written, so a reply without an error carries
	/// only the index.
	/// </summary>
	public class Response_Accept_Career_Changing_Task_25201 : Google.Protobuf.IMessage
	{
		public static MessageParser<Response_Accept_Career_Changing_Task_25201> Parser
		{
			get
			{
				return Response_Accept_Career_Changing_Task_25201._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public int Error
		{
			get
			{
				return this.error_;
			}
			set
			{
				this.error_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
			if (this.Error != 0)
			{
				// Field numbers 2 to 4 are not used here. Tag 40 still fits in one byte, so the
				// size is 1 + ComputeInt32Size(Error).
				output.WriteRawTag(40);
				output.WriteInt32(this.Error);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			if (this.Error != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			return num;
		}

		/// <summary>
		/// Both fields are reset first, so a missing tag 40 reads as Error 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			this.error_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.QuestIndex = input.ReadInt32();
                        continue;
                    case 40:
                        this.Error = input.ReadInt32();
                        continue;
                }
				input.SkipLastField();
			}
		}

		private int questIndex_;

		private int error_;

		private static readonly MessageParser<Response_Accept_Career_Changing_Task_25201> _parser = new MessageParser<Response_Accept_Career_Changing_Task_25201>(() => (Response_Accept_Career_Changing_Task_25201)MessagePool.Instance.Fetch(typeof(Response_Accept_Career_Changing_Task_25201)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Same layout as the other one-field requests: QuestIndex at tag 8.
	/// </summary>
	public class Request_Submit_Career_Changing_Task_25202 : Google.Protobuf.IMessage
	{
		public static MessageParser<Request_Submit_Career_Changing_Task_25202> Parser
		{
			get
			{
				return Request_Submit_Career_Changing_Task_25202._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 8U)
				{
					input.SkipLastField();
				}
				else
				{
					this.QuestIndex = input.ReadInt32();
				}
			}
		}

		private int questIndex_;

		private static readonly MessageParser<Request_Submit_Career_Changing_Task_25202> _parser = new MessageParser<Request_Submit_Career_Changing_Task_25202>(() => (Request_Submit_Career_Changing_Task_25202)MessagePool.Instance.Fetch(typeof(Request_Submit_Career_Changing_Task_25202)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Same layout as Response_Accept_Career_Changing_Task_25201: QuestIndex at tag 8 and Error at
	/// tag 40.
	/// </summary>
	public class Response_Submit_Career_Changing_Task_25203 : Google.Protobuf.IMessage
	{
		public static MessageParser<Response_Submit_Career_Changing_Task_25203> Parser
		{
			get
			{
				return Response_Submit_Career_Changing_Task_25203._parser;
			}
		}

		public int QuestIndex
		{
			get
			{
				return this.questIndex_;
			}
			set
			{
				this.questIndex_ = value;
			}
		}

		public int Error
		{
			get
			{
				return this.error_;
			}
			set
			{
				this.error_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (this.QuestIndex != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.QuestIndex);
			}
			if (this.Error != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(this.Error);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.QuestIndex != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.QuestIndex);
			}
			if (this.Error != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			return num;
		}

		/// <summary>
		/// The reset makes a reused reply start from index 0 and error 0; other tags are skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.questIndex_ = 0;
			this.error_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
                switch (num)
                {
                    case 8:
                        this.QuestIndex = input.ReadInt32();
                        continue;
                    case 40:
                        this.Error = input.ReadInt32();
                        continue;
                }
				input.SkipLastField();
			}
		}

		private int questIndex_;

		private int error_;

		private static readonly MessageParser<Response_Submit_Career_Changing_Task_25203> _parser = new MessageParser<Response_Submit_Career_Changing_Task_25203>(() => (Response_Submit_Career_Changing_Task_25203)MessagePool.Instance.Fetch(typeof(Response_Submit_Career_Changing_Task_25203)));
	}
}
namespace ETHotfix
{
	
	
	/// <summary>
	/// Wraps one Struct_Career_Changing_Task_Status as field 1 (tag 10 = (1 &lt;&lt; 3) | 2) and
	/// has no other fields.
	/// </summary>
	public class Notify_Career_Changing_Task_Enter_25300 : Google.Protobuf.IMessage
	{
		public static MessageParser<Notify_Career_Changing_Task_Enter_25300> Parser
		{
			get
			{
				return Notify_Career_Changing_Task_Enter_25300._parser;
			}
		}

		public Struct_Career_Changing_Task_Status EnteredTask
		{
			get
			{
				return this.enteredTask_;
			}
			set
			{
				this.enteredTask_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			// With a null task the message serializes to zero bytes.
			if (this.enteredTask_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(this.EnteredTask);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (this.enteredTask_ != null)
			{
				// Example: a task with Index = 7 and one 5-byte kill entry has a body of (1 + 1) +
				// (1 + 1 + 5) = 9 bytes, so this adds 1 + 1 + 9 = 11.
				num += 1 + CodedOutputStream.ComputeMessageSize(this.EnteredTask);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The previous task goes back to MessagePool and the field is nulled, so an input
			// without tag 10 yields a null EnteredTask.
			if (this.enteredTask_ != null)
			{
                MessagePool.Instance.Recycle(this.enteredTask_);
            }
			this.enteredTask_ = null;
			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				if (num != 10U)
				{
					input.SkipLastField();
				}
				else
				{
					// Null on the first tag 10 after the reset, so a new instance is built.
					// ReadMessage then runs that instance's MergeFrom, which empties its list
					// before reading the kill statistics.
					if (this.enteredTask_ == null)
					{
						this.enteredTask_ = new Struct_Career_Changing_Task_Status();
					}
					input.ReadMessage(this.enteredTask_);
				}
			}
		}

		private Struct_Career_Changing_Task_Status enteredTask_;

		private static readonly MessageParser<Notify_Career_Changing_Task_Enter_25300> _parser = new MessageParser<Notify_Career_Changing_Task_Enter_25300>(() => (Notify_Career_Changing_Task_Enter_25300)MessagePool.Instance.Fetch(typeof(Notify_Career_Changing_Task_Enter_25300)));
	}
}
