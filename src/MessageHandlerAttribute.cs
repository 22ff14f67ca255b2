/*
 * Defines Google.Protobuf message classes that each hand-write serialization for a fixed set of
 * scalar, repeated or nested fields. WriteTo writes each field that is non-zero or non-null as a
 * one-byte tag followed by its value. CalculateSize predicts the byte count of that same output,
 * so both methods must list the same fields under the same conditions, or a length prefix taken
 * from the size will not match the bytes. MergeFrom resets every field to its default, reads tags
 * until ReadTag returns 0, and skips tags it does not know. Each static Parser obtains instances
 * through MessagePool.Instance.Fetch rather than new, so MergeFrom clears old state itself instead
 * of relying on a fresh object.
 */
namespace ETHotfix
{
	/// <summary>
	/// Four int32 fields on wire field numbers 1 to 4 (tags 8, 16, 24, 32, all varint). A field
	/// left at 0 is never written, so a reader cannot tell 0 from absent.
	/// </summary>
	public class Notify_Treasure_Map_Statue_Has_Been_Generated_27300 : Google.Protobuf.IMessage
	{
		private int sceneID_;

		private int posX_;

		private int posY_;

		private int leftTime_;

		/// <summary>
		/// Shared static parser taken from _parser below. Its factory fetches instances from
		/// MessagePool instead of calling the public constructor.
		/// </summary>
		public static Google.Protobuf.MessageParser<Notify_Treasure_Map_Statue_Has_Been_Generated_27300> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int SceneID
		{
			get
			{
				return sceneID_;
			}
			set
			{
				sceneID_ = value;
			}
		}

		public int PosX
		{
			get
			{
				return posX_;
			}
			set
			{
				posX_ = value;
			}
		}

		public int PosY
		{
			get
			{
				return posY_;
			}
			set
			{
				posY_ = value;
			}
		}

