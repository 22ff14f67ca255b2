/*
 * Holds a request naming a target player id and a job number, plus the RpcId, SelfServerUuid and
 * Tag fields, and reads and writes it in protobuf wire format through CodedInputStream and
 * CodedOutputStream. WriteTo emits only fields that differ from zero or empty, and CalculateSize
 * must return exactly the bytes WriteTo writes. MergeFrom resets every field, then reads tags
 * until the input ends. Parser builds instances through MessagePool, and the resets in MergeFrom
 * keep values from an earlier use of an instance out of a new parse.
 */
using pb = global::Google.Protobuf;
namespace ETHotfix.WarAllianceMsg {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class C2G_AppointedPositions : pb::IMessage {
    private static readonly pb::MessageParser<C2G_AppointedPositions> _parser = new pb::MessageParser<C2G_AppointedPositions>(() => (C2G_AppointedPositions)MessagePool.Instance.Fetch(typeof(C2G_AppointedPositions)));
    public static pb::MessageParser<C2G_AppointedPositions> Parser { get { return _parser; } }

    private long targetPlayerUuid_;
    public long TargetPlayerUuid {
      get { return targetPlayerUuid_; }
      set {
        targetPlayerUuid_ = value;
      }
    }

    private int job_;
    public int Job {
      get { return job_; }
      set {
        job_ = value;
      }
    }

    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    private long selfServerUuid_;
    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set {
        selfServerUuid_ = value;
      }
    }

    private string tag_ = "";
    public string Tag {
      get { return tag_; }
      set {
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TargetPlayerUuid != 0L) {
        // Byte 8 is field 1 with varint wire type (1 << 3 | 0). A zero id writes nothing, and a
        // reader then sees the default 0.
        output.WriteRawTag(8);
        output.WriteInt64(TargetPlayerUuid);
      }
      if (Job != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Job);
      }
      if (RpcId != 0) {
        // Field 90 takes a two-byte varint tag: 90 << 3 = 720 is sent as 208 (720 & 127 = 80, plus
        // continuation bit 128) and then 5 (720 >> 7).
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        output.WriteRawTag(162, 6);
        output.WriteString(Tag);
      }
    }

    /// <summary>
    /// Counts one tag byte for fields 1 and 2 and two for fields 90, 95 and 100. For example, Job =
    /// 3 adds 1 + 1 = 2, and RpcId = 300 adds 2 + 2 = 4.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TargetPlayerUuid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetPlayerUuid);
      }
      if (Job != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Job);
      }
      if (RpcId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (SelfServerUuid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      if (Tag.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Tag);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      targetPlayerUuid_ = 0L;
      job_ = 0;
      rpcId_ = 0;
      selfServerUuid_ = 0L;
      tag_ = "";
      uint tag;
      // ReadTag yields 0 at end of input. Each nested 'tag !=' chain falls through to the field
      // whose tag matched, and unknown tags are skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
      if (tag <= 16) {
        if (tag != 8) {
        if (tag != 16) {
          input.SkipLastField();
          continue;
        }
          Job = input.ReadInt32();
          continue;
        }
          TargetPlayerUuid = input.ReadInt64();
          continue;
        }
      else {
        if (tag != 720) {
        if (tag != 760) {
        if (tag != 802) {
          input.SkipLastField();
          continue;
        }
          Tag = input.ReadString();
          continue;
        }
          SelfServerUuid = input.ReadInt64();
          continue;
        }
          RpcId = input.ReadInt32();
          continue;
        }
      }
    }
  }

  #endregion

}
