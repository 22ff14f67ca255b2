/*
 * Carries a single error code as protobuf field 1 (tag 8), unlike the responses here that put the
 * error on field 91. A zero code encodes to nothing, and an input without the field leaves the
 * code at 0 because MergeFrom resets it first.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Notify_Request_Error_30999 : pb::IMessage {
    private static readonly pb::MessageParser<Notify_Request_Error_30999> _parser = new pb::MessageParser<Notify_Request_Error_30999>(()=>(Notify_Request_Error_30999)MessagePool.Instance.Fetch(typeof(Notify_Request_Error_30999)));
    public static pb::MessageParser<Notify_Request_Error_30999> Parser { get { return _parser; } }

    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Error != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Error);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // One tag byte plus the varint: code 1001 costs 1 + 2 = 3 bytes.
      if (Error != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      error_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Error = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
