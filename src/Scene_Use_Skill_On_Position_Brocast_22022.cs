/*
 * Broadcasts a skill aimed at a map position with six fields: caster id (field 1), target x and y
 * (fields 2 and 3), skill id (field 4), locked entity ids (field 5) and effect positions (field
 * 6). Scalars equal to 0 are not written. A target at x = 0 or y = 0 therefore travels as an
 * absent field and reads back as 0 after MergeFrom's reset. MergeFrom returns each held
 * Struct_Position_In_Skill to MessagePool and clears both lists, then reads tags until the stream
 * ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  public class Scene_Use_Skill_On_Position_Brocast_22022 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Use_Skill_On_Position_Brocast_22022> _parser = new pb::MessageParser<Scene_Use_Skill_On_Position_Brocast_22022>(() => (Scene_Use_Skill_On_Position_Brocast_22022)MessagePool.Instance.Fetch(typeof(Scene_Use_Skill_On_Position_Brocast_22022)));
    private long entityUUID_;
    private int posx_;
    private int posy_;
    private int skillID_;
    private pbc::RepeatedField<long> lockedEntityUUID_ = new pbc::RepeatedField<long>();
    private pbc::RepeatedField<Struct_Position_In_Skill> allEffectPos_ = new pbc::RepeatedField<Struct_Position_In_Skill>();

    public static pb::MessageParser<Scene_Use_Skill_On_Position_Brocast_22022> Parser { get { return _parser; } }

    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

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
      if (Posx != 0) {
        output.WriteRawTag(16);
        // Posx is a signed int32 varint, so a negative coordinate such as -1 costs 10 bytes rather
        // than 1.
        output.WriteInt32(Posx);
      }
      if (Posy != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Posy);
      }
      if (SkillID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SkillID);
      }
      // Ids go out packed under tag 42 (field 5, wire type 2), and positions go out as one tag-50
      // record each.
      lockedEntityUUID_.WriteTo(output, _repeated_lockedEntityUUID_codec);
      allEffectPos_.WriteTo(output, _repeated_allEffectPos_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (Posx != 0) {
        // Example: Posx 10 and Posy 200 add (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Posx);
      }
      if (Posy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Posy);
      }
      if (SkillID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      size += lockedEntityUUID_.CalculateSize(_repeated_lockedEntityUUID_codec);
      size += allEffectPos_.CalculateSize(_repeated_allEffectPos_codec);
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      entityUUID_ = 0L;
      posx_ = 0;
      posy_ = 0;
      skillID_ = 0;
      lockedEntityUUID_.Clear();
        // Recycling must happen before Clear, because after Clear the entries can no longer be
        // reached to return them to the pool.
        for(int i = 0; i < allEffectPos_.Count; i++) {
          MessagePool.Instance.Recycle(allEffectPos_[i]);
        }
        allEffectPos_.Clear();
        uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipping unknown fields lets the read go on without failing.
            input.SkipLastField();
            break;
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 16: {
            Posx = input.ReadInt32();
            break;
          }
          case 24: {
            Posy = input.ReadInt32();
            break;
          }
          case 32: {
            SkillID = input.ReadInt32();
            break;
          }
          // Tag 42 reads a packed block of ids and tag 40 reads a single unpacked id. Both append
          // to LockedEntityUUID.
          case 42:
          case 40: {
            lockedEntityUUID_.AddEntriesFrom(input, _repeated_lockedEntityUUID_codec);
            break;
          }
          // Each tag-50 record adds one Struct_Position_In_Skill, built by that type's Parser.
          case 50: {
            allEffectPos_.AddEntriesFrom(input, _repeated_allEffectPos_codec);
            break;
          }
        }
      }
    }

    #region Static members
    /// <summary>
    /// These codec tags must agree with the case labels and the field order above. Changing a field
    /// number means changing both.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_lockedEntityUUID_codec
        = pb::FieldCodec.ForInt64(42);
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Position_In_Skill> _repeated_allEffectPos_codec
        = pb::FieldCodec.ForMessage(50, global::ETHotfix.Struct_Position_In_Skill.Parser);
    #endregion
  }

  #endregion

}

#endregion Designer generated code
