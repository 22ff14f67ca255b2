/*
 * Serializes and parses the protobuf messages for a trade handshake between two players: one
 * carrying a player id, a reply code with a player id, error and message text, a notice with a
 * player id and name, a bare reply code, and an error with message text. Each class hand-codes the
 * same contract. WriteTo emits every non-default field as a one-byte tag and its value.
 * CalculateSize must return exactly the byte count WriteTo produces. MergeFrom resets every field
 * to its default and then reads tags until the stream ends, so a MessagePool-supplied instance
 * never keeps values from an earlier read.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	public class Request_To_Trade_With_Player_24200 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Request_To_Trade_With_Player_24200> Parser { get { return _parser; } }
		/// <summary>
		/// The parser's factory fetches an instance from MessagePool instead of constructing one,
		/// which is why MergeFrom must clear all fields first.
		/// </summary>
		private static readonly MessageParser<Request_To_Trade_With_Player_24200 > _parser = new MessageParser<Request_To_Trade_With_Player_24200 >(() => (Request_To_Trade_With_Player_24200)MessagePool.Instance.Fetch(typeof(Request_To_Trade_With_Player_24200)));   
		private long playerUuid_;
		public long PlayerUuid {
		    get { return playerUuid_; }
            set {
                playerUuid_ = value;
            }
		} 
		/// <summary>
		/// Tag 8 is field 1 with varint wire type; a zero id is skipped entirely, and the reader's
		/// reset restores it as 0.
		/// </summary>
		public void WriteTo(CodedOutputStream output) {
			if (PlayerUuid != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(PlayerUuid);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (PlayerUuid != 0L) {
				// The tag costs one byte because the field number is below 16; for example, an id
				// of 300 takes a two-byte varint, giving 3, while any negative id takes ten varint
				// bytes, giving 11.
				size += 1 + CodedOutputStream.ComputeInt64Size(PlayerUuid);
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			// Clearing first makes this a replace rather than a merge, since a field absent from
			// the stream must read back as its default.
			playerUuid_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop; unrecognised tags
			// are skipped so extra fields from a newer sender do not break parsing.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						PlayerUuid = input.ReadInt64();
						break;
					}
				}
			}		
		} 
	}

	/// <summary>
	/// Uses field numbers 1, 2, 5 and 6; the gap at 3 and 4 means any bytes with those numbers fall
	/// to the default branch and are skipped.
	/// </summary>
	public class Response_To_Trade_With_Player_24201 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Response_To_Trade_With_Player_24201> Parser { get { return _parser; } }
		private static readonly MessageParser<Response_To_Trade_With_Player_24201 > _parser = new MessageParser<Response_To_Trade_With_Player_24201 >(() => (Response_To_Trade_With_Player_24201)MessagePool.Instance.Fetch(typeof(Response_To_Trade_With_Player_24201)));   
		private int reply_;
		public int Reply {
		    get { return reply_; }
            set {
                reply_ = value;
            }
		} 
		private long playerUuid_;
		public long PlayerUuid {
		    get { return playerUuid_; }
            set {
                playerUuid_ = value;
            }
		} 
		private int error_ = 0;
		public int Error {
		    get { return error_; }
            set {
                error_ = value;
            }
		} 
		private string message_ = "";
		public string Message {
			get { return message_; }
            set {
                // CheckNotNull throws on null, so Message is never null, which the Length checks
                // in WriteTo and CalculateSize depend on.
                message_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (Reply != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(Reply);
			}
			if (PlayerUuid != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(PlayerUuid);
			}
			if (Error != 0) {
				// Tag 40 is field 5 as a varint; a negative Error still encodes, but as a ten-byte
				// varint.
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				// Tag 50 is field 6 with length-delimited wire type, the encoding for strings.
				output.WriteRawTag(50);
				output.WriteString(Message);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (Reply != 0) {
				// For example, a Reply of -1 is sign-extended to ten varint bytes, so this adds
				// 11, while a Reply of 1 adds 2.
				size += 1 + CodedOutputStream.ComputeInt32Size(Reply);
			}			
			if (PlayerUuid != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(PlayerUuid);
			}			
			if (Error != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Error);
			}			
			if (Message.Length != 0) {
				// ComputeStringSize already includes the length prefix, so only the one tag byte
				// is added here.
				size += 1 + CodedOutputStream.ComputeStringSize(Message);
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			reply_ = 0;
			playerUuid_ = 0L;
			error_ = 0;
			// Reset to the empty string rather than null so the null-checked setter's invariant
			// also holds after a reset.
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Reply = input.ReadInt32();
						break;
					}
					case 16: {
						PlayerUuid = input.ReadInt64();
						break;
					}
					case 40: {
						Error = input.ReadInt32();
						break;
					}
					case 50: {
						Message = input.ReadString();
						break;
					}
				}
			}		
		} 
	}
	
	public class Notify_Player_Request_A_Trade_24202 : IMessage  
    {
		public static Google.Protobuf.MessageParser<Notify_Player_Request_A_Trade_24202> Parser { get { return _parser; } }
		private static readonly MessageParser<Notify_Player_Request_A_Trade_24202 > _parser = new MessageParser<Notify_Player_Request_A_Trade_24202 >(() => (Notify_Player_Request_A_Trade_24202)MessagePool.Instance.Fetch(typeof(Notify_Player_Request_A_Trade_24202)));   
		private long playerUuid_;
		public long PlayerUuid {
		    get { return playerUuid_; }
            set {
                playerUuid_ = value;
            }
		} 
		private string playerName_ = "";
		public string PlayerName {
			get { return playerName_; }
            set {
                playerName_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (PlayerUuid != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(PlayerUuid);
			}
			if (PlayerName.Length != 0) {
				// Tag 18 is field 2 as length-delimited, so PlayerName is written as a UTF-8
				// length prefix followed by bytes.
				output.WriteRawTag(18);
				output.WriteString(PlayerName);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (PlayerUuid != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(PlayerUuid);
			}			
			if (PlayerName.Length != 0) {
				size += 1 + CodedOutputStream.ComputeStringSize(PlayerName);
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			playerUuid_ = 0L;
			playerName_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						PlayerUuid = input.ReadInt64();
						break;
					}
					case 18: {
						PlayerName = input.ReadString();
						break;
					}
				}
			}		
		} 
	}

	public class Request_Reply_To_Trade_Request_24203 : IMessage  
    {
        /// <summary>
        /// 回复远端玩家
        /// </summary>
		public static Google.Protobuf.MessageParser<Request_Reply_To_Trade_Request_24203> Parser { get { return _parser; } }
        /// <summary>
        /// Like every parser here, instances come from MessagePool, so reading Reply relies on the
        /// reset inside MergeFrom.
        /// </summary>
        private static readonly MessageParser<Request_Reply_To_Trade_Request_24203 > _parser = new MessageParser<Request_Reply_To_Trade_Request_24203 >(() => (Request_Reply_To_Trade_Request_24203)MessagePool.Instance.Fetch(typeof(Request_Reply_To_Trade_Request_24203)));   
		private int reply_;
		public int Reply {
		    get { return reply_; }
            set {
                reply_ = value;
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (Reply != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(Reply);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (Reply != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Reply);
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			reply_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Reply = input.ReadInt32();
						break;
					}
				}
			}		
		} 
	}
	
	/// <summary>
	/// Reuses field numbers 5 and 6 for Error and Message, the same as the error and message fields
	/// of Response_To_Trade_With_Player_24201, so those two fields have identical encodings in both
	/// classes.
	/// </summary>
	public class Response_Reply_To_Trade_Request_24204 : IMessage  
    {
        /// <summary>
        /// 远端玩家回应后发送给此玩家
        /// </summary>
		public static Google.Protobuf.MessageParser<Response_Reply_To_Trade_Request_24204> Parser { get { return _parser; } }
		private static readonly MessageParser<Response_Reply_To_Trade_Request_24204 > _parser = new MessageParser<Response_Reply_To_Trade_Request_24204 >(() => (Response_Reply_To_Trade_Request_24204)MessagePool.Instance.Fetch(typeof(Response_Reply_To_Trade_Request_24204)));   
		private int error_ = 0;
		public int Error {
		    get { return error_; }
            set {
                error_ = value;
            }
		} 
		private string message_ = "";
		public string Message {
			get { return message_; }
            set {
                message_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
		} 
		public void WriteTo(CodedOutputStream output) {
			if (Error != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(50);
				output.WriteString(Message);
			}
		}	
		public int CalculateSize() { 
			int size = 0;
			if (Error != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Error);
			}			
			if (Message.Length != 0) {
				size += 1 + CodedOutputStream.ComputeStringSize(Message);
			}			
			return size; 
		}	
		public void MergeFrom (CodedInputStream input) {
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 40: {
						Error = input.ReadInt32();
						break;
					}
					case 50: {
						Message = input.ReadString();
						break;
					}
				}
			}		
		} 
	}
}
