/*
 * Carries one int32 ban type as protobuf field 1 (tag 8). BanType is already an int, so the casts
 * in WriteTo, CalculateSize and MergeFrom leave it unchanged and the encoding is a plain int32
 * varint: 0 is omitted, and a negative value takes ten bytes.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;

namespace ETHotfix {
  public class Notify_Ban_Chat_30053 : pb::IMessage {
    private static readonly pb::MessageParser<Notify_Ban_Chat_30053> _parser = new pb::MessageParser<Notify_Ban_Chat_30053>(()=>(Notify_Ban_Chat_30053)MessagePool.Instance.Fetch(typeof(Notify_Ban_Chat_30053)));
    public static pb::MessageParser<Notify_Ban_Chat_30053> Parser { get { return _parser; } }
    private int banType_;
    public int BanType {
      get { return banType_; }
      set {
        banType_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (((int) (BanType)) != 0) {
        output.WriteRawTag(8);
        output.WriteInt32((int) BanType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (((int) (BanType)) != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size((int) BanType);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Reset before reading, so an input without tag 8 gives a ban type of 0.
      banType_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            BanType = (int)input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
