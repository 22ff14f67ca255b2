/*
 * Nine scene network messages, each encoding and decoding itself by hand in Google.Protobuf's wire
 * format. Each type keeps its fields in private backing members, reports its encoded length
 * through CalculateSize, writes tagged fields in ascending field order in WriteTo, and rebuilds
 * itself in MergeFrom. The static Parser of each type takes instances from MessagePool instead of
 * allocating them, so a parsed message can be a reused object. For that reason MergeFrom first
 * resets every field, returning nested messages to the pool, and only then reads tags until the
 * stream reports 0. Four messages carry lists of status records or entity ids, one carries a
 * single target index, and four carry an entity id with a scene position plus optional scalars.
 */
using Google.Protobuf;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ETHotfix 
{
  /// <summary>                                                                               
  /// Collective notification of entity information entering field of view 22023                                                                           
  /// </summary>                                                                              
  public class Scene_Notify_Self_Other_Entity_Enter_22023 : IMessage
  {
    /// <summary>
    /// The factory given to MessageParser fetches an instance of this exact type from MessagePool
    /// and casts it, so every message the Parser produces comes from the pool and is then filled by
    /// MergeFrom.
    /// </summary>
    private static readonly MessageParser<Scene_Notify_Self_Other_Entity_Enter_22023> _parser = new MessageParser<Scene_Notify_Self_Other_Entity_Enter_22023>(() =>
    {
      return (Scene_Notify_Self_Other_Entity_Enter_22023)MessagePool.Instance.Fetch(typeof(Scene_Notify_Self_Other_Entity_Enter_22023));
    });
    
    /// <summary>
    /// Shared decoding entry point; it depends on the pooled factory above and on this class's
    /// MergeFrom resetting old contents.
    /// </summary>
    public static MessageParser<Scene_Notify_Self_Other_Entity_Enter_22023> Parser { get { return _parser; } }
    
    // 玩家
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Player_Status> _repeated_playersstatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Player_Status>(10, global::ETHotfix.Struct_Player_Status.Parser);  
    /// <summary>
    /// Codec tag 10 encodes field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so each player record is
    /// written as its own length-delimited entry; the MergeFrom switch must list the same tag.
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Player_Status> playersstatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Player_Status>();
    /// <summary>
    /// The setter installs the caller's list as is. Keep it non-null, because WriteTo,
    /// CalculateSize and MergeFrom dereference it without a check. The list then belongs to this
    /// message: MergeFrom recycles its elements and clears it.
    /// </summary>
    public pbc::RepeatedField<global::ETHotfix.Struct_Player_Status> Playersstatus
    { 
      get { return playersstatus_; }
      set { playersstatus_ = value;} 
    }
    
    // 怪物状态
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Monster_Status> _repeated_monsterstatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Monster_Status>(18, global::ETHotfix.Struct_Monster_Status.Parser);  
    /// <summary>
    /// Tags climb by 8 per field number at the same wire type: 18 is field 2, 26 is field 3, and so
    /// on up to 74 for field 9. Changing a codec tag without changing its case label would send
    /// those records into the skip branch.
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Monster_Status> monsterstatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Monster_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Monster_Status> Monsterstatus
    { 
      get { return monsterstatus_; }
      set { monsterstatus_ = value;} 
    }
    
    // 物品
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Item_Status> _repeated_itemsStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Item_Status>(26, global::ETHotfix.Struct_Item_Status.Parser);  
    /// <summary>
    /// Field 3 (tag 26); like every list here it starts empty, and an empty list adds nothing to
    /// the output.
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Item_Status> itemsStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Item_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Item_Status> ItemsStatus
    { 
      get { return itemsStatus_; }
      set { itemsStatus_ = value;} 
    }
    
    // npc
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_NPC_Status> _repeated_npcStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_NPC_Status>(34, global::ETHotfix.Struct_NPC_Status.Parser);  
    /// <summary>
    /// Field 4 (tag 34); the codec reads each entry through the record type's own Parser, so that
    /// type decides how a single record decodes.
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_NPC_Status> npcStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_NPC_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_NPC_Status> NpcStatus
    { 
      get { return npcStatus_; }
      set { npcStatus_ = value;} 
    }
    
    // 宠物
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Pet_Status> _repeated_petStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Pet_Status>(42, global::ETHotfix.Struct_Pet_Status.Parser);  
        /// <summary>
        /// Field 5 (tag 42); each list is paired with the codec of the same name and must be used
        /// only with it in all three methods.
        /// </summary>
        private pbc::RepeatedField<global::ETHotfix.Struct_Pet_Status> petStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Pet_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Pet_Status> PetStatus
    { 
      get { return petStatus_; }
      set { petStatus_ = value;} 
    }
    
    // 召唤兽
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Summon_Beast_Status> _repeated_summonBeastStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Summon_Beast_Status>(50, global::ETHotfix.Struct_Summon_Beast_Status.Parser);  
    /// <summary>
    /// Field 6 (tag 50).
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Summon_Beast_Status> summonBeastStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Summon_Beast_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Summon_Beast_Status> SummonBeastStatus
    { 
      get { return summonBeastStatus_; }
      set { summonBeastStatus_ = value;} 
    }
    
    // Boss
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Boss_Status> _repeated_bossStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Boss_Status>(58, global::ETHotfix.Struct_Boss_Status.Parser);  
    /// <summary>
    /// Field 7 (tag 58).
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Boss_Status> bossStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Boss_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Boss_Status> BossStatus
    { 
      get { return bossStatus_; }
      set { bossStatus_ = value;} 
    }
    
    // 建筑物
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Building_Status> _repeated_buildingStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Building_Status>(66, global::ETHotfix.Struct_Building_Status.Parser);  
    /// <summary>
    /// Field 8 (tag 66).
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Building_Status> buildingStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Building_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Building_Status> BuildingStatus
    { 
      get { return buildingStatus_; }
      set { buildingStatus_ = value;} 
    }
    
    // 佣兵
    private static readonly pb::FieldCodec<global::ETHotfix.Struct_Sellsword_Status> _repeated_sellswordStatus_codec = pb::FieldCodec.ForMessage<global::ETHotfix.Struct_Sellsword_Status>(74, global::ETHotfix.Struct_Sellsword_Status.Parser);  
    /// <summary>
    /// Field 9 (tag 74), the last. Another list would take field 10, tag 82 (10 &lt;&lt; 3 | 2),
    /// and would need a line in WriteTo, CalculateSize, the reset block and the switch.
    /// </summary>
    private pbc::RepeatedField<global::ETHotfix.Struct_Sellsword_Status> sellswordStatus_ = new pbc::RepeatedField<global::ETHotfix.Struct_Sellsword_Status>();
    public pbc::RepeatedField<global::ETHotfix.Struct_Sellsword_Status> SellswordStatus
    { 
      get { return sellswordStatus_; }
      set { sellswordStatus_ = value;} 
    }
    
    /// <summary>
    /// Writes the nine lists in field order, and an empty list emits nothing. Each element goes out
    /// as tag, byte length, then its own encoding. With 2 players and 1 monster, the output is two
    /// tag-10 entries followed by one tag-18 entry.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
        playersstatus_.WriteTo(output, _repeated_playersstatus_codec);
        monsterstatus_.WriteTo(output, _repeated_monsterstatus_codec);
        itemsStatus_.WriteTo(output, _repeated_itemsStatus_codec);
        npcStatus_.WriteTo(output, _repeated_npcStatus_codec);
        petStatus_.WriteTo(output, _repeated_petStatus_codec);
        summonBeastStatus_.WriteTo(output, _repeated_summonBeastStatus_codec);
        bossStatus_.WriteTo(output, _repeated_bossStatus_codec);
        buildingStatus_.WriteTo(output, _repeated_buildingStatus_codec);
        sellswordStatus_.WriteTo(output, _repeated_sellswordStatus_codec);
    }

    /// <summary>
    /// Uses the same codecs as WriteTo, so the two stay consistent. Per element the codec counts
    /// one tag byte, the length varint and the element itself: a 20-byte record costs 1 + 1 + 20 =
    /// 22, and an empty message totals 0.
    /// </summary>
    public int CalculateSize()
    {
        var size = 0;
        size += playersstatus_.CalculateSize(_repeated_playersstatus_codec);
        size += monsterstatus_.CalculateSize(_repeated_monsterstatus_codec);
        size += itemsStatus_.CalculateSize(_repeated_itemsStatus_codec);
        size += npcStatus_.CalculateSize(_repeated_npcStatus_codec);
        size += petStatus_.CalculateSize(_repeated_petStatus_codec);
        size += summonBeastStatus_.CalculateSize(_repeated_summonBeastStatus_codec);
        size += bossStatus_.CalculateSize(_repeated_bossStatus_codec);
        size += buildingStatus_.CalculateSize(_repeated_buildingStatus_codec);
        size += sellswordStatus_.CalculateSize(_repeated_sellswordStatus_codec);
        return size;
    }

    /// <summary>
    /// Replaces rather than merges. Every held status record goes back to MessagePool and each list
    /// is emptied before any reading, so a pooled instance never carries records from its previous
    /// use into the new parse.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input)
    {
        for (int i = 0; i < playersstatus_.Count; i++)
        {
            // Recycling has to come before Clear: once cleared, the list no longer references
            // these records and they could not be returned to the pool.
            MessagePool.Instance.Recycle(playersstatus_[i]);
        }
        // Clear empties the list in place, so the object exposed through the property stays the
        // same.
        playersstatus_.Clear();
        for (int i = 0; i < monsterstatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(monsterstatus_[i]);
        }
        monsterstatus_.Clear();
        for (int i = 0; i < itemsStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(itemsStatus_[i]);
        }
        itemsStatus_.Clear();
        for (int i = 0; i < npcStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(npcStatus_[i]);
        }
        npcStatus_.Clear();
        for (int i = 0; i < petStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(petStatus_[i]);
        }
        petStatus_.Clear();
        for (int i = 0; i < summonBeastStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(summonBeastStatus_[i]);
        }
        summonBeastStatus_.Clear();
        for (int i = 0; i < bossStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(bossStatus_[i]);
        }
        bossStatus_.Clear();
        for (int i = 0; i < buildingStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(buildingStatus_[i]);
        }
        buildingStatus_.Clear();
        for (int i = 0; i < sellswordStatus_.Count; i++)
        {
            MessagePool.Instance.Recycle(sellswordStatus_[i]);
        }
        sellswordStatus_.Clear();
        uint tag;
        // ReadTag yields 0 at the end of the input, or at the end of the length limit when this
        // message is nested, which ends the loop.
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 10:
                {
                    // Reads one length-delimited record with the codec and appends it. Tag-10
                    // entries accumulate in the same list even when other tags appear between
                    // them.
                    playersstatus_.AddEntriesFrom(input, _repeated_playersstatus_codec);
                    break;
                }
                case 18:
                {
                    monsterstatus_.AddEntriesFrom(input, _repeated_monsterstatus_codec);
                    break;
                }
                case 26:
                {
                    itemsStatus_.AddEntriesFrom(input, _repeated_itemsStatus_codec);
                    break;
                }
                case 34:
                {
                    npcStatus_.AddEntriesFrom(input, _repeated_npcStatus_codec);
                    break;
                }
                case 42:
                {
                    petStatus_.AddEntriesFrom(input, _repeated_petStatus_codec);
                    break;
                }
                case 50:
                {
                    summonBeastStatus_.AddEntriesFrom(input, _repeated_summonBeastStatus_codec);
                    break;
                }
                case 58:
                {
                    bossStatus_.AddEntriesFrom(input, _repeated_bossStatus_codec);
                    break;
                }
                case 66:
                {
                    buildingStatus_.AddEntriesFrom(input, _repeated_buildingStatus_codec);
                    break;
                }
                case 74:
                {
                    sellswordStatus_.AddEntriesFrom(input, _repeated_sellswordStatus_codec);
                    break;
                }
                default:
                {
                    // Unknown tags are skipped and their data discarded, so input with extra
                    // fields still parses; nothing unknown is kept for writing back out.
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// Notification of entities outside the field of view leaving the field of view 22024                                                                          
  /// </summary>                                                                              
  public class Scene_Notify_Self_Other_Entity_Leave_22024 : IMessage
  {
    private static readonly MessageParser<Scene_Notify_Self_Other_Entity_Leave_22024> _parser = new MessageParser<Scene_Notify_Self_Other_Entity_Leave_22024>(() =>
    {
      // Same pooled-factory pattern as the 22023 message, for this type.
      return (Scene_Notify_Self_Other_Entity_Leave_22024)MessagePool.Instance.Fetch(typeof(Scene_Notify_Self_Other_Entity_Leave_22024));
    });
    
    public static MessageParser<Scene_Notify_Self_Other_Entity_Leave_22024> Parser { get { return _parser; } }
    
    // 离开视野的实体ID
    private static readonly pb::FieldCodec<long> _repeated_leaveduuid_codec = pb::FieldCodec.ForInt64(10);  
        /// <summary>
        /// The codec is built for tag 10 (field 1, length-delimited), so WriteTo emits every id
        /// packed under a single tag: the tag byte, the total length, then each id as a varint.
        /// </summary>
        private pbc::RepeatedField<long> leaveduuid_ = new pbc::RepeatedField<long>();
    /// <summary>
    /// Assigning a list hands it to this message; MergeFrom clears whatever list is installed,
    /// including one also held by another message.
    /// </summary>
    public pbc::RepeatedField<long> Leaveduuid
    { 
      get { return leaveduuid_; }
      set { leaveduuid_ = value;} 
    }
    
    /// <summary>
    /// Ids 5 and 300 become tag 10, length 3, then 1 byte for 5 and 2 bytes for 300: five bytes in
    /// all. An empty list writes nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
        leaveduuid_.WriteTo(output, _repeated_leaveduuid_codec);
    }

    public int CalculateSize()
    {
        var size = 0;
        // Counts the tag, length prefix and packed data together, matching WriteTo; the example
        // above gives 1 + 1 + 3 = 5.
        size += leaveduuid_.CalculateSize(_repeated_leaveduuid_codec);
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Pooled instances keep their previous ids, so the list is emptied before reading.
        leaveduuid_.Clear();
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                // Both wire forms of field 1 are accepted. Tag 8 is one unpacked varint and tag 10
                // a packed run; AddEntriesFrom looks at the wire type of the tag just read and
                // appends one value or many.
                case 8:
                case 10:
                {
                    leaveduuid_.AddEntriesFrom(input, _repeated_leaveduuid_codec);
                    break;
                }
                default:
                {
                    // Any other field is skipped without being stored.
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// Entity enters area                                                                       
  /// 广播某个玩家进入藏宝图安全区域
  /// 广播某个玩家进入藏宝图安全区域 22025                                                         
  /// </summary>                                                                              
  public class Scene_Brocast_Entity_Enter_Safe_Area_22025 : IMessage
  {
    private static readonly MessageParser<Scene_Brocast_Entity_Enter_Safe_Area_22025> _parser = new MessageParser<Scene_Brocast_Entity_Enter_Safe_Area_22025>(() =>
    {
      // Instances come from MessagePool, so MergeFrom below clears the list before filling it.
      return (Scene_Brocast_Entity_Enter_Safe_Area_22025)MessagePool.Instance.Fetch(typeof(Scene_Brocast_Entity_Enter_Safe_Area_22025));
    });
    
    public static MessageParser<Scene_Brocast_Entity_Enter_Safe_Area_22025> Parser { get { return _parser; } }
    
    // 进入区域的实体uuid
    private static readonly pb::FieldCodec<long> _repeated_enteredEntityUUID_codec = pb::FieldCodec.ForInt64(10);  
        /// <summary>
        /// Field 1 as a packed int64 list, laid out exactly like the id list of the 22024 message,
        /// so the same bytes decode into either type.
        /// </summary>
        private pbc::RepeatedField<long> enteredEntityUUID_ = new pbc::RepeatedField<long>();
    public pbc::RepeatedField<long> EnteredEntityUUID
    { 
      get { return enteredEntityUUID_; }
      set { enteredEntityUUID_ = value;} 
    }
    
    public void WriteTo(pb::CodedOutputStream output)
    {
        // An empty list writes nothing, so a broadcast with no ids encodes to zero bytes.
        enteredEntityUUID_.WriteTo(output, _repeated_enteredEntityUUID_codec);
    }

    public int CalculateSize()
    {
        var size = 0;
        size += enteredEntityUUID_.CalculateSize(_repeated_enteredEntityUUID_codec);
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Clearing here is the only reset this message needs, since the list is its sole field.
        enteredEntityUUID_.Clear();
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                // Unpacked (tag 8) and packed (tag 10) entries both append, so mixed entries end
                // up in stream order.
                case 10:
                {
                    enteredEntityUUID_.AddEntriesFrom(input, _repeated_enteredEntityUUID_codec);
                    break;
                }
                default:
                {
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// Entity leaves the area                                                                   
  /// 广播某个玩家在藏宝图安全区域离线
  /// 广播某个玩家离开藏宝图安全区域(怪物逃跑超出范围，玩家逃跑超出范围) 22026                                                    
  /// </summary>                                                                              
  public class Scene_Brocast_Entity_Leave_Safe_Area_22026 : IMessage
  {
    private static readonly MessageParser<Scene_Brocast_Entity_Leave_Safe_Area_22026> _parser = new MessageParser<Scene_Brocast_Entity_Leave_Safe_Area_22026>(() =>
    {
      // Pooled factory; parsed instances may be reused objects.
      return (Scene_Brocast_Entity_Leave_Safe_Area_22026)MessagePool.Instance.Fetch(typeof(Scene_Brocast_Entity_Leave_Safe_Area_22026));
    });
    
    public static MessageParser<Scene_Brocast_Entity_Leave_Safe_Area_22026> Parser { get { return _parser; } }
    
    // 离开区域的实体uuid
    private static readonly pb::FieldCodec<long> _repeated_leavedEntityUUID_codec = pb::FieldCodec.ForInt64(10);  
        /// <summary>
        /// Same encoding as the 22025 list; only the meaning of the ids differs, and this class
        /// does not check it.
        /// </summary>
        private pbc::RepeatedField<long> leavedEntityUUID_ = new pbc::RepeatedField<long>();
    public pbc::RepeatedField<long> LeavedEntityUUID
    { 
      get { return leavedEntityUUID_; }
      set { leavedEntityUUID_ = value;} 
    }
    
    public void WriteTo(pb::CodedOutputStream output)
    {
        leavedEntityUUID_.WriteTo(output, _repeated_leavedEntityUUID_codec);
    }

    public int CalculateSize()
    {
        var size = 0;
        // Negative ids are valid int64 values but cost 10 bytes each, because int64 varints are
        // written in two's complement.
        size += leavedEntityUUID_.CalculateSize(_repeated_leavedEntityUUID_codec);
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Emptied first so ids from a previous use of this pooled object do not survive.
        leavedEntityUUID_.Clear();
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                // Tag 8 appends one id; tag 10 appends a packed run of ids.
                case 10:
                {
                    leavedEntityUUID_.AddEntriesFrom(input, _repeated_leavedEntityUUID_codec);
                    break;
                }
                default:
                {
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// Player transfer request to target point                                                  
  /// 玩家请求跳转到目标地图
  /// 玩家请求传送目标地图目标点                                                                 
  /// </summary>                                                                              
  public class Scene_Move_Player_To_Target_Area_Request_22029 : IMessage
  {
    private static readonly MessageParser<Scene_Move_Player_To_Target_Area_Request_22029> _parser = new MessageParser<Scene_Move_Player_To_Target_Area_Request_22029>(() =>
    {
      // Pooled factory, same as the other messages here.
      return (Scene_Move_Player_To_Target_Area_Request_22029)MessagePool.Instance.Fetch(typeof(Scene_Move_Player_To_Target_Area_Request_22029));
    });
    
    public static MessageParser<Scene_Move_Player_To_Target_Area_Request_22029> Parser { get { return _parser; } }
    
    // 目标传送点传送门
    private int targetIndex_;
    /// <summary>
    /// A value of 0 is never written, so a receiver cannot tell 0 from absent; both read back as 0
    /// because MergeFrom resets to 0.
    /// </summary>
    public int TargetIndex
    { 
      get { return targetIndex_; }
      set { targetIndex_ = value;} 
    }
    
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (TargetIndex != 0)
        {
            // Tag 8 is field 1 as a varint.
            output.WriteRawTag(8);
            output.WriteInt32(TargetIndex);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (TargetIndex != 0)
        {
            // One tag byte plus the varint length: 5 gives 2 bytes, 300 gives 3, and any negative
            // value gives 11, because int32 varints are sign-extended to 10 bytes.
            size += 1 + CodedOutputStream.ComputeInt32Size(TargetIndex);
        }
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Reset so an input without field 1 yields 0 rather than a value left over from a pooled
        // instance.
        targetIndex_ = 0;
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                {
                    // A repeated tag 8 overwrites the earlier value, so the last one in the stream
                    // wins.
                    TargetIndex = input.ReadInt32();
                    break;
                }
                default:
                {
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// Player transfer results feedback                                                         
  /// 通知玩家地图跳转的位置
  /// 玩家传输结果反馈                                                                          
  /// </summary>                                                                              
  public class Notify_Self_Entity_Position_Change_22030 : IMessage
  {
    private static readonly MessageParser<Notify_Self_Entity_Position_Change_22030> _parser = new MessageParser<Notify_Self_Entity_Position_Change_22030>(() =>
    {
      return (Notify_Self_Entity_Position_Change_22030)MessagePool.Instance.Fetch(typeof(Notify_Self_Entity_Position_Change_22030));
    });
    
    public static MessageParser<Notify_Self_Entity_Position_Change_22030> Parser { get { return _parser; } }
    
    // 实体uuid
    private long changedEntityUUID_;
    /// <summary>
    /// Field 1 (tag 8); 0 is treated as unset and left out of the output.
    /// </summary>
    public long ChangedEntityUUID
    { 
      get { return changedEntityUUID_; }
      set { changedEntityUUID_ = value;} 
    }
    
    // 本地传送的地图id
    private int newSceneID_;
    /// <summary>
    /// Field 2 (tag 16), also left out when 0.
    /// </summary>
    public int NewSceneID
    { 
      get { return newSceneID_; }
      set { newSceneID_ = value;} 
    }
    
    // 玩家新的位置
    private global::ETHotfix.Struct_Position_In_Scene newPosition_;
    /// <summary>
    /// An assigned object becomes owned by this message: the next MergeFrom passes it to
    /// MessagePool.Recycle.
    /// </summary>
    public global::ETHotfix.Struct_Position_In_Scene NewPosition
    { 
      get { return newPosition_; }
      set { newPosition_ = value;} 
    }
    
    /// <summary>
    /// Fields are written in order 1, 2, 3, and each is skipped at its default: 0 for the id and
    /// the scene, null for the position.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (ChangedEntityUUID != 0L)
        {
            output.WriteRawTag(8);
            // A positive uuid costs one byte per 7 bits of value, so 1 takes 1 byte and 2^40 takes
            // 6.
            output.WriteInt64(ChangedEntityUUID);
        }
        if (NewSceneID != 0)
        {
            output.WriteRawTag(16);
            output.WriteInt32(NewSceneID);
        }
        if (newPosition_ != null)
        {
            // Tag 26 is field 3, length-delimited; WriteMessage writes the position's size prefix
            // followed by its bytes.
            output.WriteRawTag(26);
            output.WriteMessage(NewPosition);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (ChangedEntityUUID != 0L)
        {
            size += 1 + CodedOutputStream.ComputeInt64Size(ChangedEntityUUID);
        }
        if (NewSceneID != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(NewSceneID);
        }
        if (newPosition_ != null)
        {
            // ComputeMessageSize covers both the length prefix and the position's own size, so a
            // 12-byte position adds 1 + 1 + 12 = 14.
            size += 1 + CodedOutputStream.ComputeMessageSize(NewPosition);
        }
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        changedEntityUUID_ = 0L;
        newSceneID_ = 0;
        // The old position goes back to the pool and the reference is dropped; a caller still
        // holding that object from NewPosition must not use it after this call.
        if (newPosition_ != null)
        {
            MessagePool.Instance.Recycle(newPosition_);
        }
        newPosition_ = null;
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                {
                    ChangedEntityUUID = input.ReadInt64();
                    break;
                }
                case 16:
                {
                    NewSceneID = input.ReadInt32();
                    break;
                }
                case 26:
                {
                    // Right after the reset this is null for the first tag 26, so a position
                    // object is created with new here. A second tag 26 in the same stream reads
                    // into that same object instead of creating another.
                    if (newPosition_ == null) {
                        newPosition_ = new global::ETHotfix.Struct_Position_In_Scene();
                    }
                    // ReadMessage reads the length prefix and limits the stream to that many bytes
                    // while the position decodes itself, so its fields cannot spill into this
                    // message.
                    input.ReadMessage(newPosition_);
                    break;
                }
                default:
                {
                    // Unknown fields are skipped and dropped.
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// 22032 玩家使用技能时，通知自己位置发生变化                                                                           
  /// </summary>                                                                              
  public class Notify_Self_Position_Change_When_Entity_Use_Skill_22032 : IMessage
  {
    private static readonly MessageParser<Notify_Self_Position_Change_When_Entity_Use_Skill_22032> _parser = new MessageParser<Notify_Self_Position_Change_When_Entity_Use_Skill_22032>(() =>
    {
      // Pooled factory; MergeFrom below must reset every field.
      return (Notify_Self_Position_Change_When_Entity_Use_Skill_22032)MessagePool.Instance.Fetch(typeof(Notify_Self_Position_Change_When_Entity_Use_Skill_22032));
    });
    
    public static MessageParser<Notify_Self_Position_Change_When_Entity_Use_Skill_22032> Parser { get { return _parser; } }
    
    // 实体uuid
    private long changedEntityUUID_;
    public long ChangedEntityUUID
    { 
      get { return changedEntityUUID_; }
      set { changedEntityUUID_ = value;} 
    }
    
    // 玩家新的位置
    private global::ETHotfix.Struct_Position_In_Scene newPosition_;
    /// <summary>
    /// Owned by this message once assigned; MergeFrom recycles it.
    /// </summary>
    public global::ETHotfix.Struct_Position_In_Scene NewPosition
    { 
      get { return newPosition_; }
      set { newPosition_ = value;} 
    }
    
    /// <summary>
    /// Field 2 is not used: the position keeps field number 3 (tag 26), so a tag 16 in the input
    /// falls through to the default branch and is skipped.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (ChangedEntityUUID != 0L)
        {
            output.WriteRawTag(8);
            output.WriteInt64(ChangedEntityUUID);
        }
        if (newPosition_ != null)
        {
            output.WriteRawTag(26);
            output.WriteMessage(NewPosition);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (ChangedEntityUUID != 0L)
        {
            // Same size rule as WriteTo: one tag byte plus the varint, and nothing when the id is
            // 0.
            size += 1 + CodedOutputStream.ComputeInt64Size(ChangedEntityUUID);
        }
        if (newPosition_ != null)
        {
            size += 1 + CodedOutputStream.ComputeMessageSize(NewPosition);
        }
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Resets both fields; the previous position is recycled before the reference is cleared.
        changedEntityUUID_ = 0L;
        if (newPosition_ != null)
        {
            MessagePool.Instance.Recycle(newPosition_);
        }
        newPosition_ = null;
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                {
                    ChangedEntityUUID = input.ReadInt64();
                    break;
                }
                case 26:
                {
                    // A new object is created only when no position was read yet in this call.
                    if (newPosition_ == null) {
                        newPosition_ = new global::ETHotfix.Struct_Position_In_Scene();
                    }
                    input.ReadMessage(newPosition_);
                    break;
                }
                default:
                {
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// 22033  玩家复活，通知自己位置重置                                                                             
  /// </summary>                                                                              
  public class Notify_Self_Entity_Resurrection_22033 : IMessage
  {
    private static readonly MessageParser<Notify_Self_Entity_Resurrection_22033> _parser = new MessageParser<Notify_Self_Entity_Resurrection_22033>(() =>
    {
      // Pooled factory, as for the other messages.
      return (Notify_Self_Entity_Resurrection_22033)MessagePool.Instance.Fetch(typeof(Notify_Self_Entity_Resurrection_22033));
    });
    
    public static MessageParser<Notify_Self_Entity_Resurrection_22033> Parser { get { return _parser; } }
    
    // 实体uuid
    private long resurrectedEntityUUID_;
    /// <summary>
    /// Field 1 (tag 8); 0 is left out of the output.
    /// </summary>
    public long ResurrectedEntityUUID
    { 
      get { return resurrectedEntityUUID_; }
      set { resurrectedEntityUUID_ = value;} 
    }
    
    // 本地传送的地图id
    private int newSceneID_;
    /// <summary>
    /// Field 2 (tag 16); 0 is left out.
    /// </summary>
    public int NewSceneID
    { 
      get { return newSceneID_; }
      set { newSceneID_ = value;} 
    }
    
    // 玩家新的位置
    private global::ETHotfix.Struct_Position_In_Scene newPosition_;
    public global::ETHotfix.Struct_Position_In_Scene NewPosition
    { 
      get { return newPosition_; }
      set { newPosition_ = value;} 
    }
    
    /// <summary>
    /// Same layout as the 22030 message: id, scene and position under tags 8, 16 and 26, so the
    /// same bytes decode into either type.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (ResurrectedEntityUUID != 0L)
        {
            output.WriteRawTag(8);
            output.WriteInt64(ResurrectedEntityUUID);
        }
        if (NewSceneID != 0)
        {
            output.WriteRawTag(16);
            output.WriteInt32(NewSceneID);
        }
        if (newPosition_ != null)
        {
            output.WriteRawTag(26);
            output.WriteMessage(NewPosition);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (ResurrectedEntityUUID != 0L)
        {
            size += 1 + CodedOutputStream.ComputeInt64Size(ResurrectedEntityUUID);
        }
        if (NewSceneID != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(NewSceneID);
        }
        if (newPosition_ != null)
        {
            // Prefix plus position size, matching the WriteMessage call in WriteTo.
            size += 1 + CodedOutputStream.ComputeMessageSize(NewPosition);
        }
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // All three fields are reset before reading, and the position goes back to MessagePool
        // first.
        resurrectedEntityUUID_ = 0L;
        newSceneID_ = 0;
        if (newPosition_ != null)
        {
            MessagePool.Instance.Recycle(newPosition_);
        }
        newPosition_ = null;
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                {
                    ResurrectedEntityUUID = input.ReadInt64();
                    break;
                }
                case 16:
                {
                    NewSceneID = input.ReadInt32();
                    break;
                }
                case 26:
                {
                    // Created only on the first tag 26 of this call; later occurrences reuse it.
                    if (newPosition_ == null) {
                        newPosition_ = new global::ETHotfix.Struct_Position_In_Scene();
                    }
                    input.ReadMessage(newPosition_);
                    break;
                }
                default:
                {
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }

  /// <summary>                                                                               
  /// 22034  广播其他实体位置发生变化                                                                                
  /// </summary>                                                                              
  public class Scene_Brocast_Entity_Position_Change_22034 : IMessage
  {
    private static readonly MessageParser<Scene_Brocast_Entity_Position_Change_22034> _parser = new MessageParser<Scene_Brocast_Entity_Position_Change_22034>(() =>
    {
      // Pooled factory; instances are reset in MergeFrom.
      return (Scene_Brocast_Entity_Position_Change_22034)MessagePool.Instance.Fetch(typeof(Scene_Brocast_Entity_Position_Change_22034));
    });
    
    public static MessageParser<Scene_Brocast_Entity_Position_Change_22034> Parser { get { return _parser; } }
    
    // 实体uuid
    private long changedEntityUUID_;
    public long ChangedEntityUUID
    { 
      get { return changedEntityUUID_; }
      set { changedEntityUUID_ = value;} 
    }
    
    // 实体新的位置
    private global::ETHotfix.Struct_Position_In_Scene newPosition_;
    /// <summary>
    /// Field 2 here (tag 18), unlike the messages above, where the position is field 3.
    /// </summary>
    public global::ETHotfix.Struct_Position_In_Scene NewPosition
    { 
      get { return newPosition_; }
      set { newPosition_ = value;} 
    }
    
    // 实体状态改变类型
    private int stateOfChange_;
    /// <summary>
    /// Field 3 as a varint (tag 24); this class gives its values no meaning, and 0 is not sent.
    /// </summary>
    public int StateOfChange
    { 
      get { return stateOfChange_; }
      set { stateOfChange_ = value;} 
    }
    
    /// <summary>
    /// Writes the id (tag 8), the position (tag 18) and the state (tag 24) in that order, skipping
    /// each at its default; these tags must match the case labels in MergeFrom.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
        if (ChangedEntityUUID != 0L)
        {
            output.WriteRawTag(8);
            output.WriteInt64(ChangedEntityUUID);
        }
        if (newPosition_ != null)
        {
            output.WriteRawTag(18);
            output.WriteMessage(NewPosition);
        }
        if (StateOfChange != 0)
        {
            // Tag 24 is field 3 with wire type 0 (3 << 3 | 0).
            output.WriteRawTag(24);
            output.WriteInt32(StateOfChange);
        }
    }

    public int CalculateSize()
    {
        var size = 0;
        if (ChangedEntityUUID != 0L)
        {
            size += 1 + CodedOutputStream.ComputeInt64Size(ChangedEntityUUID);
        }
        if (newPosition_ != null)
        {
            size += 1 + CodedOutputStream.ComputeMessageSize(NewPosition);
        }
        if (StateOfChange != 0)
        {
            // A state of 1 adds 1 + 1 = 2 bytes; a negative state adds 11.
            size += 1 + CodedOutputStream.ComputeInt32Size(StateOfChange);
        }
        return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
        // Every field is reset, the position being recycled before it is nulled, so a pooled
        // instance starts empty.
        changedEntityUUID_ = 0L;
        if (newPosition_ != null)
        {
            MessagePool.Instance.Recycle(newPosition_);
        }
        newPosition_ = null;
        stateOfChange_ = 0;
        uint tag;
        while((tag = input.ReadTag()) != 0)
        {
            switch(tag)
            {
                case 8:
                {
                    ChangedEntityUUID = input.ReadInt64();
                    break;
                }
                case 18:
                {
                    // Allocated with new on the first tag 18; a repeated tag 18 reads into the
                    // same object.
                    if (newPosition_ == null) {
                        newPosition_ = new global::ETHotfix.Struct_Position_In_Scene();
                    }
                    input.ReadMessage(newPosition_);
                    break;
                }
                case 24:
                {
                    // The last tag 24 in the stream wins.
                    StateOfChange = input.ReadInt32();
                    break;
                }
                default:
                {
                    input.SkipLastField();
                    break;
                }
            }
        }
    }
  }
}
