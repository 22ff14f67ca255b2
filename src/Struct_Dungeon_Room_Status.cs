/*
 * Describes one room as three int32 values (a manager index, an inner id and a current player
 * count) on protobuf fields 1 to 3. It is the element type of the repeated room list in the
 * subscribe broadcast, which reads and writes each entry through this class's Parser, WriteTo and
 * CalculateSize. Zero values are left out of the encoding.
 */
using scm = global::System.ComponentModel;
using soc = global::System.Collections;
using sg = global::System.Collections.Generic;
using stt = global::System.Text;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
using sd = global::System.Diagnostics;


namespace ETHotfix {
  public class Struct_Dungeon_Room_Status : pb::IMessage {
    private static readonly pb::MessageParser<Struct_Dungeon_Room_Status> _parser = new pb::MessageParser<Struct_Dungeon_Room_Status>(()=>(Struct_Dungeon_Room_Status)MessagePool.Instance.Fetch(typeof(Struct_Dungeon_Room_Status)));
    public static pb::MessageParser<Struct_Dungeon_Room_Status> Parser { get { return _parser; } }

    private int managerIndex_;
    public int ManagerIndex {
      get { return managerIndex_; }
      set {
        managerIndex_ = value;
      }
    }

    private int innerId_;
    public int InnerId {
      get { return innerId_; }
      set {
        innerId_ = value;
      }
    }

    private int currPlayers_;
    public int CurrPlayers {
      get { return currPlayers_; }
      set {
        currPlayers_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ManagerIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ManagerIndex);
      }
      if (InnerId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(InnerId);
      }
      if (CurrPlayers != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CurrPlayers);
      }
    }

    /// <summary>
    /// When nested, the list codec adds a tag byte and a length prefix around this size. For
    /// example, values 2, 0 and 5 give (1 + 1) + (1 + 1) = 4 bytes here.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ManagerIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerIndex);
      }
      if (InnerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InnerId);
      }
      if (CurrPlayers != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrPlayers);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // Reset before reading, so a pooled instance does not keep values from an earlier entry and
      // missing fields read as 0.
      managerIndex_ = 0;
      innerId_ = 0;
      currPlayers_ = 0;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ManagerIndex = input.ReadInt32();
            break;
          }
          case 16: {
            InnerId = input.ReadInt32();
            break;
          }
          case 24: {
            CurrPlayers = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
