/*
 * Holds four int32 values, GrandMasterID, Level, Value and Percentage, as protobuf fields 1 to 4,
 * and is the list entry type in Response_Grand_Master_Equip_23165. Each field is a varint with a
 * one-byte tag and is left out when zero. An all-zero record therefore encodes to zero bytes, yet
 * it still appears in the list as an entry with a length prefix of 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Struct_Grand_Master_Status : pb::IMessage
	{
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

		public static pb::MessageParser<Struct_Grand_Master_Status> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Struct_Grand_Master_Status> _parser = new pb::MessageParser<Struct_Grand_Master_Status>(() => (Struct_Grand_Master_Status) MessagePool.Instance.Fetch(typeof(Struct_Grand_Master_Status)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (GrandMasterID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GrandMasterID);
			}
			if (Level != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Level);
			}
			if (Value != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Value);
			}
			if (Percentage != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Percentage);
			}
		}

		/// <summary>
		/// Example: GrandMasterID 3 and Level 200 give (1 + 1) + (1 + 2) = 5 bytes, because 200 is
		/// above 127 and needs two varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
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
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Percentage);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// All four fields reset first, because the parser takes instances from MessagePool and
			// the owning list returns its entries there for reuse.
			grandMasterID_ = default(int);
			level_ = default(int);
			value_ = default(int);
			percentage_ = default(int);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 8:
				{
					GrandMasterID = input.ReadInt32();
					break;
				}
				case 16:
				{
					Level = input.ReadInt32();
					break;
				}
				case 24:
				{
					Value = input.ReadInt32();
					break;
				}
				case 32:
				{
					Percentage = input.ReadInt32();
					break;
				}
				// Unknown tags are skipped, so extra fields in the input do not stop the read.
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
