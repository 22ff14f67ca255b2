/*
 * Holds a request with only a skill id (field 1) and a timestamp (field 2), both varints and both
 * left out when 0. CalculateSize adds one tag byte plus the varint length for each present value,
 * matching what WriteTo writes. MergeFrom resets both fields to 0 before reading, so values from
 * an earlier pooled use do not linger.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  public class Scene_Use_Skill_Undirected_Request_22015 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Use_Skill_Undirected_Request_22015> _parser = new pb::MessageParser<Scene_Use_Skill_Undirected_Request_22015>(() => (Scene_Use_Skill_Undirected_Request_22015)MessagePool.Instance.Fetch(typeof(Scene_Use_Skill_Undirected_Request_22015)));
    private int skillID_;
    private long timestamp_;

    public static pb::MessageParser<Scene_Use_Skill_Undirected_Request_22015> Parser { get { return _parser; } }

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
      if (SkillID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkillID);
      }
      if (Timestamp != 0L) {
        output.WriteRawTag(16);
        // Tag 16 is field 2 with wire type 0. A negative timestamp still fits but takes 10 varint
        // bytes.
        output.WriteInt64(Timestamp);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SkillID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      if (Timestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      skillID_ = 0;
      timestamp_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so extra fields from a newer sender do not stop the read.
            input.SkipLastField();
            break;
          case 8: {
            SkillID = input.ReadInt32();
            break;
          }
          case 16: {
            // The last Timestamp seen in the stream wins.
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
