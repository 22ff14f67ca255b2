/*
 * A protobuf message with no fields, whose serialized form is empty: CalculateSize is 0 and
 * WriteTo writes no bytes. MergeFrom still loops over the input and skips each field, leaving the
 * stream at its end.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 交易被确认 24222
  /// </summary>
  public class Notify_Confirm_Trade_24222 : Google.Protobuf.IMessage {
    public static Google.Protobuf.MessageParser<Notify_Confirm_Trade_24222> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

    public Notify_Confirm_Trade_24222() {
    }
    /// <summary>
    /// The parser fetches instances from MessagePool.Instance; with no fields, there is nothing to
    /// reset.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<Notify_Confirm_Trade_24222> _parser = new Google.Protobuf.MessageParser<Notify_Confirm_Trade_24222>(() => (Notify_Confirm_Trade_24222) MessagePool.Instance.Fetch(typeof (Notify_Confirm_Trade_24222)));
  }

  #endregion
  
}
