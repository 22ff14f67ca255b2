/*
 * Defines pooled protobuf messages for four exchanges: looking up a game and chat server address
 * by zone and line, reading one zone's status, reading every zone's status, and a notification
 * that pushes every zone's status. Each type parses through a Parser whose factory fetches from
 * MessagePool, and MergeFrom clears any fields before reading. Where a message holds nested
 * Struct_Server_Zone_Status values, MergeFrom first passes the old children to
 * MessagePool.Instance.Recycle and only then drops them. Error here sits at field 5 (tag 40), not
 * at field 92 as in the login messages.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

	#region Messages
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Request_Get_Line_Address_50000: pb::IMessage {
		static readonly pb::MessageParser<Request_Get_Line_Address_50000> _parser = new pb::MessageParser<Request_Get_Line_Address_50000>(() => (Request_Get_Line_Address_50000) MessagePool.Instance.Fetch(typeof (Request_Get_Line_Address_50000)));
		public static pb::MessageParser<Request_Get_Line_Address_50000> Parser { get { return _parser; } }

		private int zoneID_;
		public int ZoneID {
			get { return zoneID_; }
			set {
				zoneID_ = value;
			}
		}

		private int lineID_;
		public int LineID {
			get { return lineID_; }
			set {
				lineID_ = value;
			}
		}

		/// <summary>
		/// ZoneID is field 1 (tag 8) and LineID is field 2 (tag 16), both varints. An ID of 0 is
		/// omitted and reads back as 0, so 0 can't be told apart from an unset ID.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ZoneID != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(ZoneID);
			}
			if (LineID != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(LineID);
			}
		}

		/// <summary>
		/// Each term is one tag byte plus the varint; ZoneID 300 adds 1 + 2 = 3 bytes, because 300
		/// needs two 7-bit groups.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (ZoneID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZoneID);
			}
			if (LineID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(LineID);
			}
			return size;
		}

		/// <summary>
		/// Resets both IDs, so when the input leaves a field out, a pooled instance reads 0,
		/// matching what WriteTo skipped.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			zoneID_ = 0;
			lineID_ = 0;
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
					case 16: {
						LineID = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Response_Get_Line_Address_50001: pb::IMessage {
		static readonly pb::MessageParser<Response_Get_Line_Address_50001> _parser = new pb::MessageParser<Response_Get_Line_Address_50001>(() => (Response_Get_Line_Address_50001) MessagePool.Instance.Fetch(typeof (Response_Get_Line_Address_50001)));
		public static pb::MessageParser<Response_Get_Line_Address_50001> Parser { get { return _parser; } }

		private string gameServerIp_ = "";
		public string GameServerIp {
			get { return gameServerIp_; }
			set {
				// Because strings are never null, an address that was unset and one sent as empty
				// both read back as "".
				gameServerIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int gameServerPort_;
		public int GameServerPort {
			get { return gameServerPort_; }
			set {
				gameServerPort_ = value;
			}
		}

		private string chatServerIp_ = "";
		public string ChatServerIp {
			get { return chatServerIp_; }
			set {
				chatServerIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int chatServerPort_;
		public int ChatServerPort {
			get { return chatServerPort_; }
			set {
				chatServerPort_ = value;
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		/// <summary>
		/// Fields are written in order 1 to 5: game IP (tag 10), game port (16), chat IP (26), chat
		/// port (32), error (40). IPs are length-delimited and the rest are varints.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (GameServerIp.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(GameServerIp);
			}
			if (GameServerPort != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(GameServerPort);
			}
			if (ChatServerIp.Length != 0) {
				output.WriteRawTag(26);
				output.WriteString(ChatServerIp);
			}
			if (ChatServerPort != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(ChatServerPort);
			}
			if (Error != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		/// <summary>
		/// All five field numbers are below 16, so each tag is a single byte and every term starts
		/// with 1 +.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (GameServerIp.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(GameServerIp);
			}
			if (GameServerPort != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameServerPort);
			}
			if (ChatServerIp.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(ChatServerIp);
			}
			if (ChatServerPort != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChatServerPort);
			}
			if (Error != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			gameServerIp_ = "";
			gameServerPort_ = 0;
			chatServerIp_ = "";
			chatServerPort_ = 0;
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						GameServerIp = input.ReadString();
						break;
					}
					case 16: {
						GameServerPort = input.ReadInt32();
						break;
					}
					case 26: {
						ChatServerIp = input.ReadString();
						break;
					}
					case 32: {
						ChatServerPort = input.ReadInt32();
						break;
					}
					case 40: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Request_Get_Zone_Status_50002: pb::IMessage {
		static readonly pb::MessageParser<Request_Get_Zone_Status_50002> _parser = new pb::MessageParser<Request_Get_Zone_Status_50002>(() => (Request_Get_Zone_Status_50002) MessagePool.Instance.Fetch(typeof (Request_Get_Zone_Status_50002)));
		public static pb::MessageParser<Request_Get_Zone_Status_50002> Parser { get { return _parser; } }

		private int zoneID_;
		public int ZoneID {
			get { return zoneID_; }
			set {
				zoneID_ = value;
			}
		}

		/// <summary>
		/// Uses the same encoding as ZoneID in the line-address request: tag 8, omitted when 0.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ZoneID != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(ZoneID);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ZoneID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZoneID);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			zoneID_ = 0;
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
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Response_Get_Zone_Status_50003: pb::IMessage {
		static readonly pb::MessageParser<Response_Get_Zone_Status_50003> _parser = new pb::MessageParser<Response_Get_Zone_Status_50003>(() => (Response_Get_Zone_Status_50003) MessagePool.Instance.Fetch(typeof (Response_Get_Zone_Status_50003)));
		public static pb::MessageParser<Response_Get_Zone_Status_50003> Parser { get { return _parser; } }

		/// <summary>
		/// A nested message field has no default object; null means absent, so WriteTo and
		/// CalculateSize test for null instead of a length.
		/// </summary>
		private global::ETHotfix.Struct_Server_Zone_Status zoneStatus_;
		public global::ETHotfix.Struct_Server_Zone_Status ZoneStatus {
			get { return zoneStatus_; }
			set {
				zoneStatus_ = value;
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			// WriteMessage writes a length prefix before the nested bytes, and ComputeMessageSize
			// below counts both.
			if (zoneStatus_ != null) {
				output.WriteRawTag(10);
				output.WriteMessage(ZoneStatus);
			}
			if (Error != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (zoneStatus_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(ZoneStatus);
			}
			if (Error != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		/// <summary>
		/// Hands the previous nested status to MessagePool before clearing the reference, so a
		/// ZoneStatus obtained from this message earlier has already been passed to Recycle once it
		/// is parsed into again.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
		    if (zoneStatus_ != null)
		    {
		        MessagePool.Instance.Recycle(zoneStatus_);    
		    }
					zoneStatus_ = null;
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// The field is null after the reset, so the first tag 10 creates the
						// nested object with new. A second tag 10 reads into that same object, and
						// since that type's MergeFrom resets its fields first, the later
						// occurrence replaces the earlier one.
						if (zoneStatus_ == null) {
			                zoneStatus_ = new global::ETHotfix.Struct_Server_Zone_Status();
			            }
			            input.ReadMessage(zoneStatus_);
						break;
					}
					case 40: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Request_Get_All_Zone_Status_50004: pb::IMessage {
		/// <summary>
		/// Has no fields: it writes no bytes, its size is 0, and parsing skips anything found, so
		/// the message type alone carries the request.
		/// </summary>
		static readonly pb::MessageParser<Request_Get_All_Zone_Status_50004> _parser = new pb::MessageParser<Request_Get_All_Zone_Status_50004>(() => (Request_Get_All_Zone_Status_50004) MessagePool.Instance.Fetch(typeof (Request_Get_All_Zone_Status_50004)));
		public static pb::MessageParser<Request_Get_All_Zone_Status_50004> Parser { get { return _parser; } }

		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Response_Get_All_Zone_Status_50005: pb::IMessage {
		static readonly pb::MessageParser<Response_Get_All_Zone_Status_50005> _parser = new pb::MessageParser<Response_Get_All_Zone_Status_50005>(() => (Response_Get_All_Zone_Status_50005) MessagePool.Instance.Fetch(typeof (Response_Get_All_Zone_Status_50005)));
		public static pb::MessageParser<Response_Get_All_Zone_Status_50005> Parser { get { return _parser; } }

		/// <summary>
		/// Codec for field 1 with wire type 2 (tag 10). It parses each element through
		/// Struct_Server_Zone_Status.Parser, so list elements also come from MessagePool.
		/// </summary>
		private static readonly pb::FieldCodec<global::ETHotfix.Struct_Server_Zone_Status> _repeated_allZoneStatus_codec = pb::FieldCodec.ForMessage(10, global::ETHotfix.Struct_Server_Zone_Status.Parser);
		private pbc::RepeatedField<global::ETHotfix.Struct_Server_Zone_Status> allZoneStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Server_Zone_Status>();
		public pbc::RepeatedField<global::ETHotfix.Struct_Server_Zone_Status> AllZoneStatus {
			get { return allZoneStatus_; }
			set {
				allZoneStatus_ = value;
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			// Writes one length-delimited tag-10 entry per element; an empty list writes nothing,
			// so no check is needed.
			allZoneStatus_.WriteTo(output, _repeated_allZoneStatus_codec);
			if (Error != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
		}

		public int CalculateSize() {
			int size = 0;
			// Adds tag, length prefix and body for every element; an empty list adds 0.
			size += allZoneStatus_.CalculateSize(_repeated_allZoneStatus_codec);
			if (Error != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
		    // Every old element goes to Recycle before Clear drops the references, which pairs
		    // with the pooled fetch in the codec's parser. Elements read from this message before
		    // the call should not be used afterwards.
		    for (int i = 0; i < allZoneStatus_.Count; i++)
		    {
		        MessagePool.Instance.Recycle(allZoneStatus_[i]);
		    }
					allZoneStatus_.Clear();
			error_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// Each tag 10 appends one element, so after the Clear above the list holds
						// the entries in wire order.
						allZoneStatus_.AddEntriesFrom(input, _repeated_allZoneStatus_codec);
						break;
					}
					case 40: {
						Error = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Notify_All_Zone_Status_50010: pb::IMessage {
		static readonly pb::MessageParser<Notify_All_Zone_Status_50010> _parser = new pb::MessageParser<Notify_All_Zone_Status_50010>(() => (Notify_All_Zone_Status_50010) MessagePool.Instance.Fetch(typeof (Notify_All_Zone_Status_50010)));
		public static pb::MessageParser<Notify_All_Zone_Status_50010> Parser { get { return _parser; } }

		/// <summary>
		/// Uses the same codec setup as the response's list: field 1, with elements parsed from
		/// MessagePool.
		/// </summary>
		private static readonly pb::FieldCodec<global::ETHotfix.Struct_Server_Zone_Status> _repeated_allZoneStatus_codec = pb::FieldCodec.ForMessage(10, global::ETHotfix.Struct_Server_Zone_Status.Parser);
		private pbc::RepeatedField<global::ETHotfix.Struct_Server_Zone_Status> allZoneStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Server_Zone_Status>();
		public pbc::RepeatedField<global::ETHotfix.Struct_Server_Zone_Status> AllZoneStatus {
			get { return allZoneStatus_; }
			set {
				allZoneStatus_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			allZoneStatus_.WriteTo(output, _repeated_allZoneStatus_codec);
		}

		public int CalculateSize() {
			int size = 0;
			size += allZoneStatus_.CalculateSize(_repeated_allZoneStatus_codec);
			return size;
		}

		/// <summary>
		/// Recycles and clears the old list just as the response does, so a reused notification
		/// holds only the zones from the latest input.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
		    for (int i = 0; i < allZoneStatus_.Count; i++)
		    {
		        MessagePool.Instance.Recycle(allZoneStatus_[i]);
		    }
					allZoneStatus_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						allZoneStatus_.AddEntriesFrom(input, _repeated_allZoneStatus_codec);
						break;
					}
				}
			}
		}

	}

	#endregion

}
