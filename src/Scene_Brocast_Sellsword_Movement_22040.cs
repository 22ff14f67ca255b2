/*
 * Holds a single Struct_Sellsword_Status in field 1 of a protobuf message. WriteTo and
 * CalculateSize skip it when it is null, and MergeFrom rebuilds it from the stream. Because the
 * Parser hands out pooled instances from MessagePool, MergeFrom recycles any status left from an
 * earlier use and resets the field to null before the read loop.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages

  public class Scene_Brocast_Sellsword_Movement_22040 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Brocast_Sellsword_Movement_22040> _parser = new pb::MessageParser<Scene_Brocast_Sellsword_Movement_22040>(() => (Scene_Brocast_Sellsword_Movement_22040)MessagePool.Instance.Fetch(typeof(Scene_Brocast_Sellsword_Movement_22040)));
    private Struct_Sellsword_Status sellswordNewStatus_;

    public static pb::MessageParser<Scene_Brocast_Sellsword_Movement_22040> Parser { get { return _parser; } }

    public Struct_Sellsword_Status SellswordNewStatus {
      get { return sellswordNewStatus_; }
      set {
        sellswordNewStatus_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (sellswordNewStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(SellswordNewStatus);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (sellswordNewStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SellswordNewStatus);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // The old status goes back to the pool before it is dropped, so a reference taken from
      // SellswordNewStatus before this call should not be used afterwards.
      if (sellswordNewStatus_ != null) {
          MessagePool.Instance.Recycle(sellswordNewStatus_);
        }
        sellswordNewStatus_ = null;
        uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The status is allocated with new rather than fetched from the pool. A second tag-10
            // field in the same stream is read into this same object.
            if (sellswordNewStatus_ == null) {
              sellswordNewStatus_ = new Struct_Sellsword_Status();
            }
            input.ReadMessage(sellswordNewStatus_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
