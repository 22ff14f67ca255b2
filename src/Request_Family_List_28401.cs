/*
 * Defines an empty message. It has no fields, so serializing it produces zero bytes, and parsing
 * it reads the input but keeps nothing.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
  /// <summary>
  /// 请求家族列表
  /// </summary>
  public class Request_Family_List_28401 : Google.Protobuf.IMessage
  {


    private static readonly Google.Protobuf.MessageParser<Request_Family_List_28401> _parser = new Google.Protobuf.MessageParser<Request_Family_List_28401>(() => (Request_Family_List_28401)MessagePool.Instance.Fetch(typeof(Request_Family_List_28401)));
    public static Google.Protobuf.MessageParser<Request_Family_List_28401> Parser { get { return _parser; } }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of input. Every field that arrives is
      // skipped, since this message has none to fill.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }
}
