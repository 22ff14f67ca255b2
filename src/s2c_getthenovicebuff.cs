/*
 * Defines an empty request and a response that carries only a message string and an error code.
 * The request serializes to zero bytes. The response writes Message as field 91 and Error as field
 * 92, each behind a two-byte tag. It resets both before parsing, so a pooled instance starts from
 * "" and 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
  /// <summary>
  /// 新手礼包
  /// </summary>
  public class C2S_GetTheNoviceBuff_27460 : Google.Protobuf.IMessage
  {


    private static readonly Google.Protobuf.MessageParser<C2S_GetTheNoviceBuff_27460> _parser = new Google.Protobuf.MessageParser<C2S_GetTheNoviceBuff_27460>(() => (C2S_GetTheNoviceBuff_27460)MessagePool.Instance.Fetch(typeof(C2S_GetTheNoviceBuff_27460)));
    public static Google.Protobuf.MessageParser<C2S_GetTheNoviceBuff_27460> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // With no fields defined, every tag is skipped until ReadTag returns 0 at the end of input.
      switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  /// <summary>
  /// 新手礼包
  /// </summary>
  public class S2C_GetTheNoviceBuff_27461 : Google.Protobuf.IMessage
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

    private static readonly Google.Protobuf.MessageParser<S2C_GetTheNoviceBuff_27461> _parser = new Google.Protobuf.MessageParser<S2C_GetTheNoviceBuff_27461>(() => (S2C_GetTheNoviceBuff_27461)MessagePool.Instance.Fetch(typeof(S2C_GetTheNoviceBuff_27461)));
    public static Google.Protobuf.MessageParser<S2C_GetTheNoviceBuff_27461> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (Message.Length != 0) {
        // The bytes 218 and 5 are the varint of 730 = 91*8+2 (field 91, length-delimited).
        // MergeFrom matches it as case 730.
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        // The bytes 224 and 5 are the varint of 736 = 92*8 (field 92, varint).
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Message.Length != 0) {
        // This is two bytes for the tag plus the string's length prefix and UTF-8 bytes. For "ok"
        // that is 2+1+2 = 5.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // Clearing first means a response that lacks either field reads as "" or 0, not as a value
      // left from earlier use.
      message_ = "";
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