		public int LeftTime
		{
			get
			{
				return leftTime_;
			}
			set
			{
				leftTime_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Fields are written in ascending field number. Each tag byte is (field number << 3) |
			// wire type, so 8, 16, 24 and 32 are fields 1 to 4 with wire type 0.
			if (SceneID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(SceneID);
			}
			if (PosX != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(PosX);
			}
			if (PosY != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(PosY);
			}
			if (LeftTime != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(LeftTime);
			}
		}

		public int CalculateSize()
		{
			// Worked example: SceneID 300 with the rest 0 gives 3, because 300 needs two varint
			// bytes plus one tag byte. A negative int32 costs ten value bytes, because int32
			// varints are sign-extended to 64 bits.
			int num = 0;
			if (SceneID != 0)
			{
				// The constant 1 is the tag size. Every tag in these classes is below 128, so each
				// fits in one varint byte.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SceneID);
			}
			if (PosX != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosX);
			}
			if (PosY != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PosY);
			}
			if (LeftTime != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LeftTime);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Reset before reading so that values from an earlier use of a pooled instance do not
			// survive. This matters because the input omits every field whose value is 0.
			sceneID_ = 0;
			posX_ = 0;
			posY_ = 0;
			leftTime_ = 0;
			uint num;
			// ReadTag returns 0 at the end of the input or of the current length limit, which ends
			// the loop. An empty buffer therefore leaves all four fields at 0.
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					// If the same tag appears twice, the setter overwrites the earlier value, so
					// the last one read wins.
					SceneID = input.ReadInt32();
					break;
				case 16u:
					PosX = input.ReadInt32();
					break;
				case 24u:
					PosY = input.ReadInt32();
					break;
				case 32u:
					LeftTime = input.ReadInt32();
					break;
				default:
					// Tags not listed are skipped, including a known field number that arrives
					// with a different wire type. This lets input with extra fields still parse.
					input.SkipLastField();
					break;
				}
			}
		}

		public Notify_Treasure_Map_Statue_Has_Been_Generated_27300()
		{
		}

		/// <summary>
		/// Factory used by Parser: it casts whatever MessagePool.Instance.Fetch returns for this
		/// type. The cast throws InvalidCastException if the object is of another type.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Notify_Treasure_Map_Statue_Has_Been_Generated_27300> _parser = new Google.Protobuf.MessageParser<Notify_Treasure_Map_Statue_Has_Been_Generated_27300>(() => (Notify_Treasure_Map_Statue_Has_Been_Generated_27300)MessagePool.Instance.Fetch(typeof(Notify_Treasure_Map_Statue_Has_Been_Generated_27300)));
	}

	/// <summary>
	/// One int64 on field 1 (tag 8), written as a plain varint. A StatueUUID of 1 encodes in 2
	/// bytes in total, while any negative value takes 11.
	/// </summary>
	public class Request_Treasure_Map_Complete_Statue_Conversation_27301 : Google.Protobuf.IMessage
	{
		private long statueUUID_;

		public static Google.Protobuf.MessageParser<Request_Treasure_Map_Complete_Statue_Conversation_27301> Parser
		{
			get
			{
				return _parser;
			}
		}

		public long StatueUUID
		{
			get
			{
				return statueUUID_;
			}
			set
			{
				statueUUID_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (StatueUUID != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(StatueUUID);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (StatueUUID != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(StatueUUID);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Cleared first so that a message without tag 8 reads back as 0, not as a value left
			// from an earlier use.
			statueUUID_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					StatueUUID = input.ReadInt64();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Request_Treasure_Map_Complete_Statue_Conversation_27301()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Request_Treasure_Map_Complete_Statue_Conversation_27301> _parser = new Google.Protobuf.MessageParser<Request_Treasure_Map_Complete_Statue_Conversation_27301>(() => (Request_Treasure_Map_Complete_Statue_Conversation_27301)MessagePool.Instance.Fetch(typeof(Request_Treasure_Map_Complete_Statue_Conversation_27301)));
	}

	/// <summary>
	/// A single int32 Error carried on field number 5 (tag 40 = 5 &lt;&lt; 3 | 0), not on field 1.
	/// A peer must use the same number, or its value falls into the default branch and is skipped.
	/// </summary>
	public class Response_Treasure_Map_Complete_Statue_Conversation_27302 : Google.Protobuf.IMessage
	{
		private int error_;

		public static Google.Protobuf.MessageParser<Response_Treasure_Map_Complete_Statue_Conversation_27302> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// An Error of 0 is not written, so it produces an empty body, and an empty body reads
			// back as 0.
			if (Error != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (Error != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			error_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 40u:
					Error = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Response_Treasure_Map_Complete_Statue_Conversation_27302()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Response_Treasure_Map_Complete_Statue_Conversation_27302> _parser = new Google.Protobuf.MessageParser<Response_Treasure_Map_Complete_Statue_Conversation_27302>(() => (Response_Treasure_Map_Complete_Statue_Conversation_27302)MessagePool.Instance.Fetch(typeof(Response_Treasure_Map_Complete_Statue_Conversation_27302)));
	}

	/// <summary>
	/// Two int32 fields: MonsterNumber on field 1 (tag 8) and LeftTime on field 2 (tag 16).
	/// </summary>
	public class Brocast_Treasure_Map_Task_Start_27303 : Google.Protobuf.IMessage
	{
		private int monsterNumber_;

		private int leftTime_;

		public static Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Start_27303> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int MonsterNumber
		{
			get
			{
				return monsterNumber_;
			}
			set
			{
				monsterNumber_ = value;
			}
		}

		public int LeftTime
		{
			get
			{
				return leftTime_;
			}
			set
			{
				leftTime_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MonsterNumber != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MonsterNumber);
			}
			if (LeftTime != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(LeftTime);
			}
		}

		public int CalculateSize()
		{
			// Worked example: MonsterNumber 10 with LeftTime 0 gives 2 bytes, the tag 8 followed
			// by the one-byte value 10.
			int num = 0;
			if (MonsterNumber != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MonsterNumber);
			}
			if (LeftTime != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LeftTime);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			monsterNumber_ = 0;
			leftTime_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					MonsterNumber = input.ReadInt32();
					break;
				case 16u:
					LeftTime = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Brocast_Treasure_Map_Task_Start_27303()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Start_27303> _parser = new Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Start_27303>(() => (Brocast_Treasure_Map_Task_Start_27303)MessagePool.Instance.Fetch(typeof(Brocast_Treasure_Map_Task_Start_27303)));
	}

	/// <summary>
	/// Two int32 counts on fields 1 and 2. Nothing here compares KillNumber with MaxNumber; each is
	/// stored and sent exactly as set.
	/// </summary>
	public class Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304 : Google.Protobuf.IMessage
	{
		private int killNumber_;

		private int maxNumber_;

		public static Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int KillNumber
		{
			get
			{
				return killNumber_;
			}
			set
			{
				killNumber_ = value;
			}
		}

		public int MaxNumber
		{
			get
			{
				return maxNumber_;
			}
			set
			{
				maxNumber_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (KillNumber != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(KillNumber);
			}
			if (MaxNumber != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(MaxNumber);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (KillNumber != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(KillNumber);
			}
			if (MaxNumber != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MaxNumber);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Both counters are reset so that a count omitted because it is 0 reads back as 0.
			killNumber_ = 0;
			maxNumber_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					KillNumber = input.ReadInt32();
					break;
				case 16u:
					MaxNumber = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304> _parser = new Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304>(() => (Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304)MessagePool.Instance.Fetch(typeof(Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304)));
	}

	/// <summary>
	/// A single int32 on field 1. Any int32 round-trips unchanged, and an OverState of 0 gives an
	/// empty body.
	/// </summary>
	public class Brocast_Treasure_Map_Task_Over_27305 : Google.Protobuf.IMessage
	{
		private int overState_;

		public static Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Over_27305> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int OverState
		{
			get
			{
				return overState_;
			}
			set
			{
				overState_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (OverState != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(OverState);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (OverState != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(OverState);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			overState_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					OverState = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Brocast_Treasure_Map_Task_Over_27305()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Over_27305> _parser = new Google.Protobuf.MessageParser<Brocast_Treasure_Map_Task_Over_27305>(() => (Brocast_Treasure_Map_Task_Over_27305)MessagePool.Instance.Fetch(typeof(Brocast_Treasure_Map_Task_Over_27305)));
	}

	/// <summary>
	/// Four int32 coordinates on field numbers 1, 2, 4 and 5 (tags 8, 16, 32, 40). Number 3 does
	/// not occur, so a tag 24 from a peer falls to the default branch and is skipped.
	/// </summary>
	public class Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306 : Google.Protobuf.IMessage
	{
		private int beginPosX_;

		private int beginPosY_;

		private int endPosX_;

		private int endPosY_;

		public static Google.Protobuf.MessageParser<Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int BeginPosX
		{
			get
			{
				return beginPosX_;
			}
			set
			{
				beginPosX_ = value;
			}
		}

		public int BeginPosY
		{
			get
			{
				return beginPosY_;
			}
			set
			{
				beginPosY_ = value;
			}
		}

		public int EndPosX
		{
			get
			{
				return endPosX_;
			}
			set
			{
				endPosX_ = value;
			}
		}

		public int EndPosY
		{
			get
			{
				return endPosY_;
			}
			set
			{
				endPosY_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (BeginPosX != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(BeginPosX);
			}
			if (BeginPosY != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(BeginPosY);
			}
			if (EndPosX != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(EndPosX);
			}
			if (EndPosY != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(EndPosY);
			}
		}

		public int CalculateSize()
		{
			// Worked example: BeginPosX 0, BeginPosY 0, EndPosX 10, EndPosY 20 writes only the two
			// end coordinates, 2 + 2 = 4 bytes. Zero coordinates cost nothing.
			int num = 0;
			if (BeginPosX != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BeginPosX);
			}
			if (BeginPosY != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BeginPosY);
			}
			if (EndPosX != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EndPosX);
			}
			if (EndPosY != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EndPosY);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All four coordinates are cleared so that a zero corner, which is never written,
			// still reads back as 0.
			beginPosX_ = 0;
			beginPosY_ = 0;
			endPosX_ = 0;
			endPosY_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					BeginPosX = input.ReadInt32();
					break;
				case 16u:
					BeginPosY = input.ReadInt32();
					break;
				case 32u:
					EndPosX = input.ReadInt32();
					break;
				case 40u:
					EndPosY = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306> _parser = new Google.Protobuf.MessageParser<Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306>(() => (Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306)MessagePool.Instance.Fetch(typeof(Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306)));
	}

	/// <summary>
	/// Has no fields. WriteTo writes nothing, CalculateSize always returns 0, and MergeFrom
	/// discards any field it finds, so only the message type itself tells the receiver anything.
	/// </summary>
	public class Notify_Treasure_Map_Remove_Self_Movement_Limit_27307 : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Notify_Treasure_Map_Remove_Self_Movement_Limit_27307> Parser
		{
			get
			{
				return _parser;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			int num = 0;
			return 0 + num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Every tag read is skipped, so unexpected content is consumed instead of
				// rejected.
				input.SkipLastField();
			}
		}

		public Notify_Treasure_Map_Remove_Self_Movement_Limit_27307()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Notify_Treasure_Map_Remove_Self_Movement_Limit_27307> _parser = new Google.Protobuf.MessageParser<Notify_Treasure_Map_Remove_Self_Movement_Limit_27307>(() => (Notify_Treasure_Map_Remove_Self_Movement_Limit_27307)MessagePool.Instance.Fetch(typeof(Notify_Treasure_Map_Remove_Self_Movement_Limit_27307)));
	}

	/// <summary>
	/// A single int32 StartTime on field 1 (tag 8). Values outside the int32 range cannot be
	/// represented.
	/// </summary>
	public class G2C_TMSpawnTaskStartTimeNotice : Google.Protobuf.IMessage
	{
		private int startTime_;

		public static Google.Protobuf.MessageParser<G2C_TMSpawnTaskStartTimeNotice> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int StartTime
		{
			get
			{
				return startTime_;
			}
			set
			{
				startTime_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (StartTime != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(StartTime);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (StartTime != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(StartTime);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Reset so that a StartTime of 0, which is never written, reads back as 0.
			startTime_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					StartTime = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public G2C_TMSpawnTaskStartTimeNotice()
		{
		}

		private static readonly Google.Protobuf.MessageParser<G2C_TMSpawnTaskStartTimeNotice> _parser = new Google.Protobuf.MessageParser<G2C_TMSpawnTaskStartTimeNotice>(() => (G2C_TMSpawnTaskStartTimeNotice)MessagePool.Instance.Fetch(typeof(G2C_TMSpawnTaskStartTimeNotice)));
	}

	/// <summary>
	/// Five int64 fields on numbers 1 to 5 (tags 8, 16, 24, 32, 40), each omitted when 0.
	/// </summary>
	public class Request_Socket_Item_Extract_Fluorite_27400 : Google.Protobuf.IMessage
	{
		private long itemExcellent_;

		private long itemSet_;

		private long recycledGems_;

		private long createGems_;

		private long mayaGems_;

		public static Google.Protobuf.MessageParser<Request_Socket_Item_Extract_Fluorite_27400> Parser
		{
			get
			{
				return _parser;
			}
		}

		public long ItemExcellent
		{
			get
			{
				return itemExcellent_;
			}
			set
			{
				itemExcellent_ = value;
			}
		}

		public long ItemSet
		{
			get
			{
				return itemSet_;
			}
			set
			{
				itemSet_ = value;
			}
		}

		public long RecycledGems
		{
			get
			{
				return recycledGems_;
			}
			set
			{
				recycledGems_ = value;
			}
		}

		public long CreateGems
		{
			get
			{
				return createGems_;
			}
			set
			{
				createGems_ = value;
			}
		}

		public long MayaGems
		{
			get
			{
				return mayaGems_;
			}
			set
			{
				mayaGems_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ItemExcellent != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(ItemExcellent);
			}
			if (ItemSet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(ItemSet);
			}
			if (RecycledGems != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(RecycledGems);
			}
			if (CreateGems != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(CreateGems);
			}
			if (MayaGems != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(MayaGems);
			}
		}

		public int CalculateSize()
		{
			// Worked example: ItemExcellent 1 with the rest 0 gives 2 bytes. All five set to 1
			// give 10, and any negative field alone costs 11.
			int num = 0;
			if (ItemExcellent != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemExcellent);
			}
			if (ItemSet != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ItemSet);
			}
			if (RecycledGems != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RecycledGems);
			}
			if (CreateGems != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(CreateGems);
			}
			if (MayaGems != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(MayaGems);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// All five ids are cleared first, because the input lists only the non-zero ones.
			itemExcellent_ = 0L;
			itemSet_ = 0L;
			recycledGems_ = 0L;
			createGems_ = 0L;
			mayaGems_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					ItemExcellent = input.ReadInt64();
					break;
				case 16u:
					ItemSet = input.ReadInt64();
					break;
				case 24u:
					RecycledGems = input.ReadInt64();
					break;
				case 32u:
					CreateGems = input.ReadInt64();
					break;
				case 40u:
					MayaGems = input.ReadInt64();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Request_Socket_Item_Extract_Fluorite_27400()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Request_Socket_Item_Extract_Fluorite_27400> _parser = new Google.Protobuf.MessageParser<Request_Socket_Item_Extract_Fluorite_27400>(() => (Request_Socket_Item_Extract_Fluorite_27400)MessagePool.Instance.Fetch(typeof(Request_Socket_Item_Extract_Fluorite_27400)));
	}

	/// <summary>
	/// Four fields of three kinds: an int32 OperationState on field 2 (tag 16), a repeated int64
	/// DeletedItemUUID on field 3, a nested Struct_ItemInNpc_Status AddedItem on field 4 (tag 34),
	/// and an int32 Error on field 5. Field number 1 does not occur.
	/// </summary>
	public class Response_Socket_Item_Extract_Fluorite_27401 : Google.Protobuf.IMessage
	{
		private int operationState_;

		/// <summary>
		/// Created with the object, so WriteTo, CalculateSize and MergeFrom call into it without a
		/// null check. MergeFrom clears this list instead of replacing it.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<long> deletedItemUUID_ = new Google.Protobuf.Collections.RepeatedField<long>();

		/// <summary>
		/// Null means absent: WriteTo and CalculateSize skip it. MergeFrom passes any old value to
		/// MessagePool.Instance.Recycle and sets it to null before reading.
		/// </summary>
		private Struct_ItemInNpc_Status addedItem_;

		private int error_;

		public static Google.Protobuf.MessageParser<Response_Socket_Item_Extract_Fluorite_27401> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int OperationState
		{
			get
			{
				return operationState_;
			}
			set
			{
				operationState_ = value;
			}
		}

		public Google.Protobuf.Collections.RepeatedField<long> DeletedItemUUID
		{
			get
			{
				return deletedItemUUID_;
			}
			set
			{
				deletedItemUUID_ = value;
			}
		}

		public Struct_ItemInNpc_Status AddedItem
		{
			get
			{
				return addedItem_;
			}
			set
			{
				addedItem_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (OperationState != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(OperationState);
			}
			// Written with _repeated_deletedItemUUID_codec, which is packed: one tag 26, a byte
			// length, then the varints. An empty list writes nothing.
			deletedItemUUID_.WriteTo(output, _repeated_deletedItemUUID_codec);
			if (addedItem_ != null)
			{
				// Tag 34 is field 4 with wire type 2. WriteMessage prefixes the nested bytes with
				// their length, which it takes from the nested CalculateSize.
				output.WriteRawTag(34);
				output.WriteMessage(AddedItem);
			}
			if (Error != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (OperationState != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(OperationState);
			}
			// Worked example: DeletedItemUUID {1, 2} adds 4 bytes, namely tag 26, length 2, and
			// one byte per value. An empty list adds 0.
			num += deletedItemUUID_.CalculateSize(_repeated_deletedItemUUID_codec);
			if (addedItem_ != null)
			{
				// ComputeMessageSize counts the nested size plus its length prefix, so a nested
				// message of 3 bytes adds 1 + 1 + 3 = 5.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(AddedItem);
			}
			if (Error != 0)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			operationState_ = 0;
			deletedItemUUID_.Clear();
			// The previous nested object goes to MessagePool.Instance.Recycle before the reference
			// is dropped. A caller that kept the old AddedItem is left holding an object that has
			// been passed to Recycle.
			if (addedItem_ != null)
			{
				MessagePool.Instance.Recycle(addedItem_);
			}
			addedItem_ = null;
			error_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 16u:
					OperationState = input.ReadInt32();
					break;
				// Both encodings of field 3 are accepted: 24 is one unpacked varint per tag, and
				// 26 is a packed run. AddEntriesFrom handles either and appends to the list
				// cleared above.
				case 24u:
				case 26u:
					deletedItemUUID_.AddEntriesFrom(input, _repeated_deletedItemUUID_codec);
					break;
				case 34u:
					// Because addedItem_ was set to null above, the first occurrence creates the
					// object with new rather than from MessagePool. Any later occurrence merges
					// into that same object.
					if (addedItem_ == null)
					{
						addedItem_ = new Struct_ItemInNpc_Status();
					}
					// ReadMessage reads the length prefix and limits the nested MergeFrom to that
					// many bytes. As a result, the nested ReadTag loop returns 0 at the end of the
					// sub-message, not at the end of the stream.
					input.ReadMessage(addedItem_);
					break;
				case 40u:
					Error = input.ReadInt32();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Response_Socket_Item_Extract_Fluorite_27401()
		{
		}

		private static readonly Google.Protobuf.MessageParser<Response_Socket_Item_Extract_Fluorite_27401> _parser = new Google.Protobuf.MessageParser<Response_Socket_Item_Extract_Fluorite_27401>(() => (Response_Socket_Item_Extract_Fluorite_27401)MessagePool.Instance.Fetch(typeof(Response_Socket_Item_Extract_Fluorite_27401)));

		/// <summary>
		/// Tag 26 is field 3 with wire type 2, which makes WriteTo emit the list packed.
		/// CalculateSize and AddEntriesFrom use this same codec, so changing it changes all three.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<long> _repeated_deletedItemUUID_codec = Google.Protobuf.FieldCodec.ForInt64(26u);
	}

	/// <summary>
	/// Four int64 fields on numbers 1, 2, 4 and 5 (tags 8, 16, 32, 40). No field uses number 3, so
	/// an incoming tag 24 is discarded by the default branch.
	/// </summary>
	public class Request_Socket_Item_Fluorescent_Gems_Synthesis_27402 : Google.Protobuf.IMessage
	{
		private long fluorite_;

		private long lightStone_;

		private long createGems_;

		private long mayaGems_;

		public static Google.Protobuf.MessageParser<Request_Socket_Item_Fluorescent_Gems_Synthesis_27402> Parser
		{
			get
			{
				return _parser;
			}
		}

		public long Fluorite
		{
			get
			{
				return fluorite_;
			}
			set
			{
				fluorite_ = value;
			}
		}

		public long LightStone
		{
			get
			{
				return lightStone_;
			}
			set
			{
				lightStone_ = value;
			}
		}

		public long CreateGems
		{
			get
			{
				return createGems_;
			}
			set
			{
				createGems_ = value;
			}
		}

		public long MayaGems
		{
			get
			{
				return mayaGems_;
			}
			set
			{
				mayaGems_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Fluorite != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Fluorite);
			}
			if (LightStone != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(LightStone);
			}
			if (CreateGems != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(CreateGems);
			}
			if (MayaGems != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(MayaGems);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			// Worked example: Fluorite 1 and MayaGems 200 give 2 + 3 = 5 bytes, because 200 needs
			// two varint bytes.
			if (Fluorite != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Fluorite);
			}
			if (LightStone != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LightStone);
			}
			if (CreateGems != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(CreateGems);
			}
			if (MayaGems != 0L)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(MayaGems);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Cleared before reading, because fields equal to 0 are absent from the input and
			// would otherwise keep old values.
			fluorite_ = 0L;
			lightStone_ = 0L;
			createGems_ = 0L;
			mayaGems_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 8u:
					Fluorite = input.ReadInt64();
					break;
				case 16u:
					LightStone = input.ReadInt64();
					break;
				case 32u:
					CreateGems = input.ReadInt64();
					break;
				case 40u:
					MayaGems = input.ReadInt64();
					break;
				default:
					input.SkipLastField();
					break;
				}
			}
		}

		public Request_Socket_Item_Fluorescent_Gems_Synthesis_27402()
		{
		}

		/// <summary>
		/// Like every Parser here, it hands out instances from MessagePool.Instance.Fetch, cast to
		/// this type.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<Request_Socket_Item_Fluorescent_Gems_Synthesis_27402> _parser = new Google.Protobuf.MessageParser<Request_Socket_Item_Fluorescent_Gems_Synthesis_27402>(() => (Request_Socket_Item_Fluorescent_Gems_Synthesis_27402)MessagePool.Instance.Fetch(typeof(Request_Socket_Item_Fluorescent_Gems_Synthesis_27402)));
	}
}
