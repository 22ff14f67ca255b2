/*
 * Carries six int scalars, EntityUUID, GrandMasterID, Level, Value, Percentage and Error, as
 * protobuf fields 1 to 6, each a varint with a one-byte tag. WriteTo skips each zero field, and
 * CalculateSize adds 1 plus the varint size for exactly the fields WriteTo writes. MergeFrom
 * resets all six before reading, so a pooled instance keeps nothing from its last use.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Response_Grand_Master_Upgrade_23163 : pb::IMessage
	{
		long entityUUID_ = default(long);

		public long EntityUUID
		{
			get { return entityUUID_; }
			set { entityUUID_ = value; }
		}

		int grandMasterID_ = default(int);

		public int GrandMasterID
		{
			get { return grandMasterID_; }
			set { grandMasterID_ = value; }
		}

		int level_ = default(int);

		public int Level
		{
			get { return level_; }
			set { level_ = value; }
		}

		int value_ = default(int);

		public int Value
		{
			get { return value_; }
			set { value_ = value; }
		}

		int percentage_ = default(int);

		public int Percentage
		{
			get { return percentage_; }
			set { percentage_ = value; }
		}

		int error_ = default(int);

		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		public static pb::MessageParser<Response_Grand_Master_Upgrade_23163> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Response_Grand_Master_Upgrade_23163> _parser = new pb::MessageParser<Response_Grand_Master_Upgrade_23163>(() => (Response_Grand_Master_Upgrade_23163) MessagePool.Instance.Fetch(typeof(Response_Grand_Master_Upgrade_23163)));

		/// <summary>
		/// Fields are written in field-number order under tags 8, 16, 24, 32, 40 and 48. Each tag
		/// is the field number times 8, with wire type 0.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (EntityUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			if (GrandMasterID != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(GrandMasterID);
			}
			if (Level != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Level);
			}
			if (Value != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Value);
			}
			if (Percentage != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Percentage);
			}
			if (Error != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(Error);
			}
		}

		/// <summary>
		/// Example: Level 5 and Error 300 with all other fields zero give (1 + 1) + (1 + 2) = 5
		/// bytes, because 300 needs two varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (GrandMasterID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GrandMasterID);
			}
			if (Level != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
			}
			if (Value != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value);
			}
			if (Percentage != 0)
			{
				// A negative Percentage, or any negative int32 here, is sign-extended to ten
				// varint bytes, so one such field costs 11 bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Percentage);
			}
			if (Error != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			entityUUID_ = default(long);
			grandMasterID_ = default(int);
			level_ = default(int);
			value_ = default(int);
			percentage_ = default(int);
			error_ = default(int);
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
					GrandMasterID = input.ReadInt32();
					break;
				}
				case 24:
				{
					Level = input.ReadInt32();
					break;
				}
				case 32:
				{
					Value = input.ReadInt32();
					break;
				}
				case 40:
				{
					Percentage = input.ReadInt32();
					break;
				}
				case 48:
				{
					Error = input.ReadInt32();
					break;
				}
				// Tags outside 8 to 48 are skipped. A repeated tag overwrites the value read
				// before it.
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
