/*
 * Defines a request with no fields and a response with a single ErrorCode. Both are read and
 * written through Google.Protobuf coded streams and parsed through Parser factories that draw from
 * MessagePool.
 */
using Google.Protobuf;
namespace ETHotfix
{
	public class Scene_Get_The_Latest_Status_Around_Request_22100:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Scene_Get_The_Latest_Status_Around_Request_22100> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Scene_Get_The_Latest_Status_Around_Request_22100> _parser = new Google.Protobuf.MessageParser<Scene_Get_The_Latest_Status_Around_Request_22100>(() => (Scene_Get_The_Latest_Status_Around_Request_22100) MessagePool.Instance.Fetch(typeof(Scene_Get_The_Latest_Status_Around_Request_22100)));

		/// <summary>
		/// With no fields, the request serializes to zero bytes, and CalculateSize matches it by
		/// returning 0.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			int size = 0;

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every incoming tag is skipped, so any fields a sender includes are consumed and
			// thrown away rather than causing an error.
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				input.SkipLastField();
			}
		}

	}

	public class Scene_Get_The_Latest_Status_Around_Response_22101:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Scene_Get_The_Latest_Status_Around_Response_22101> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Scene_Get_The_Latest_Status_Around_Response_22101> _parser = new Google.Protobuf.MessageParser<Scene_Get_The_Latest_Status_Around_Response_22101>(() => (Scene_Get_The_Latest_Status_Around_Response_22101) MessagePool.Instance.Fetch(typeof(Scene_Get_The_Latest_Status_Around_Response_22101)));

		private int errorCode_;
		public int ErrorCode
		{
			get { return errorCode_; }
			set { errorCode_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.ErrorCode != 0)
			{
				// 40 is field 5 with varint wire type (5 << 3), the same value MergeFrom checks
				// for.
				output.WriteRawTag(40);
				output.WriteInt32(this.ErrorCode);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (this.ErrorCode != 0)
			{
				// An ErrorCode of 0 writes nothing, so a zero code and an unset one cannot be told
				// apart. For example, ErrorCode = 7 adds 1 + 1 = 2.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.ErrorCode);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The reset ensures an instance that held a non-zero ErrorCode does not keep it when
			// the input leaves out field 5.
			errorCode_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				if(tag != 40)
				{
					input.SkipLastField();
					continue;
				}
				this.ErrorCode = input.ReadInt32();
			}
		}

	}

}
