/*
 * Sends a batch of scene collision changes as a repeated list of stCollisionInfo entries, each
 * holding X, Y and Val. The outer message hands writing and sizing to RepeatedField with a message
 * codec for field 1, and each entry is parsed through stCollisionInfo.Parser, which takes
 * instances from MessagePool. Before parsing, the outer message hands its current entries back to
 * the pool, then clears the list and fills it from the input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	//ResourceCreator 自动生成   545f8b28  bd4b  45a7  8396  a8e1f50fe183
	public class stCollisionInfo:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<stCollisionInfo> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<stCollisionInfo> _parser = new Google.Protobuf.MessageParser<stCollisionInfo>(() => (stCollisionInfo) MessagePool.Instance.Fetch(typeof(stCollisionInfo)));

		private int x_;
		public int X
		{
			get { return x_; }
			set { x_ = value; }
		}

		private int y_;
		public int Y
		{
			get { return y_; }
			set { y_ = value; }
		}

		private int val_;
		public int Val
		{
			get { return val_; }
			set { val_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// X, Y and Val are each left out when 0, so an entry of (0, 0, 0) becomes an embedded
			// message of length 0.
			if (X != 0)
			{
				output.WriteRawTag(0x08);
				output.WriteInt32(X);
			}
			if (Y != 0)
			{
				output.WriteRawTag(0x10);
				output.WriteInt32(Y);
			}
			if (Val != 0)
			{
				output.WriteRawTag(0x18);
				output.WriteInt32(Val);
			}
		}

		public int CalculateSize()
		{
			int size = 0;

			if (X != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(X);
			}
			if (Y != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Y);
			}
			if (Val != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Val);
			}

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The reset clears any X, Y or Val that an entry obtained from the pool factory
			// already held.
			x_ = 0;
			y_ = 0;
			val_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
				switch( tag ) {
					case 8: {
						X = input.ReadInt32();
						break;
					}
					case 16: {
						Y = input.ReadInt32();
						break;
					}
					case 24: {
						Val = input.ReadInt32();
						break;
					}
				default:
					input.SkipLastField();
					break;
				}
		}

	}

	//ResourceCreator 自动生成   e27015f8  b974  4053  93bc  e5bdfbc94eca
	public class Notify_SceneCollisionChange_22040:Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Notify_SceneCollisionChange_22040> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Notify_SceneCollisionChange_22040> _parser = new Google.Protobuf.MessageParser<Notify_SceneCollisionChange_22040>(() => (Notify_SceneCollisionChange_22040) MessagePool.Instance.Fetch(typeof(Notify_SceneCollisionChange_22040)));

		/// <summary>
		/// Codec tag 10 is field 1 with wire type 2, so each entry is written as its own tag, then
		/// a length prefix, then the embedded message.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.stCollisionInfo> _repeated_allInfo_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, ETHotfix.stCollisionInfo.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.stCollisionInfo> allInfo_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.stCollisionInfo>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.stCollisionInfo> AllInfo
		{
			get { return allInfo_; }
			set { allInfo_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			allInfo_.WriteTo(output, _repeated_allInfo_codec);
		}

		public int CalculateSize()
		{
			int size = 0;

			// Example: one entry with X = 1, Y = 2 and Val = 0 is 2 + 2 = 4 bytes, and with its
			// tag and length byte the list adds 1 + 1 + 4 = 6. An empty list adds 0.
			size += this.allInfo_.CalculateSize(_repeated_allInfo_codec);

			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Existing entries go to MessagePool.Recycle before the list is cleared, so references
			// to them taken before this call should not be used afterwards.
			for (int i = 0; i < allInfo_.Count; i++)
				MessagePool.Instance.Recycle(allInfo_[i]);
			allInfo_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				if(tag != 10)
				{
					input.SkipLastField();
					continue;
				}
				// Each tag-10 occurrence appends entries in wire order, and tags other than 10 are
				// skipped.
				allInfo_.AddEntriesFrom(input, _repeated_allInfo_codec);
			}
		}

	}

}
