/*
 * Carries a response's RPC id, message text, error code and server id as protobuf fields 90, 91,
 * 92 and 95, each with a two-byte tag. CalculateSize mirrors WriteTo field for field, so a buffer
 * sized by one is exactly filled by the other. MergeFrom zeroes everything before reading, so a
 * pooled instance holds only what was parsed.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 整理背包响应 Misc.1099
  /// </summary>
  public class G2C_OrganizeBackpackResponse : Google.Protobuf.IMessage {
    private int rpcId_;
    public int RpcId {
      get { return rpcId_; }
      set {
        rpcId_ = value;
      }
    }

    private string message_ = "";
    public string Message {
      get { return message_; }
      set {
        message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private int error_;
    public int Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    private long selfServerUuid_;
    public long SelfServerUuid {
      get { return selfServerUuid_; }
      set {
        selfServerUuid_ = value;
      }
    }

    public static Google.Protobuf.MessageParser<G2C_OrganizeBackpackResponse> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RpcId != 0) {
        // The bytes 208, 5 encode tag 720 (field 90, varint). The pairs 218, 5 and 224, 5 below
        // encode 730 (field 91, length-delimited) and 736 (field 92, varint), matching the cases
        // in MergeFrom.
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      // An Error of 0 is not written, so a receiver reading the default 0 cannot tell it apart
      // from a missing field.
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
      if (SelfServerUuid != 0L) {
        output.WriteRawTag(248, 5);
        output.WriteInt64(SelfServerUuid);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RpcId != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
      }
      if (Message.Length != 0) {
        // For example, a 10-byte ASCII message costs 2 tag bytes + 1 length byte + 10 = 13 bytes.
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      if (SelfServerUuid != 0L) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      RpcId = 0;
      Message = "";
      Error = 0;
      SelfServerUuid = 0L;
      uint tag;
      // Unknown tags are skipped and lost, and a tag that repeats overwrites its earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 720: {
            RpcId = input.ReadInt32();
            break;
          }
          case 730: {
            Message = input.ReadString();
            break;
          }
          case 736: {
            Error = input.ReadInt32();
            break;
          }
          case 760: {
            SelfServerUuid = input.ReadInt64();
            break;
          }
        }
      }
    }

    public G2C_OrganizeBackpackResponse() {
    }
    private static readonly Google.Protobuf.MessageParser<G2C_OrganizeBackpackResponse> _parser = new Google.Protobuf.MessageParser<G2C_OrganizeBackpackResponse>(() => (G2C_OrganizeBackpackResponse) MessagePool.Instance.Fetch(typeof (G2C_OrganizeBackpackResponse)));
  }

  #endregion
  
}
