/*
 * Holds a request carrying a target position, a skill id and a timestamp as varint fields 1 to 4,
 * with the position first rather than an entity id. WriteTo skips zero values, and CalculateSize
 * counts one tag byte plus the varint size of each value it writes. MergeFrom zeroes every field
 * before reading, so a pooled instance starts from zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  public class Scene_Use_Skill_On_Position_Request_22020 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Use_Skill_On_Position_Request_22020> _parser = new pb::MessageParser<Scene_Use_Skill_On_Position_Request_22020>(() => (Scene_Use_Skill_On_Position_Request_22020)MessagePool.Instance.Fetch(typeof(Scene_Use_Skill_On_Position_Request_22020)));
    private int posx_;
    private int posy_;
    private int skillID_;
    private long timestamp_;

    public static pb::MessageParser<Scene_Use_Skill_On_Position_Request_22020> Parser { get { return _parser; } }

    public int Posx {
      get { return posx_; }
      set {
        posx_ = value;
      }
    }

    public int Posy {
      get { return posy_; }
      set {
        posy_ = value;
      }
    }

    public int SkillID {
      get { return skillID_; }
      set {
        skillID_ = value;
      }
    }

    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Posx != 0) {
        // Tag 8 is field 1 as a varint. A zero Posx is omitted and decodes as 0, the same as a
        // missing field.
        output.WriteRawTag(8);
        output.WriteInt32(Posx);
      }
      if (Posy != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Posy);
      }
      if (SkillID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SkillID);
      }
      if (Timestamp != 0L) {
        // Timestamp uses tag 32 here (field 4), unlike tag 24 in the entity request, so the two
        // requests are not interchangeable on the wire.
        output.WriteRawTag(32);
        output.WriteInt64(Timestamp);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Posx != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Posx);
      }
      if (Posy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Posy);
      }
      if (SkillID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      if (Timestamp != 0L) {
        // Example: a Timestamp of 1000 is a 2-byte varint, so this adds 3. A full message with
        // Posx 5, Posy 5, SkillID 1 and Timestamp 1000 comes to 2 + 2 + 2 + 3 = 9 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      posx_ = 0;
      posy_ = 0;
      skillID_ = 0;
      timestamp_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Posx = input.ReadInt32();
            break;
          }
          case 16: {
            Posy = input.ReadInt32();
            break;
          }
          case 24: {
            SkillID = input.ReadInt32();
            break;
          }
          case 32: {
            Timestamp = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
