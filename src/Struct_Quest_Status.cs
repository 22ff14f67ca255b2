/*
 * Holds an Index, a Count and an IsComplete flag as protobuf fields 1 to 3. The ints are encoded
 * as varints and the flag as a one-byte bool. Zero values and false are left off the wire and come
 * back as defaults through the reset in MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Struct_Quest_Status : pb::IMessage
	{
		int index_ = default(int);

		public int Index
		{
			get { return index_; }
			set { index_ = value; }
		}

		int count_ = default(int);

		public int Count
		{
			get { return count_; }
			set { count_ = value; }
		}

		bool isComplete_ = default(bool);

		public bool IsComplete
		{
			get { return isComplete_; }
			set { isComplete_ = value; }
		}

		public static pb::MessageParser<Struct_Quest_Status> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Struct_Quest_Status> _parser = new pb::MessageParser<Struct_Quest_Status>(() => (Struct_Quest_Status) MessagePool.Instance.Fetch(typeof(Struct_Quest_Status)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (Index != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Index);
			}
			if (Count != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Count);
			}
			if (IsComplete != false)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsComplete);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Index != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			if (Count != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
			}
			if (IsComplete != false)
			{
				// One byte for tag 24 and one for the bool. The bool is always a single byte,
				// because only true is written here.
				size += 1 + 1;
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			index_ = default(int);
			count_ = default(int);
			// Without this reset, a pooled instance reused for a message that lacks field 3 would
			// keep IsComplete true from its earlier use.
			isComplete_ = default(bool);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 8:
				{
					Index = input.ReadInt32();
					break;
				}
				case 16:
				{
					Count = input.ReadInt32();
					break;
				}
				case 24:
				{
					IsComplete = input.ReadBool();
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
