/*
 * Carries the response's RPC id, message text, error code and server id with the same field
 * numbers (90, 91, 92, 95) and layout as G2C_OrganizeBackpackResponse, so both types read the same
 * bytes the same way. WriteTo writes the non-default fields in ascending field order, and
 * CalculateSize returns the exact count of those bytes. MergeFrom resets the fields and then
 * refills them from a stream.
 */
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  /// <summary>
  /// 消耗道具 更改名字请求 Role.1185
  /// </summary>
  public class G2C_ResetRoleNameResponse : Google.Protobuf.IMessage {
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
        // Null is refused here, which keeps Message.Length safe to read in WriteTo and
        // CalculateSize.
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

    public static Google.Protobuf.MessageParser<G2C_ResetRoleNameResponse> Parser { get { return _parser; } }
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RpcId != 0) {
        output.WriteRawTag(208, 5);
        output.WriteInt32(RpcId);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(218, 5);
        output.WriteString(Message);
      }
      if (Error != 0) {
        output.WriteRawTag(224, 5);
        output.WriteInt32(Error);
      }
      // SelfServerUuid is a 64-bit varint with the tag bytes 248, 5 (tag 760, field 95); a
      // negative value would take 10 bytes.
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
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
      }
      if (Error != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
      }
      if (SelfServerUuid != 0L) {
        // Worked example: with RpcId 7, SelfServerUuid 1000 and the other fields default, the size
        // is (2 + 1) + (2 + 2) = 7 bytes.
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfServerUuid);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      RpcId = 0;
      // Resetting first matters because instances come from MessagePool.Instance.Fetch and may
      // still hold an earlier message's text or error.
      Message = "";
      Error = 0;
      SelfServerUuid = 0L;
      uint tag;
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

    public G2C_ResetRoleNameResponse() {
    }
    private static readonly Google.Protobuf.MessageParser<G2C_ResetRoleNameResponse> _parser = new Google.Protobuf.MessageParser<G2C_ResetRoleNameResponse>(() => (G2C_ResetRoleNameResponse) MessagePool.Instance.Fetch(typeof (G2C_ResetRoleNameResponse)));
  }

  #endregion
  
}
