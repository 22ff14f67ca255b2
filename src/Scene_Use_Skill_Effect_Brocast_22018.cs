/*
 * Serializes the skill-effect broadcast. The caster id and skill id are varint fields 1 and 2,
 * affected entity ids are field 3, and affected positions are repeated Struct_Position_In_Skill
 * entries in field 4. CalculateSize must return exactly the bytes WriteTo writes, since the
 * library uses it for length prefixes. MergeFrom resets everything and then reads, so a pooled
 * instance never mixes old and new data.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages

  /// <summary>
  ///  施放技能效果广播
  /// </summary>
  public class Scene_Use_Skill_Effect_Brocast_22018 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Use_Skill_Effect_Brocast_22018> _parser = new pb::MessageParser<Scene_Use_Skill_Effect_Brocast_22018>(() => (Scene_Use_Skill_Effect_Brocast_22018)MessagePool.Instance.Fetch(typeof(Scene_Use_Skill_Effect_Brocast_22018)));
    private long entityUUID_;
    private int skillID_;
    private pbc::RepeatedField<long> effectEntity_ = new pbc::RepeatedField<long>();
    private pbc::RepeatedField<Struct_Position_In_Skill> effectPos_ = new pbc::RepeatedField<Struct_Position_In_Skill>();

    public static pb::MessageParser<Scene_Use_Skill_Effect_Brocast_22018> Parser { get { return _parser; } }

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

    public pbc::RepeatedField<long> EffectEntity {
      get { return effectEntity_; }
      set {
        effectEntity_ = value;
      }
    }

    public pbc::RepeatedField<Struct_Position_In_Skill> EffectPos {
      get { return effectPos_; }
      set {
        effectPos_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (SkillID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkillID);
      }
      effectEntity_.WriteTo(output, _repeated_effectEntity_codec);
      // Each position is written as tag 34 (field 4, wire type 2), followed by its length and its
      // body, one record per element.
      effectPos_.WriteTo(output, _repeated_effectPos_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (SkillID != 0) {
        // SkillID uses an Int32 size. A value of 5 costs 1 varint byte, for 2 bytes in total,
        // while a negative skill id is sign-extended to 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      size += effectEntity_.CalculateSize(_repeated_effectEntity_codec);
      size += effectPos_.CalculateSize(_repeated_effectPos_codec);
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      skillID_ = 0;
      effectEntity_.Clear();
        // The entries go back to MessagePool before Clear drops them, so objects read from
        // EffectPos before this call should not be kept.
        for(int i = 0; i < effectPos_.Count; i++) {
          MessagePool.Instance.Recycle(effectPos_[i]);
        }
        effectPos_.Clear();
        uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped, not rejected.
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
          // Field 3 arrives either packed under tag 26 or as separate varints under tag 24. Both
          // forms append to EffectEntity.
          case 26:
          case 24: {
            effectEntity_.AddEntriesFrom(input, _repeated_effectEntity_codec);
            break;
          }
          case 34: {
            // Each entry is built by Struct_Position_In_Skill.Parser and appended after any
            // entries already read in this call.
            effectPos_.AddEntriesFrom(input, _repeated_effectPos_codec);
            break;
          }
        }
      }
    }

    #region Static members
    private static readonly pb::FieldCodec<long> _repeated_effectEntity_codec
        = pb::FieldCodec.ForInt64(26);
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Position_In_Skill> _repeated_effectPos_codec
        = pb::FieldCodec.ForMessage(34, global::ETHotfix.Struct_Position_In_Skill.Parser);
    #endregion
  }

  #endregion

}

#endregion Designer generated code
