/*
 * Holds an EntityUUID, a Name string, a KillTime, a SceneID and an Online value as protobuf fields
 * 1 to 5. It is the element type of the list in Notify_PVP_Enemy_Enter_List_37200. When a record
 * is embedded there, the list codec calls CalculateSize to write the record's length prefix and
 * then WriteTo writes the body, so the two must agree.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Struct_Enemy_Status_In_PVP : pb::IMessage
	{
		long entityUUID_ = default(long);

		public long EntityUUID
		{
			get { return entityUUID_; }
			set { entityUUID_ = value; }
		}

		string name_ = "";

		public string Name
		{
			get { return name_; }
			// CheckNotNull throws ArgumentNullException on null. WriteTo and CalculateSize read
			// Name.Length and depend on Name never being null.
			set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		long killTime_ = default(long);

		public long KillTime
		{
			get { return killTime_; }
			set { killTime_ = value; }
		}

		int sceneID_ = default(int);

		public int SceneID
		{
			get { return sceneID_; }
			set { sceneID_ = value; }
		}

		int online_ = default(int);

		public int Online
		{
			get { return online_; }
			set { online_ = value; }
		}

		public static pb::MessageParser<Struct_Enemy_Status_In_PVP> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Struct_Enemy_Status_In_PVP> _parser = new pb::MessageParser<Struct_Enemy_Status_In_PVP>(() => (Struct_Enemy_Status_In_PVP) MessagePool.Instance.Fetch(typeof(Struct_Enemy_Status_In_PVP)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (EntityUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			// Name is written under tag 18, field 2 length-delimited, as a UTF-8 byte count
			// followed by the bytes. An empty Name is left out.
			if (Name.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Name);
			}
			if (KillTime != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt64(KillTime);
			}
			if (SceneID != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(SceneID);
			}
			if (Online != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Online);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			if (Name.Length != 0)
			{
				// ComputeStringSize counts the length prefix and the UTF-8 bytes, so Name "abc"
				// costs 1 + 1 + 3 = 5 bytes.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
			}
			if (KillTime != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(KillTime);
			}
			if (SceneID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(SceneID);
			}
			if (Online != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Online);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			entityUUID_ = default(long);
			// Name resets to empty, not null, so the rule that Name is never null holds after
			// every read.
			name_ = "";
			killTime_ = default(long);
			sceneID_ = default(int);
			online_ = default(int);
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
				case 18:
				{
					Name = input.ReadString();
					break;
				}
				case 24:
				{
					KillTime = input.ReadInt64();
					break;
				}
				case 32:
				{
					SceneID = input.ReadInt32();
					break;
				}
				case 40:
				{
					Online = input.ReadInt32();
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
