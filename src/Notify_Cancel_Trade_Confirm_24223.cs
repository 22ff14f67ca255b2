/*
 * A protobuf message with no fields. WriteTo emits nothing, CalculateSize returns 0, and MergeFrom
 * reads and discards every field it finds until the end of the input, so the message carries
 * meaning only through its type.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 交易已确认的撤销 24223
  /// </summary>
  public class Notify_Cancel_Trade_Confirm_24223 : Google.Protobuf.IMessage {
    public static Google.Protobuf.MessageParser<Notify_Cancel_Trade_Confirm_24223> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // Any field present in the input is skipped, so extra data does not make the parse fail.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

    public Notify_Cancel_Trade_Confirm_24223() {
    }
    private static readonly Google.Protobuf.MessageParser<Notify_Cancel_Trade_Confirm_24223> _parser = new Google.Protobuf.MessageParser<Notify_Cancel_Trade_Confirm_24223>(() => (Notify_Cancel_Trade_Confirm_24223) MessagePool.Instance.Fetch(typeof (Notify_Cancel_Trade_Confirm_24223)));
  }

  #endregion
  
}
