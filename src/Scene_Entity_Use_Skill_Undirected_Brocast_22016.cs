/*
 * Encodes and decodes a protobuf message with four fields: an entity id (field 1), a skill id
 * (field 2), a list of 64-bit entity ids (field 3) and a list of Struct_Position_In_Skill entries
 * (field 4). WriteTo drops zero scalars and empty lists, and CalculateSize mirrors it byte for
 * byte. MergeFrom clears every field before reading, recycling the position entries to
 * MessagePool. The two static codecs at the end hold the tags used for both lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ETHotfix {

  #region Messages
  public class Scene_Entity_Use_Skill_Undirected_Brocast_22016 : pb::IMessage {
    private static readonly pb::MessageParser<Scene_Entity_Use_Skill_Undirected_Brocast_22016> _parser = new pb::MessageParser<Scene_Entity_Use_Skill_Undirected_Brocast_22016>(() => (Scene_Entity_Use_Skill_Undirected_Brocast_22016)MessagePool.Instance.Fetch(typeof(Scene_Entity_Use_Skill_Undirected_Brocast_22016)));
    private long entityUUID_;
    private int skillID_;
    private pbc::RepeatedField<long> lockedEntityUUID_ = new pbc::RepeatedField<long>();
    private pbc::RepeatedField<Struct_Position_In_Skill> allEffectPos_ = new pbc::RepeatedField<Struct_Position_In_Skill>();

    public static pb::MessageParser<Scene_Entity_Use_Skill_Undirected_Brocast_22016> Parser { get { return _parser; } }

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
      if (SkillID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkillID);
      }
      // The codec's tag 26 (field 3, wire type 2) makes the ids go out packed: one tag, one
      // length, then each id as a varint. An empty list writes nothing.
      lockedEntityUUID_.WriteTo(output, _repeated_lockedEntityUUID_codec);
      allEffectPos_.WriteTo(output, _repeated_allEffectPos_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (EntityUUID != 0L) {
        // Example: an EntityUUID of 300 needs a 2-byte varint, giving 1 + 2 = 3 bytes. A negative
        // id takes the full 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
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
      skillID_ = 0;
      // The ids are plain longs, so this list is only cleared. The position entries below are
      // pooled objects and are recycled first.
      lockedEntityUUID_.Clear();
        for(int i = 0; i < allEffectPos_.Count; i++) {
          MessagePool.Instance.Recycle(allEffectPos_[i]);
        }
        allEffectPos_.Clear();
        uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags for fields this class does not know are skipped, so a sender may add fields
          // without breaking the read.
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
          // Both the packed form (26) and the one-id-per-tag form (24) of field 3 are accepted,
          // and either one appends to the list.
          case 26:
          case 24: {
            lockedEntityUUID_.AddEntriesFrom(input, _repeated_lockedEntityUUID_codec);
            break;
          }
          case 34: {
            allEffectPos_.AddEntriesFrom(input, _repeated_allEffectPos_codec);
            break;
          }
        }
      }
    }

    #region Static members
    private static readonly pb::FieldCodec<long> _repeated_lockedEntityUUID_codec
        = pb::FieldCodec.ForInt64(26);
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Position_In_Skill> _repeated_allEffectPos_codec
        = pb::FieldCodec.ForMessage(34, global::ETHotfix.Struct_Position_In_Skill.Parser);
    #endregion
  }

  #endregion

}

#endregion Designer generated code
