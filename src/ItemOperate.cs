/*
 * Defines the pick-up request and its reply as protobuf messages. Each class writes its non-zero
 * fields in field order, computes the matching byte count, and in MergeFrom resets every field
 * before reading, so an object fetched from MessagePool does not carry old values. Parser creates
 * instances through MessagePool rather than with new.
 */
using Google.Protobuf;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	//客户端请求拾取物品
	public class Request_Pick_Up_Items_24000 : Google.Protobuf.IMessage {
	  private long itemUUID_;
		/// <summary>Field number for the "UUID" field.</summary>

	  public long ItemUUID {
	    get { return itemUUID_; }
	    set {
	      itemUUID_ = value;
	    }
	  }
	  
	  private int posInBackpackX_;
		/// <summary>Field number for the "posInBackpackX" field.</summary>

	  public int PosInBackpackX {
	    get { return posInBackpackX_; }
	    set {
	      posInBackpackX_ = value;
	    }
	  }
	  private int posInBackpackY_;
		/// <summary>Field number for the "posInBackpackY" field.</summary>

	  public int PosInBackpackY {
	    get { return posInBackpackY_; }
	    set {
	      posInBackpackY_ = value;
	    }
	  }
	  /// <summary>
	  /// A tag is the field number shifted left three bits plus the wire type: 16, 24 and 32 are
	  /// fields 2, 3 and 4 as varints, so field 1 is unused in this message.
	  /// </summary>
	  public void WriteTo(CodedOutputStream output) {
	    // Zero values are left out, as proto3 defaults; a reader that finds no such field keeps
	    // the zero that MergeFrom set.
	    if (ItemUUID != 0L) {
	      output.WriteRawTag(16);
	      output.WriteInt64(ItemUUID);
	    }
	    if (PosInBackpackX != 0) {
	      output.WriteRawTag(24);
	      output.WriteInt32(PosInBackpackX);
	    }
	    if (PosInBackpackY != 0) {
	      output.WriteRawTag(32);
	      output.WriteInt32(PosInBackpackY);
	    }
	  }

	  public int CalculateSize() {
	    int size = 0;
	    if (ItemUUID != 0L) {
	      // Each present field costs one tag byte plus its varint length; a negative int32 is
	      // sign-extended to ten bytes, so PosInBackpackX = -1 adds 11.
	      size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
	    }
	    if (PosInBackpackX != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackX);
	    }
	    if (PosInBackpackY != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(PosInBackpackY);
	    }
	    return size;
	  }

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    ItemUUID = 0L;
	    PosInBackpackX = 0;
	    PosInBackpackY = 0;
	    uint tag;
	    // ReadTag returns 0 at the end of input; unknown tags are skipped, so fields this class
	    // does not know are ignored rather than failing the read.
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 16: {
	          ItemUUID = input.ReadInt64();
	          break;
	        }
	        case 24: {
	          PosInBackpackX = input.ReadInt32();
	          break;
	        }
	        case 32: {
	          PosInBackpackY = input.ReadInt32();
	          break;
	        }
	      }
	    }
	  }
	  /// <summary>
	  /// The factory fetches from MessagePool, so a parsed instance may be a reused object; the
	  /// reset at the top of MergeFrom is what makes that reuse hold.
	  /// </summary>
	  private static readonly MessageParser<Request_Pick_Up_Items_24000> _parser = new MessageParser<Request_Pick_Up_Items_24000>(() => (Request_Pick_Up_Items_24000)MessagePool.Instance.Fetch(typeof(Request_Pick_Up_Items_24000)));
	  public static MessageParser<Request_Pick_Up_Items_24000> Parser { get { return _parser; } }
	}
	//服务端返回拾取物品结果
	public class Response_Pick_Up_Items_24001 : Google.Protobuf.IMessage  {
	  private long itemUUID_;
		/// <summary>Field number for the "UUID" field.</summary>

	  public long ItemUUID {
	    get { return itemUUID_; }
	    set {
	      itemUUID_ = value;
	    }
	  }
	  private int error_;
		/// <summary>Field number for the "error" field.</summary>

	  public int Error {
	    get { return error_; }
	    set {
	      error_ = value;
	    }
	  }
	  private string message_ = "";
		/// <summary>Field number for the "message" field.</summary>

	  public string Message {
	    get { return message_; }
	    set {
	      // Assigning null throws ArgumentNullException, so WriteTo and CalculateSize can read
	      // Message.Length without a null check.
	      message_ = ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }

	  /// <summary>
	  /// Here ItemUUID is field 1 (tag 8), Error is field 5 (tag 40) and Message is field 6 as a
	  /// length-delimited string (tag 50), a different numbering from the request.
	  /// </summary>
	  public void WriteTo(CodedOutputStream output) {
	    if (ItemUUID != 0L) {
	      output.WriteRawTag(8);
	      output.WriteInt64(ItemUUID);
	    }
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
	    if (ItemUUID != 0L) {
	      size += 1 + CodedOutputStream.ComputeInt64Size(ItemUUID);
	    }
	    if (Error != 0) {
	      size += 1 + CodedOutputStream.ComputeInt32Size(Error);
	    }
	    if (Message.Length != 0) {
	      size += 1 + CodedOutputStream.ComputeStringSize(Message);
	    }
	    return size;
	  }

	  //反序列化
	  public void MergeFrom(CodedInputStream input) {
	    ItemUUID = 0L;
	    Error = 0;
	    Message = "";
	    uint tag;
	    while ((tag = input.ReadTag()) != 0) {
	      switch(tag) {
	        default:
	          input.SkipLastField();
	          break;
	        case 8: {
	          ItemUUID = input.ReadInt64();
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
	  private static readonly MessageParser<Response_Pick_Up_Items_24001> _parser = new MessageParser<Response_Pick_Up_Items_24001>(() => (Response_Pick_Up_Items_24001)MessagePool.Instance.Fetch(typeof(Response_Pick_Up_Items_24001)));
	  public static MessageParser<Response_Pick_Up_Items_24001> Parser { get { return _parser; } }
	  

	}
}
