/*
 * Carries one Struct_Boss_Status as field 1 of a protobuf message: WriteTo encodes it,
 * CalculateSize sizes it and MergeFrom decodes it. Instances come from MessagePool through the
 * Parser. For that reason MergeFrom first returns any status it still holds to the pool and sets
 * the field to null before reading.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages

  /// <summary>
  ///  Boss位置变化广播 目前没有发送目标坐标
  /// </summary>
  public class Scene_Brocast_Boss_Movement_22036 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Brocast_Boss_Movement_22036> _parser = new pb::MessageParser<Scene_Brocast_Boss_Movement_22036>(() => (Scene_Brocast_Boss_Movement_22036)MessagePool.Instance.Fetch(typeof(Scene_Brocast_Boss_Movement_22036)));
    private Struct_Boss_Status bossNewStatus_;

    public static pb::MessageParser<Scene_Brocast_Boss_Movement_22036> Parser { get { return _parser; } }

    public Struct_Boss_Status BossNewStatus {
      get { return bossNewStatus_; }
      set {
        bossNewStatus_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (bossNewStatus_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), from 1 << 3 | 2. A null status
        // writes nothing, so the field is simply absent from the output.
        output.WriteRawTag(10);
        output.WriteMessage(BossNewStatus);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (bossNewStatus_ != null) {
        // One byte for tag 10 plus the nested message size with its length prefix. This must stay
        // equal to what WriteTo emits, because the library relies on it for length prefixes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BossNewStatus);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      if (bossNewStatus_ != null) {
          MessagePool.Instance.Recycle(bossNewStatus_);
        }
        bossNewStatus_ = null;
        uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (bossNewStatus_ == null) {
              bossNewStatus_ = new Struct_Boss_Status();
            }
            input.ReadMessage(bossNewStatus_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
