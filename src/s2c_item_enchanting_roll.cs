/*
 * Defines a request carrying an equipment id and a day count, and a response with an error code
 * and a message. The request uses one-byte tags for fields 1 and 2. The response uses two-byte
 * tags, with Error as field 91 and Message as field 92. That is the reverse of the numbering used
 * by the Message/Error responses elsewhere, so bytes from one layout are read by the other class
 * as unknown fields and skipped.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
  /// <summary>
  /// 更新玩家装备
  /// </summary>
  public class Request_Equipment_Renewal_27450 : Google.Protobuf.IMessage
  {

    private long equipmentUUID_;
    public long EquipmentUUID {
      get {
        return equipmentUUID_;
      }
      set {
        equipmentUUID_ = value;
      }
    }

    private int day_;
    public int Day {
      get {
        return day_;
      }
      set {
        day_ = value;
      }
    }

    private static readonly Google.Protobuf.MessageParser<Request_Equipment_Renewal_27450> _parser = new Google.Protobuf.MessageParser<Request_Equipment_Renewal_27450>(() => (Request_Equipment_Renewal_27450)MessagePool.Instance.Fetch(typeof(Request_Equipment_Renewal_27450)));
    public static Google.Protobuf.MessageParser<Request_Equipment_Renewal_27450> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (EquipmentUUID != 0L) {
        // Tag 8 is field 1 as a varint. EquipmentUUID is written as an int64 and omitted when it
        // is 0.
        output.WriteRawTag(8);
        output.WriteInt64(EquipmentUUID);
      }
      if (Day != 0) {
        // Tag 16 is field 2 as a varint. A Day of 0 is not sent, so the receiver cannot tell it
        // from a missing value.
        output.WriteRawTag(16);
        output.WriteInt32(Day);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EquipmentUUID != 0L) {
        // For example, an EquipmentUUID of 1000 needs two varint bytes (1000 is at least 128 and
        // below 16384), so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EquipmentUUID);
      }
      if (Day != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Both fields return to their defaults first, so fields missing from the input decode as 0.
      equipmentUUID_ = 0L;
      day_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EquipmentUUID = input.ReadInt64();
            break;
          }
          case 16: {
            Day = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 返回装备更新
  /// </summary>
  public class Response_Equipment_Renewal_27451 : Google.Protobuf.IMessage
  {

    private string message_ = "";
    public string Message {
      get {
        return message_;
      }
      set {
        message_ = ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int error_;
    public int Error {
      get {
        return error_;
      }
      set {
        error_ = value;
      }
    }

    private static readonly Google.Protobuf.MessageParser<Response_Equipment_Renewal_27451> _parser = new Google.Protobuf.MessageParser<Response_Equipment_Renewal_27451>(() => (Response_Equipment_Renewal_27451)MessagePool.Instance.Fetch(typeof(Response_Equipment_Renewal_27451)));
    public static Google.Protobuf.MessageParser<Response_Equipment_Renewal_27451> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Error != 0) {
        // The bytes 216 and 5 are the varint of 728 = 91*8 (field 91, varint), which MergeFrom
        // matches as case 728.
        output.WriteRawTag(216, 5);
        output.WriteInt32(Error);
      }
      if (Message.Length != 0) {
        // The bytes 226 and 5 are the varint of 738 = 92*8+2 (field 92, length-delimited).
        output.WriteRawTag(226, 5);
        output.WriteString(Message);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Error != 0) {
        // A negative Error is sign-extended to ten varint bytes, so an Error of -1 adds 12 here.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      if (Message.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Resetting first means a response without an error field reads as Error 0 with an empty
      // Message.
      error_ = 0;
      message_ = "";
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 728: {
            Error = input.ReadInt32();
            break;
          }
          case 738: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
