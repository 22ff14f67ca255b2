/*
 * Carries a list of Struct_Enemy_Status_In_PVP records as repeated protobuf field 1. Each entry is
 * written as a length-prefixed embedded message through one shared static codec. WriteTo and
 * CalculateSize both hand the work to RepeatedField with that codec, so they apply the same tag
 * and size rules.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ETHotfix
{
	public class Notify_PVP_Enemy_Enter_List_37200 : pb::IMessage
	{
		pbc::RepeatedField<Struct_Enemy_Status_In_PVP> allEnteredEnemy_ = new pbc::RepeatedField<Struct_Enemy_Status_In_PVP>();

		public pbc::RepeatedField<Struct_Enemy_Status_In_PVP> AllEnteredEnemy
		{
			get { return allEnteredEnemy_; }
			set { allEnteredEnemy_ = value; }
		}

		public static pb::MessageParser<Notify_PVP_Enemy_Enter_List_37200> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<Notify_PVP_Enemy_Enter_List_37200> _parser = new pb::MessageParser<Notify_PVP_Enemy_Enter_List_37200>(() => (Notify_PVP_Enemy_Enter_List_37200) MessagePool.Instance.Fetch(typeof(Notify_PVP_Enemy_Enter_List_37200)));

		public void WriteTo(pb::CodedOutputStream output)
		{
			allEnteredEnemy_.WriteTo(output, _repeated_allEnteredEnemy_codec);
		}

		/// <summary>
		/// Tag 10 is field 1 with wire type 2. The same codec writes, sizes and reads the entries.
		/// </summary>
		private static readonly pb::FieldCodec<Struct_Enemy_Status_In_PVP> _repeated_allEnteredEnemy_codec = pb::FieldCodec.ForMessage(10, Struct_Enemy_Status_In_PVP.Parser);

		public int CalculateSize()
		{
			int size = 0;
			size += allEnteredEnemy_.CalculateSize(_repeated_allEnteredEnemy_codec);
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Entries left from an earlier use go back to MessagePool before the list is cleared,
			// so a reused message starts empty and the old entries can be fetched again.
			for (int i = 0; i < allEnteredEnemy_.Count; i++)
			{
				MessagePool.Instance.Recycle(allEnteredEnemy_[i]);
			}
			allEnteredEnemy_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 10:
				{
					allEnteredEnemy_.AddEntriesFrom(input, _repeated_allEnteredEnemy_codec);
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
