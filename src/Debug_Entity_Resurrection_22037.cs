/*
 * Defines three debug messages. Two of them carry an integer location as CurLocationX (field 1)
 * and CurLocationY (field 2), and the third carries one Content string as field 1. The two
 * location classes have the same wire layout, so their bytes parse as either type; only the class
 * the receiver picks tells them apart. Each class writes only non-zero or non-empty fields,
 * reports the same size from CalculateSize, and has MergeFrom clear its fields before reading
 * until the input ends.
 */
using Google.Protobuf;
namespace ETHotfix
{
	//ResourceCreator 自动生成   2b74f561  96c0  40d3  98ce  140baa3ac148
	public class Debug_Receive_Msg_Entity_Resurrection_22037:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Debug_Receive_Msg_Entity_Resurrection_22037> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Debug_Receive_Msg_Entity_Resurrection_22037> _parser = new Google.Protobuf.MessageParser<Debug_Receive_Msg_Entity_Resurrection_22037>(() => (Debug_Receive_Msg_Entity_Resurrection_22037) MessagePool.Instance.Fetch(typeof(Debug_Receive_Msg_Entity_Resurrection_22037)));

		private int curLocationX_;
		public int CurLocationX
		{
			get { return curLocationX_; }
			set { curLocationX_ = value; }
		}

		private int curLocationY_;
		public int CurLocationY
		{
			get { return curLocationY_; }
			set { curLocationY_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// A location of (0, 0) writes no bytes at all: CalculateSize returns 0 and MergeFrom
			// reads it back as (0, 0).
			if (CurLocationX != 0)
			{
				output.WriteRawTag(0x08);
				// Coordinates are int32 varints, so a negative coordinate such as -1 takes 10
				// bytes rather than 1.
				output.WriteInt32(CurLocationX);
			}
			if (CurLocationY != 0)
			{
				output.WriteRawTag(0x10);
				output.WriteInt32(CurLocationY);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (CurLocationX != 0)
			{
				// Example: CurLocationX = 200 is at least 128, so it needs two varint bytes and
				// adds 1 + 2 = 3.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurLocationX);
			}
			if (CurLocationY != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurLocationY);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Both coordinates are cleared first, so input that has only field 2 gives X = 0
			// rather than a leftover X.
			curLocationX_ = 0;
			curLocationY_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 8: {
						CurLocationX = input.ReadInt32();
						break;
					}
					case 16: {
						CurLocationY = input.ReadInt32();
						break;
					}
				default:
					input.SkipLastField();
					break;
				}
		}

	}

	//ResourceCreator 自动生成   cd1a8883  c175  465a  8ca3  9aec60703cb6
	public class Debug_Entity_Resurrection_Complete_22038:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Debug_Entity_Resurrection_Complete_22038> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Debug_Entity_Resurrection_Complete_22038> _parser = new Google.Protobuf.MessageParser<Debug_Entity_Resurrection_Complete_22038>(() => (Debug_Entity_Resurrection_Complete_22038) MessagePool.Instance.Fetch(typeof(Debug_Entity_Resurrection_Complete_22038)));

		private int curLocationX_;
		public int CurLocationX
		{
			get { return curLocationX_; }
			set { curLocationX_ = value; }
		}

		private int curLocationY_;
		public int CurLocationY
		{
			get { return curLocationY_; }
			set { curLocationY_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// The layout matches the class above, with tag 0x08 for X and 0x10 for Y, and
			// MergeFrom uses the same case labels.
			if (CurLocationX != 0)
			{
				output.WriteRawTag(0x08);
				output.WriteInt32(CurLocationX);
			}
			if (CurLocationY != 0)
			{
				output.WriteRawTag(0x10);
				output.WriteInt32(CurLocationY);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (CurLocationX != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurLocationX);
			}
			if (CurLocationY != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurLocationY);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The reset serves the same purpose as in the class above: coordinates missing from
			// the input read as 0.
			curLocationX_ = 0;
			curLocationY_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 8: {
						CurLocationX = input.ReadInt32();
						break;
					}
					case 16: {
						CurLocationY = input.ReadInt32();
						break;
					}
				default:
					input.SkipLastField();
					break;
				}
		}

	}

	//ResourceCreator 自动生成   e66071bf  d0a0  443d  8c0a  dc2246d291c8
	public class Debug_Log_22039:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Debug_Log_22039> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Debug_Log_22039> _parser = new Google.Protobuf.MessageParser<Debug_Log_22039>(() => (Debug_Log_22039) MessagePool.Instance.Fetch(typeof(Debug_Log_22039)));

		/// <summary>
		/// Content starts as "", and the setter rejects null, so Content is never null when WriteTo
		/// reads Content.Length.
		/// </summary>
		private string content_ = "";
		public string Content
		{
			get { return content_; }
			set { content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Content.Length != 0)
			{
				// 0x0A = 10 is field 1 with wire type 2; WriteString puts the byte length before
				// the UTF-8 bytes.
				output.WriteRawTag(0x0A);
				output.WriteString(Content);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (Content.Length != 0)
			{
				// Example: a 3-character ASCII string is 3 bytes plus a 1-byte length and adds 1 +
				// 1 + 3 = 5. Characters outside ASCII take more than one byte each.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			content_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				// Only tag 10 is read, and any other tag is skipped, including field 1 sent as a
				// varint (tag 8). If tag 10 appears twice, the later string replaces the earlier
				// one.
				if(tag != 10)
				{
					input.SkipLastField();
					continue;
				}
				Content = input.ReadString();
			}
		}

	}

}
