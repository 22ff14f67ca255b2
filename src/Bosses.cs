/*
 * Defines protocol buffers messages for boss events, each with its own WriteTo, CalculateSize and
 * MergeFrom. Every class's static Parser gets instances from MessagePool instead of constructing
 * them, so a parsed message may be a reused object. For that reason MergeFrom resets every field
 * to its default before it reads. Boss_Struct_Ray_Area is stored as repeated elements inside
 * Boss_Brocast_Skill_Effect_Area_38201, next to round and rect area lists. The outer message
 * returns its old elements to the pool before it parses new ones. Zero values are left off the
 * wire, so CalculateSize has to skip exactly the fields that WriteTo skips.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ETHotfix {
  /// <summary>
  /// Holds five int32 fields, numbered 1 to 5, each sent as a varint. Zero values are omitted, so a
  /// decoded 0 looks the same as a field that was never sent.
  /// </summary>
  public class Boss_Struct_Ray_Area : pb::IMessage {
    /// <summary>
    /// The factory draws from MessagePool, so Parser can return a recycled instance; the resets at
    /// the top of MergeFrom keep earlier values out of it.
    /// </summary>
    private static readonly pb::MessageParser<Boss_Struct_Ray_Area> _parser = new pb::MessageParser<Boss_Struct_Ray_Area>(() => (Boss_Struct_Ray_Area)MessagePool.Instance.Fetch(typeof(Boss_Struct_Ray_Area)));
    public static pb::MessageParser<Boss_Struct_Ray_Area> Parser { get { return _parser; } }

    private int beginPosX_;
    public int BeginPosX {
      get { return beginPosX_; }
      set {
        beginPosX_ = value;
      }
    }

    private int beginPosY_;
    public int BeginPosY {
      get { return beginPosY_; }
      set {
        beginPosY_ = value;
      }
    }

    private int endPosX_;
    public int EndPosX {
      get { return endPosX_; }
      set {
        endPosX_ = value;
      }
    }

    private int endPosY_;
    public int EndPosY {
      get { return endPosY_; }
      set {
        endPosY_ = value;
      }
    }

    private int width_;
    public int Width {
      get { return width_; }
      set {
        width_ = value;
      }
    }

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type, so 8 is field 1 as a varint and 40 is
    /// field 5. Fields are written in field-number order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (BeginPosX != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BeginPosX);
      }
      if (BeginPosY != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BeginPosY);
      }
      if (EndPosX != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(EndPosX);
      }
      if (EndPosY != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(EndPosY);
      }
      if (Width != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Width);
      }
    }

    /// <summary>
    /// Each field that is present costs one tag byte plus its varint. BeginPosX = 5 gives 1 + 1 = 2
    /// and BeginPosX = 300 gives 1 + 2 = 3. Any negative int32 is sign-extended to 10 bytes, giving
    /// 11.
    /// </summary>
    public int CalculateSize() {
      var num = 0;
      if (BeginPosX != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(BeginPosX);
      }
      if (BeginPosY != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(BeginPosY);
      }
      if (EndPosX != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(EndPosX);
      }
      if (EndPosY != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(EndPosY);
      }
      if (Width != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(Width);
      }
      return num;
    }

    /// <summary>
    /// Clears all five fields before reading, so the result holds only what this stream carries. If
    /// a field appears twice in the stream, the last value wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      beginPosX_ = 0;
      beginPosY_ = 0;
      endPosX_ = 0;
      endPosY_ = 0;
      width_ = 0;
      // ReadTag returns 0 at the end of input, which ends the loop. Unknown tags fall to default
      // and are skipped; this includes a known field number sent with a different wire type.
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            BeginPosX = input.ReadInt32();
            break;
          }
          case 16: {
            BeginPosY = input.ReadInt32();
            break;
          }
          case 24: {
            EndPosX = input.ReadInt32();
            break;
          }
          case 32: {
            EndPosY = input.ReadInt32();
            break;
          }
          case 40: {
            Width = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  public class Boss_Notify_New_Opened_Boss_38200 : pb::IMessage {
    private static readonly pb::MessageParser<Boss_Notify_New_Opened_Boss_38200> _parser = new pb::MessageParser<Boss_Notify_New_Opened_Boss_38200>(() => (Boss_Notify_New_Opened_Boss_38200)MessagePool.Instance.Fetch(typeof(Boss_Notify_New_Opened_Boss_38200)));
    public static pb::MessageParser<Boss_Notify_New_Opened_Boss_38200> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 10 is field 1, length-delimited. Each element is written with its own tag, length and
    /// body, and is read back through the element type's pooled Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ETHotfix.Boss_Struct_Spawn_Boss_Status> _repeated_allBossStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Boss_Struct_Spawn_Boss_Status>(10, global::ETHotfix.Boss_Struct_Spawn_Boss_Status.Parser);
    private pbc::RepeatedField<global::ETHotfix.Boss_Struct_Spawn_Boss_Status> allBossStatus_ = new pbc::RepeatedField<global::ETHotfix.Boss_Struct_Spawn_Boss_Status>();
    public pbc::RepeatedField<global::ETHotfix.Boss_Struct_Spawn_Boss_Status> AllBossStatus {
      get { return allBossStatus_; }
      // Assigning replaces the list object. MergeFrom later recycles and clears whatever list is
      // current at that time, so a list assigned here is emptied in place.
      set {
        allBossStatus_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      allBossStatus_.WriteTo(output, _repeated_allBossStatus_codec);
    }

    public int CalculateSize() {
      var num = 0;
      num += allBossStatus_.CalculateSize(_repeated_allBossStatus_codec);
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      // Old elements go back to MessagePool before Clear. References kept from an earlier parse
      // should not be used after this call.
      for (int i = 0; i < allBossStatus_.Count; ++i) {
        MessagePool.Instance.Recycle(allBossStatus_[i]);
      }
      allBossStatus_.Clear();
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 10: {
            // Runs once for each tag 10 it meets and appends each time, so entries keep their
            // stream order.
            allBossStatus_.AddEntriesFrom(input, _repeated_allBossStatus_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Fields 1, 2 and 7 are scalars and fields 3 to 5 are area lists. Field number 6 has no case, so
  /// it would be skipped if it arrived.
  /// </summary>
  public class Boss_Brocast_Skill_Effect_Area_38201 : pb::IMessage {
    private static readonly pb::MessageParser<Boss_Brocast_Skill_Effect_Area_38201> _parser = new pb::MessageParser<Boss_Brocast_Skill_Effect_Area_38201>(() => (Boss_Brocast_Skill_Effect_Area_38201)MessagePool.Instance.Fetch(typeof(Boss_Brocast_Skill_Effect_Area_38201)));
    public static pb::MessageParser<Boss_Brocast_Skill_Effect_Area_38201> Parser { get { return _parser; } }

    private long entityUUID_;
    public long EntityUUID {
      get { return entityUUID_; }
      set {
        entityUUID_ = value;
      }
    }

    private int skillID_;
    public int SkillID {
      get { return skillID_; }
      set {
        skillID_ = value;
      }
    }

    private static readonly pb::FieldCodec<global::ETHotfix.Boss_Struct_Round_Area> _repeated_allRoundArea_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Boss_Struct_Round_Area>(26, global::ETHotfix.Boss_Struct_Round_Area.Parser);
    private pbc::RepeatedField<global::ETHotfix.Boss_Struct_Round_Area> allRoundArea_ = new pbc::RepeatedField<global::ETHotfix.Boss_Struct_Round_Area>();
    public pbc::RepeatedField<global::ETHotfix.Boss_Struct_Round_Area> AllRoundArea {
      get { return allRoundArea_; }
      set {
        allRoundArea_ = value;
      }
    }

    private static readonly pb::FieldCodec<global::ETHotfix.Boss_Struct_Rect_Area> _repeated_allRectArea_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Boss_Struct_Rect_Area>(34, global::ETHotfix.Boss_Struct_Rect_Area.Parser);
    private pbc::RepeatedField<global::ETHotfix.Boss_Struct_Rect_Area> allRectArea_ = new pbc::RepeatedField<global::ETHotfix.Boss_Struct_Rect_Area>();
    public pbc::RepeatedField<global::ETHotfix.Boss_Struct_Rect_Area> AllRectArea {
      get { return allRectArea_; }
      set {
        allRectArea_ = value;
      }
    }

    private static readonly pb::FieldCodec<global::ETHotfix.Boss_Struct_Ray_Area> _repeated_allRayArea_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Boss_Struct_Ray_Area>(42, global::ETHotfix.Boss_Struct_Ray_Area.Parser);
    private pbc::RepeatedField<global::ETHotfix.Boss_Struct_Ray_Area> allRayArea_ = new pbc::RepeatedField<global::ETHotfix.Boss_Struct_Ray_Area>();
    public pbc::RepeatedField<global::ETHotfix.Boss_Struct_Ray_Area> AllRayArea {
      get { return allRayArea_; }
      set {
        allRayArea_ = value;
      }
    }

    private int timeLeft_;
    public int TimeLeft {
      get { return timeLeft_; }
      set {
        timeLeft_ = value;
      }
    }

    /// <summary>
    /// Empty lists write nothing. The lists sit between SkillID and TimeLeft so the output stays in
    /// field-number order; tag 56 is field 7 as a varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (EntityUUID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(EntityUUID);
      }
      if (SkillID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkillID);
      }
      allRoundArea_.WriteTo(output, _repeated_allRoundArea_codec);
      allRectArea_.WriteTo(output, _repeated_allRectArea_codec);
      allRayArea_.WriteTo(output, _repeated_allRayArea_codec);
      if (TimeLeft != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(TimeLeft);
      }
    }

    /// <summary>
    /// Example: EntityUUID = 1, one ray area whose own size is 4, and everything else zero or
    /// empty. That gives (1 + 1) + (1 tag + 1 length + 4) = 8.
    /// </summary>
    public int CalculateSize() {
      var num = 0;
      if (EntityUUID != 0L) {
        num += 1 + pb::CodedOutputStream.ComputeInt64Size(EntityUUID);
      }
      if (SkillID != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillID);
      }
      num += allRoundArea_.CalculateSize(_repeated_allRoundArea_codec);
      num += allRectArea_.CalculateSize(_repeated_allRectArea_codec);
      num += allRayArea_.CalculateSize(_repeated_allRayArea_codec);
      if (TimeLeft != 0) {
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeLeft);
      }
      return num;
    }

    /// <summary>
    /// Zeroes every scalar and returns every element of all three lists to the pool, so nothing
    /// from an earlier parse remains.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint num;
      entityUUID_ = 0L;
      skillID_ = 0;
      for (int i = 0; i < allRoundArea_.Count; ++i) {
        MessagePool.Instance.Recycle(allRoundArea_[i]);
      }
      allRoundArea_.Clear();
      for (int i = 0; i < allRectArea_.Count; ++i) {
        MessagePool.Instance.Recycle(allRectArea_[i]);
      }
      allRectArea_.Clear();
      for (int i = 0; i < allRayArea_.Count; ++i) {
        MessagePool.Instance.Recycle(allRayArea_[i]);
      }
      allRayArea_.Clear();
      timeLeft_ = 0;
      while ((num = input.ReadTag()) != 0) {
        switch(num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            EntityUUID = input.ReadInt64();
            break;
          }
          case 16: {
            SkillID = input.ReadInt32();
            break;
          }
          case 26: {
            allRoundArea_.AddEntriesFrom(input, _repeated_allRoundArea_codec);
            break;
          }
          case 34: {
            allRectArea_.AddEntriesFrom(input, _repeated_allRectArea_codec);
            break;
          }
          case 42: {
            allRayArea_.AddEntriesFrom(input, _repeated_allRayArea_codec);
            break;
          }
          case 56: {
            TimeLeft = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion
