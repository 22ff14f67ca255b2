/*
 * Carries an EntityUUID and a list of Struct_Grand_Master_Status records as protobuf fields 1 and
 * 2. The scalar is written as a varint under the one-byte tag 8. The list is written as one
 * length-prefixed embedded message per entry under tag 18, through a static codec that WriteTo,
 * CalculateSize and MergeFrom share.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Response_Grand_Master_Equip_23165 : pb::IMessage
	{
		long entityUUID_ = default(long);

		public long EntityUUID
		{
			get { return entityUUID_; }
			set { entityUUID_ = value; }
		}

		pbc::RepeatedField<Struct_Grand_Master_Status> grandMasterStatus_ = new pbc::RepeatedField<Struct_Grand_Master_Status>();

		public pbc::RepeatedField<Struct_Grand_Master_Status> GrandMasterStatus
		{
			get { return grandMasterStatus_; }
			set { grandMasterStatus_ = value; }
		}

		public static pb::MessageParser<Response_Grand_Master_Equip_23165> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Response_Grand_Master_Equip_23165> _parser = new pb::MessageParser<Response_Grand_Master_Equip_23165>(() => (Response_Grand_Master_Equip_23165) MessagePool.Instance.Fetch(typeof(Response_Grand_Master_Equip_23165)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (EntityUUID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(EntityUUID);
			}
			grandMasterStatus_.WriteTo(output, _repeated_grandMasterStatus_codec);
		}

		/// <summary>
		/// Tag 18 is field 2 with wire type 2. Each list entry is written with this tag followed by
		/// its own length prefix.
		/// </summary>
		private static readonly pb::FieldCodec<Struct_Grand_Master_Status> _repeated_grandMasterStatus_codec = pb::FieldCodec.ForMessage(18, Struct_Grand_Master_Status.Parser);

		public int CalculateSize()
		{
			int size = 0;
			if (EntityUUID != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
			}
			size += grandMasterStatus_.CalculateSize(_repeated_grandMasterStatus_codec);
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			entityUUID_ = default(long);
			// Old entries go back to MessagePool and the list is cleared before reading.
			// AddEntriesFrom appends, so without this the new entries would be added after the old
			// ones.
			for (int i = 0; i < grandMasterStatus_.Count; i++)
			{
				MessagePool.Instance.Recycle(grandMasterStatus_[i]);
			}
			grandMasterStatus_.Clear();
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
					grandMasterStatus_.AddEntriesFrom(input, _repeated_grandMasterStatus_codec);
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
