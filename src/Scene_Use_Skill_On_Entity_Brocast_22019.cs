/*
 * Describes a skill used on a target entity with five fields: caster id (field 1), attacked entity
 * id (field 2), skill id (field 3), a list of locked entity ids (field 4) and a list of effect
 * positions (field 5). The field numbers sit one higher than in the undirected broadcast, so the
 * list tags are 34/32 and 42 instead of 26/24 and 34. WriteTo, CalculateSize and MergeFrom all
 * walk the fields in this order. MergeFrom resets every field before reading and returns the
 * positions to the pool.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  public class Scene_Use_Skill_On_Entity_Brocast_22019 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Use_Skill_On_Entity_Brocast_22019> _parser = new pb::MessageParser<Scene_Use_Skill_On_Entity_Brocast_22019>(() => (Scene_Use_Skill_On_Entity_Brocast_22019)MessagePool.Instance.Fetch(typeof(Scene_Use_Skill_On_Entity_Brocast_22019)));
    private long entityUUID_;
    private long attackedEntityUUID_;
    private int skillID_;
    private pbc::RepeatedField<long> lockedEntityUUID_ = new pbc::RepeatedField<long>();
    private pbc::RepeatedField<Struct_Position_In_Skill> allEffectPos_ = new pbc::RepeatedField<Struct_Position_In_Skill>();

    public static pb::MessageParser<Scene_Use_Skill_On_Entity_Brocast_22019> Parser { get { return _parser; } }

    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    public long AttackedEntityUUID {
      get { return attackedEntityUUID_; }
      set {
        attackedEntityUUID_ = value;
      }
    }

    public int SkillID {
      get { return skillID_; }
      set {
        skillID_ = value;
      }
    }

    public pbc::RepeatedField<long> LockedEntityUUID {
      get { return lockedEntityUUID_; }
      set {
        lockedEntityUUID_ = value;
      }
    }

    public pbc::RepeatedField<Struct_Position_In_Skill> AllEffectPos {
      get { return allEffectPos_; }
      set {
        allEffectPos_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (AttackedEntityUUID != 0L) {
        // Tag 16 is field 2 as a varint. An AttackedEntityUUID of 0 is left out and reads back as
        // 0, so a zero id and an absent one decode the same way.
        output.WriteRawTag(16);
        output.WriteInt64(AttackedEntityUUID);
      }
      if (SkillID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SkillID);
      }
      lockedEntityUUID_.WriteTo(output, _repeated_lockedEntityUUID_codec);
      allEffectPos_.WriteTo(output, _repeated_allEffectPos_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (AttackedEntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AttackedEntityUUID);
      }
      if (SkillID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      // Packed ids add a tag, a length and each varint. For example, ids 1 and 2 give 1 + 1 + 2 =
      // 4 bytes, and an empty list adds 0.
      size += lockedEntityUUID_.CalculateSize(_repeated_lockedEntityUUID_codec);
      size += allEffectPos_.CalculateSize(_repeated_allEffectPos_codec);
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      attackedEntityUUID_ = 0L;
      skillID_ = 0;
      lockedEntityUUID_.Clear();
        // Pooled position entries are handed back to MessagePool before the list is cleared. The
        // locked ids are longs, so that list is only cleared.
        for(int i = 0; i < allEffectPos_.Count; i++) {
          MessagePool.Instance.Recycle(allEffectPos_[i]);
        }
        allEffectPos_.Clear();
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
            AttackedEntityUUID = input.ReadInt64();
            break;
          }
          case 24: {
            SkillID = input.ReadInt32();
            break;
          }
          // Tag 34 is field 4 packed and tag 32 is field 4 unpacked. Both append to
          // LockedEntityUUID.
          case 34:
          case 32: {
            lockedEntityUUID_.AddEntriesFrom(input, _repeated_lockedEntityUUID_codec);
            break;
          }
          case 42: {
            allEffectPos_.AddEntriesFrom(input, _repeated_allEffectPos_codec);
            break;
          }
        }
      }
    }

    #region Static members
    /// <summary>
    /// The codec tags must match the case labels in MergeFrom: 34 for packed locked ids and 42
    /// (field 5, wire type 2) for positions.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_lockedEntityUUID_codec
        = pb::FieldCodec.ForInt64(34);
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Position_In_Skill> _repeated_allEffectPos_codec
        = pb::FieldCodec.ForMessage(42, global::ETHotfix.Struct_Position_In_Skill.Parser);
    #endregion
  }

  #endregion

}

#endregion Designer generated code
