/*
 * Holds a 64-bit EntityUUID and a 32-bit TimeLeft value and converts them to and from protobuf
 * wire format with hand-written varint code. WriteTo and CalculateSize must agree byte for byte,
 * because a caller that sizes a buffer with CalculateSize expects WriteTo to fill exactly that
 * many bytes. MergeFrom reads back what WriteTo produced.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Brocast_PVP_Player_Red_Name_Remaining_Time_37300 : pb::IMessage
	{
		long entityUUID_ = default(long);

		public long EntityUUID
		{
			get { return entityUUID_; }
			set { entityUUID_ = value; }
		}

		int timeLeft_ = default(int);

		public int TimeLeft
		{
			get { return timeLeft_; }
			set { timeLeft_ = value; }
		}

		public static pb::MessageParser<Brocast_PVP_Player_Red_Name_Remaining_Time_37300> Parser { get { return _parser; } }

		/// <summary>
		/// Parser gets its instances from MessagePool rather than new, so a parsed object may be a
		/// reused one; the resets at the top of MergeFrom make that work.
		/// </summary>
		private static readonly pb::MessageParser<Brocast_PVP_Player_Red_Name_Remaining_Time_37300> _parser = new pb::MessageParser<Brocast_PVP_Player_Red_Name_Remaining_Time_37300>(() => (Brocast_PVP_Player_Red_Name_Remaining_Time_37300) MessagePool.Instance.Fetch(typeof(Brocast_PVP_Player_Red_Name_Remaining_Time_37300)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			// A zero field is not written at all, and the reader still gets zero back because
			// MergeFrom resets every field before it reads.
			if (EntityUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (TimeLeft != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(TimeLeft);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (TimeLeft != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeLeft);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			entityUUID_ = default(long);
			timeLeft_ = default(int);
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
					TimeLeft = input.ReadInt32();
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
