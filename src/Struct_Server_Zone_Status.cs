/*
 * Holds one zone's status (an ID, a name and a list of line statuses) and is nested inside the
 * zone-status messages. MergeFrom resets the ID and name and passes every
 * Struct_Server_Line_Status in the list to MessagePool.Instance.Recycle before clearing it. A
 * reused instance therefore starts empty, and its line objects go back to the pool each time the
 * zone is parsed again.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Struct_Server_Zone_Status: pb::IMessage {
		static readonly pb::MessageParser<Struct_Server_Zone_Status> _parser = new pb::MessageParser<Struct_Server_Zone_Status>(() => (Struct_Server_Zone_Status) MessagePool.Instance.Fetch(typeof (Struct_Server_Zone_Status)));
		public static pb::MessageParser<Struct_Server_Zone_Status> Parser { get { return _parser; } }

		private int zoneID_;
		public int ZoneID {
			get { return zoneID_; }
			set {
				zoneID_ = value;
			}
		}

		private string name_ = "";
		public string Name {
			get { return name_; }
			set {
				name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// The tag is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26); elements are parsed through
		/// Struct_Server_Line_Status.Parser.
		/// </summary>
		private static readonly pb::FieldCodec<global::ETHotfix.Struct_Server_Line_Status> _repeated_allLineStatus_codec = pb::FieldCodec.ForMessage(26, global::ETHotfix.Struct_Server_Line_Status.Parser);
		private pbc::RepeatedField<global::ETHotfix.Struct_Server_Line_Status> allLineStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Server_Line_Status>();
		public pbc::RepeatedField<global::ETHotfix.Struct_Server_Line_Status> AllLineStatus {
			get { return allLineStatus_; }
			set {
				allLineStatus_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (ZoneID != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(ZoneID);
			}
			if (Name.Length != 0) {
				output.WriteRawTag(18);
				output.WriteString(Name);
			}
			// The list is written after fields 1 and 2, one tag-26 entry per line; an empty list
			// adds no bytes.
			allLineStatus_.WriteTo(output, _repeated_allLineStatus_codec);
		}

		public int CalculateSize() {
			int size = 0;
			if (ZoneID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZoneID);
			}
			if (Name.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
			}
			size += allLineStatus_.CalculateSize(_repeated_allLineStatus_codec);
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			zoneID_ = 0;
			name_ = "";
			// Old line statuses are recycled before Clear, so any taken from this zone earlier
			// should not be used after it is parsed into again.
			for (int i = 0; i < allLineStatus_.Count; i++)
			{
			    MessagePool.Instance.Recycle(allLineStatus_[i]);
			}
			allLineStatus_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						ZoneID = input.ReadInt32();
						break;
					}
					case 18: {
						Name = input.ReadString();
						break;
					}
					case 26: {
						// Each tag 26 appends one line status, keeping wire order.
						allLineStatus_.AddEntriesFrom(input, _repeated_allLineStatus_codec);
						break;
					}
				}
			}
		}

	}

}
