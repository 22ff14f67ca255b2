/*
 * Carries one int32 value, EnableSubscirbe, as protobuf field 1 with tag 8. The code treats it as
 * a plain number: 0 is left out of the output, and any nonzero value, negative ones included, is
 * written as a varint.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008 : pb::IMessage {
    private static readonly pb::MessageParser<Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008> _parser = new pb::MessageParser<Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008>(()=>(Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008)MessagePool.Instance.Fetch(typeof(Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008)));
    public static pb::MessageParser<Dungeon_Player_Subscribe_Demon_Room_Status_Request_39008> Parser { get { return _parser; } }

    private int enableSubscirbe_;
    public int EnableSubscirbe {
      get { return enableSubscirbe_; }
      set {
        enableSubscirbe_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EnableSubscirbe != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(EnableSubscirbe);
      }
    }

    /// <summary>
    /// Example: a value of 1 gives 1 tag byte + 1 value byte = 2, while 0 gives 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (EnableSubscirbe != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnableSubscirbe);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Reset first, so a stream without tag 8 leaves the value at 0 rather than an earlier one.
      enableSubscirbe_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EnableSubscirbe = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
