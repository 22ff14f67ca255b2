/*
 * Holds a request with an entity id, a skill id and a timestamp as varint fields 1 to 3, with no
 * lists or nested messages. WriteTo omits any field equal to 0, and CalculateSize adds one tag
 * byte plus the varint length for each non-zero field. MergeFrom zeroes all three fields before
 * reading, so absent fields come back as 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  public class Scene_Use_Skill_On_Entity_Request_22017 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Use_Skill_On_Entity_Request_22017> _parser = new pb::MessageParser<Scene_Use_Skill_On_Entity_Request_22017>(() => (Scene_Use_Skill_On_Entity_Request_22017)MessagePool.Instance.Fetch(typeof(Scene_Use_Skill_On_Entity_Request_22017)));
    private long entityUUID_;
    private int skillID_;
    private long timestamp_;

    public static pb::MessageParser<Scene_Use_Skill_On_Entity_Request_22017> Parser { get { return _parser; } }

    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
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
      // Tag 8 is field 1 with wire type 0 (varint).
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (SkillID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkillID);
      }
      if (Timestamp != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Timestamp);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (SkillID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      if (Timestamp != 0L) {
        // Example: EntityUUID 1, SkillID 300 and Timestamp 0 give (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      // The reset is needed because a pooled instance from the Parser may still hold the values of
      // an earlier request.
      entityUUID_ = 0L;
      skillID_ = 0;
      timestamp_ = 0L;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 16: {
            SkillID = input.ReadInt32();
            break;
          }
          // A repeated tag overwrites the earlier value, so the last occurrence wins.
          case 24: {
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
