/*
 * Holds one 64-bit RemovedEnemyUUID as protobuf field 1 and converts it to and from the wire.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Request_PVP_Remove_Enemies_From_The_List_37001 : pb::IMessage
	{
		long removedEnemyUUID_ = default(long);

		public long RemovedEnemyUUID
		{
			get { return removedEnemyUUID_; }
			set { removedEnemyUUID_ = value; }
		}

		public static pb::MessageParser<Request_PVP_Remove_Enemies_From_The_List_37001> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Request_PVP_Remove_Enemies_From_The_List_37001> _parser = new pb::MessageParser<Request_PVP_Remove_Enemies_From_The_List_37001>(() => (Request_PVP_Remove_Enemies_From_The_List_37001) MessagePool.Instance.Fetch(typeof(Request_PVP_Remove_Enemies_From_The_List_37001)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			// A zero id is not sent at all, so a reader cannot tell a zero id from a missing one.
			if (RemovedEnemyUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(RemovedEnemyUUID);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RemovedEnemyUUID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RemovedEnemyUUID);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// The reset comes first because the instance may come from MessagePool. Without it, a
			// message that lacks field 1 would keep the id from its last use.
			removedEnemyUUID_ = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 8:
				{
					// If tag 8 appears more than once, each read overwrites the last, so the final
					// value wins.
					RemovedEnemyUUID = input.ReadInt64();
					break;
				}
				default:
				{
					// Unknown tags are skipped, so input that carries extra fields still parses.
					input.SkipLastField();
					break;
				}
				}
			}
		}

	}

}
