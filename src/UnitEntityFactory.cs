/*
 * Builds the client's scene units (the local player's role, other players, monsters, bosses, NPCs,
 * dropped equipment, pets and summons) from a server id plus a role type or config id. Each
 * builder creates the entity under that id, loads and attaches its model prefab, adds the
 * behaviour components that kind of unit uses, and registers it with UnitEntityComponent.Instance.
 * Most builders then replay property data that GlobalDataManager cached for the id before the unit
 * existed. Monster, boss and remote-role builders finish with CreateSelectBox, which adds a shared
 * selection collider and retags the model.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
public class UnitEntityFactory
{
    #region Pets
    /// <summary>
    /// Pet config ids whose name label gets PetSecondNameColor in CreatePet. This list is checked
    /// before PetThirdList, so an id in both lists would take this colour.
    /// </summary>
    private static List<long> PetSecondList = new List<long>()
    {
        8, 10, 12, 14, 16, 18
    };
    /// <summary>
    /// Pet config ids that get PetThirdNameColor in CreatePet, but only when the id is not also in
    /// PetSecondList.
    /// </summary>
    private static List<long> PetThirdList = new List<long>()
    {
        11, 9, 13, 15, 17, 19
    };
    #endregion
    /// <summary>
    /// Create a local game character
    /// </summary>
    public static RoleEntity CreateLocalRole(long uid, RoleType roleType)
    {
        // The entity is marked as the local role before any component is added, so components that
        // compare their parent with LocalRole in Awake already see it.
        // UnitEntityHitTextComponent.Awake is one of these.
        RoleEntity locRole = ObjectFactory.CreateWithId<RoleEntity, RoleType>(uid, roleType);
        UnitEntityComponent.Instance.SetLocalRole(locRole);
        // Load character resources
        string resName = CommonDateExtend.GetResName(roleType);
        // The prefab name comes from the role type, and the same name, passed through
        // ToABExtension, gives the asset bundle to load it from.
        GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(resName), resName);
        go.transform.localScale = Vector3.one;
        locRole.RoleName = GlobalDataManager.GetLocalRoleArhiveInfo().Name;
        // This tag separates the local player's model from the "Role" tag that CreateRemoteRole
        // gives other players.
        go.tag = "LocaRole";
        locRole.SetGameObject(go);
        

        // Camera follow, dungeon, guide, on-hook, selection circle and siege components are added
        // only here; CreateRemoteRole attaches a smaller set.
        locRole.AddComponent<CameraFollowComponent>();
        locRole.AddComponent<RoleAnimatorComponent>();
        locRole.AddComponent<RoleMoveComponent>();
        locRole.AddComponent<RoleSkillComponent>();
        locRole.AddComponent<RoleHackerComponent>();//外挂检测组件
        locRole.AddComponent<RoleDungeonComponent>();
        locRole.AddComponent<NewPeopleLead>();

        // Family, title and badge index for the name plate are read from the local role archive on
        // each call.
        string familiyName = GlobalDataManager.GetLocalRoleArhiveInfo().FamiliyName;
        string titleName = GlobalDataManager.GetLocalRoleArhiveInfo().TitleName;
        int titleIndex = GlobalDataManager.GetLocalRoleArhiveInfo().HuizhangIndex;
        // The name plate is created with the role name, and SetText then adds family, title and
        // badge. Its colour argument is left at default, because SetTextColor sets the normal
        // role-name colour right after.
        UnitEnityTopCanvasComponent unitEnityTop = locRole.AddComponent<UnitEnityTopCanvasComponent, string>(locRole.RoleName);
        unitEnityTop.SetText(locRole.RoleName, familiyName, titleName, titleIndex, default(Color));
        unitEnityTop.SetTextColor(GlobalDataManager.RoleNameNormalColor);

        locRole.AddComponent<UnitEntityTopStallUpComponent>();
        locRole.AddComponent<UnitEnityTopCanvasChatComponent>();
        UnitEntityHitTextComponent unitEntityHitTextComponent = locRole.AddComponent<UnitEntityHitTextComponent>();
        unitEntityHitTextComponent.SetColor(Color.red);
        locRole.AddComponent<RoleEffectComponent>();
        locRole.AddComponent<RoleBodyComponent>();
        locRole.AddComponent<RoleOnHookComponent>();

        locRole.AddComponent<SelectCircleComponent>();
        locRole.AddComponent<RoleWarAllianceComponent>();
        locRole.AddComponent<SiegeCityComponent>();

        // The prefab must carry a ZouLuSoundEvent component on its root. Here it is flagged as
        // local, and CreateRemoteRole flags it false.
        locRole.GameObject.GetComponent<ZouLuSoundEvent>().isLocalRole = true;
        ///主角设置为全局阴影跟踪目标
        MobileFastShadowComponent.Instance.GlobalShadow.FollowTarget = go; //添加阴影主角跟随目标

        #region 上传角色信息
        // Role reporting runs only for the one SDK value checked here; with any other SDK setting
        // the report is skipped.
        if (ETModel.Init.instance.e_SDK == E_SDK.Sdk_Dalm)
        {
            Log.Info("-------------------------------UploadRoleInfo ");

            // The archive is read by GlobalDataManager.LocalRoleUID, not by the uid argument.
            RoleArchiveInfo roleArhive = GlobalDataManager.GetRoleArchiveInfo(GlobalDataManager.LocalRoleUID);
            // The list is positional: fifteen entries in a fixed order (uid, name, level, zone, a
            // fixed class label, balance, six placeholder zeros, class level, archive type,
            // timestamp). UpRole receives the list as built.
            List<string> strings = new List<string>();
            strings.Add(roleArhive.RoleUID.ToString());
            strings.Add(roleArhive.Name);
            strings.Add(roleArhive.Level.ToString());
            strings.Add(GlobalDataManager.EnterZoneID.ToString());
            strings.Add("Battle of the Magic Box");//character class
            strings.Add(locRole.Property.ENTITY_PROP_SYCEE.ToString());//balance
            strings.Add("0");//party
            strings.Add("0");//Guild
            strings.Add("0");//Alliance
            strings.Add("0");//Faction name
            strings.Add("0");//Faction contribution
            strings.Add("0");//past family
            strings.Add(locRole.classLevel.ToString());//class level
            strings.Add(roleArhive.Type.ToString());//VIP
            strings.Add("0");//Timestamp

            // An array copy of the same entries, used only by the two log calls that bracket the
            // report.
            string[] strs = new string[strings.Count];
            for (int i = 0; i < strings.Count; i++)
            {
                strs[i] = strings[i];
            }
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("Report character to SDK.", GlobalDataManager.EnterZoneID.ToString());//Log
            Game.Scene.GetComponent<SDKManager>().ToAndroidLogList("SDK character info report request.",strs);//Log
            Game.Scene.GetComponent<SDKManager>().UpRole(strings);//Character information is reported to SDK
            Game.Scene.GetComponent<SDKManager>().ToAndroidLogList("SDK character info report completed", strs);//Log
        }
        #endregion
        // Registration happens after all components are attached and before the cached server data
        // below is replayed onto the role.
        UnitEntityComponent.Instance.Add(locRole);
        // Property data is not synchronized when the card is being refreshed
        if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(uid, out var proList))
        {
            // Property messages that arrived before this role existed were kept under its uid and
            // are applied here. The cache entry is left in place.
            locRole.SetProperty(proList);
        }
        // Skills the server told of before the role was made wait in the same way.
        if (GlobalDataManager.CacheOwnSkills.TryGetValue(uid, out var ownSkills))
        {
            // AddRange appends, so any skills already in OwnSkills stay alongside the cached ones.
            locRole.OwnSkills.AddRange(ownSkills);
        }

        // Check if there are cached red name information (priority is greater than red name overdue information)
        if (GlobalDataManager.CacheRedRoleDict.TryGetValue(locRole.Id, out var brocast))
        {
            // The cached red-name entry is consumed: its remaining time is copied and the entry
            // removed, so it is applied once.
            locRole.redNameTime = brocast.TimeLeft;
            GlobalDataManager.CacheRedRoleDict.Remove(locRole.Id);
        }

        // The knapsack coin value is seeded from the gold property, which reflects cached server
        // data only because SetProperty ran above.
        GlobalDataManager.KnapsackCoin = locRole.Property.ENTITY_PROP_GOLD;

        // The career model uses GlobalDataManager.currRoleClassLevel, not the locRole.classLevel
        // sent in the report above.
        locRole.LoadCareerModel(GlobalDataManager.currRoleClassLevel);

        //死亡崩盾期间，被攻击则产生银盾buff。  在此刷新数据
        if (GlobalDataManager.newBuffer.ContainsKey(33))
        {
            // When buffer key 33 exists, a shield effect is loaded, parented to the model at zero
            // offset and unit scale, and stored back under that key, replacing the object held
            // there.
            GameObject Shield = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("buff_shouhuzhiguang"), "buff_shouhuzhiguang");
            Shield.transform.SetParent(go.transform, false);
            Shield.transform.localPosition = Vector3.zero;
            Shield.transform.localScale = Vector3.one;
            GlobalDataManager.newBuffer[33] = Shield;
        }

        go.SetLayer("MibleFastShadowCaster"); //切换当前主角到开启投射阴影层级
        return locRole;
    }


    /// <summary>
    /// Create other players to get in touch with
    /// </summary>
    public static RoleEntity CreateRemoteRole(long uid, RoleType roleType, string roleName, Vector3 pos)
    {
        // For a uid already in the registry, the existing unit is returned as a RoleEntity, and
        // name, position and components are left untouched.
        if (UnitEntityComponent.Instance.units.ContainsKey(uid))
        {
            return (RoleEntity)UnitEntityComponent.Instance.units[uid];
        }
        RoleEntity remoteRole = ObjectFactory.CreateWithId<RoleEntity, RoleType>(uid, roleType);
        remoteRole.RoleName = roleName;

        //角色模型
        // Load character resources
        string resName = CommonDateExtend.GetResName(roleType);
        GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(resName), resName);
        go.transform.localScale = Vector3.one;
        remoteRole.SetGameObject(go);
        remoteRole.AddComponent<RoleAnimatorComponent>();
        remoteRole.AddComponent<RoleMoveComponent>();
        remoteRole.AddComponent<RoleSkillComponent>();
        UnitEntityHitTextComponent unitEntityHitTextComponent = remoteRole.AddComponent<UnitEntityHitTextComponent>();
        unitEntityHitTextComponent.SetColor(Color.red);
        remoteRole.AddComponent<RoleEffectComponent>();
        remoteRole.AddComponent<RoleBodyComponent>();
        // Unlike the local role, the name plate gets only the name passed at creation; SetText
        // with family and title is not called.
        UnitEnityTopCanvasComponent unitEnityTop = remoteRole.AddComponent<UnitEnityTopCanvasComponent, string>(remoteRole.RoleName);
        unitEnityTop.SetTextColor(GlobalDataManager.RoleNameNormalColor);

        remoteRole.AddComponent<UnitEntityTopStallUpComponent>();
        remoteRole.AddComponent<UnitEnityTopCanvasChatComponent>();

        remoteRole.AddComponent<RoleWarAllianceComponent>();
        // As for the local role, the prefab must carry ZouLuSoundEvent; here it is flagged as not
        // local.
        remoteRole.GameObject.GetComponent<ZouLuSoundEvent>().isLocalRole = false;
        UnitEntityComponent.Instance.Add(remoteRole);
        // The server position is placed on the ground: only x and z are used, and GetGroundPoint
        // supplies the height.
        pos = Utility.Coordinate.GetGroundPoint(pos.x, pos.z);
        go.transform.position = pos;
        // When the siege state has statusid 3 and its curid equals this uid, the model is turned
        // to 90 degrees about the y axis.
        if(GlobalDataManager.SiegeCityStates.statusid == 3 && GlobalDataManager.SiegeCityStates.curid == uid)
        {
            go.transform.localRotation = Quaternion.Euler(0, 90, 0);
        } 
        // CreateSelectBox below is given the same tag, so the model ends tagged "Role" whether or
        // not the box is added.
        go.tag = "Role";
        // Check if there are cached red name information (priority is greater than red name overdue information)
        if (GlobalDataManager.CacheRedRoleDict.TryGetValue(remoteRole.Id, out var brocast))
        {
            remoteRole.redNameTime = brocast.TimeLeft;
            GlobalDataManager.CacheRedRoleDict.Remove(remoteRole.Id);
        }
        CreateSelectBox(go, "Role");
        // The model is activated explicitly once positioned and tagged.
        go.SetActive(true);
        go.SetLayer("Monster"); //假NPC跟随主角投射阴影层级
        return remoteRole;
    }

    // Create monster
    public static MonsterEntity CreateMonster(long unitId, long configId)
    {
        // A missing config or an empty resource name logs an error and returns null before any
        // entity is created, so callers must handle a null result.
        var itemM = ConfigComponent.Instance.GetItem<Config_Monster>(configId);
        if (itemM == null)
        {
            Log.Error($"Monster configuration table index does not exist:{unitId}  configId:{configId}");
            return null;
        }
        if (string.IsNullOrEmpty(itemM.ResName))
        {
            Log.Error($"Monster configId:{configId} resource is null");
            return null;
        }
        // The entity is keyed by the server's unitId, and configId is kept on it.
        MonsterEntity monEntity = ObjectFactory.CreateWithId<MonsterEntity>(unitId);
        monEntity.ConfigId = configId;
        GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(itemM.ResName), itemM.ResName);
        monEntity.SetGameObject(go);
        // A null config name becomes an empty label.
        monEntity.AddComponent<UnitEnityTopCanvasComponent, string>(itemM.Name ?? "").SetTextColor(GlobalDataManager.MonsterNameColor);
        monEntity.AddComponent<MonsterAnimatorComponent>();
        monEntity.AddComponent<UnitEntityHitTextComponent>().SetColor(Color.yellow);
        monEntity.AddComponent<MonsterContMoveComponent>();
        UnitEntityComponent.Instance.Add(monEntity);
        // Cached properties are applied after registration, the same as for roles.
        if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(unitId, out var proList))
        {
            monEntity.SetProperty(proList);
        }
        CreateSelectBox(go, "Monster");
        // Setting the layer here changes only the root object's layer, after CreateSelectBox has
        // run; child objects keep their layers.
        go.layer = 0; //怪物层级调整为默认层
        return monEntity;
    }

    /// <summary>
    /// Follows the same steps as CreateMonster, but the prefab loads asynchronously, and any
    /// exception from loading or setup is logged and turned into a null result.
    /// </summary>
    public static async System.Threading.Tasks.Task<MonsterEntity> CreateMonsterAsync(long unitId, long configId)
    {
        var itemM = ConfigComponent.Instance.GetItem<Config_Monster>(configId);
        if (itemM == null)
        {
            Log.Error($"Monster configuration table index does not exist: unitId={unitId}, configId={configId}");
            return null;
        }
        if (string.IsNullOrEmpty(itemM.ResName))
        {
            Log.Error($"Monster resource is null: configId={configId}");
            return null;
        }
        MonsterEntity monEntity = ObjectFactory.CreateWithId<MonsterEntity>(unitId);
        monEntity.ConfigId = configId;
        try
        {
            // ConfigureAwait(false) lets the rest of the method continue on whatever context
            // completes the load, which may differ from the calling one.
            var go = await ResourcesComponent.Instance.LoadGameObjectAsync(AssetBundleHelper.ToABExtension(itemM.ResName), itemM.ResName).ConfigureAwait(false);
            monEntity.SetGameObject(go);
            monEntity.AddComponent<UnitEnityTopCanvasComponent, string>(itemM.Name ?? "").SetTextColor(GlobalDataManager.MonsterNameColor);
            monEntity.AddComponent<MonsterAnimatorComponent>();
            monEntity.AddComponent<UnitEntityHitTextComponent>().SetColor(Color.yellow);
            monEntity.AddComponent<MonsterContMoveComponent>();
            UnitEntityComponent.Instance.Add(monEntity);
            if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(unitId, out var proList))
            {
                monEntity.SetProperty(proList);
            }
            CreateSelectBox(go, "Monster");
            go.layer = 0; //怪物层级调整为默认层
        }
        catch (System.Exception ex)
        {
            Log.Error($"An error occurred while creating the monster.: {ex.Message}");
            return null;
        }
        return monEntity;
    }


    /// <summary>
    /// Uses the monster config table and monster components to build a BossEntity. An empty
    /// resource name returns null without logging, and the model keeps its loaded layer.
    /// </summary>
    public static BossEntity CreateBoss(long unitId, long configId)
    {
        var itemM = ConfigComponent.Instance.GetItem<Config_Monster>(configId);
        if (itemM == null)
        {
            Log.Error($"Monster configuration table index does not exist.:{unitId}  configId:{configId}");
            return null;
        }
        if (string.IsNullOrEmpty(itemM.ResName))
        {
            return null;
        }
        BossEntity monEntity = ObjectFactory.CreateWithId<BossEntity>(unitId);
        monEntity.ConfigId = configId;
        GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(itemM.ResName), itemM.ResName);
        monEntity.SetGameObject(go);
        monEntity.AddComponent<UnitEnityTopCanvasComponent, string>(itemM.Name ).SetTextColor(GlobalDataManager.MonsterNameColor);
        monEntity.AddComponent<MonsterAnimatorComponent>();
        monEntity.AddComponent<UnitEntityHitTextComponent>().SetColor(Color.yellow);
        monEntity.AddComponent<MonsterContMoveComponent>();
        UnitEntityComponent.Instance.Add(monEntity);
        if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(unitId, out var proList))
        {
            monEntity.SetProperty(proList);
        }
        CreateSelectBox(go, "Monster");
        return monEntity;
    }

    /// <summary>
    /// Create NPC
    /// </summary>
    public static NPCEntity CreateNPC(long unitId, long configId)
    {
        // The entity is created before the checks; a missing config, an empty resource name or a
        // failed load then returns null.
        NPCEntity npcEntity = ObjectFactory.CreateWithId<NPCEntity>(unitId);
        var itemM = ConfigComponent.Instance.GetItem<Config_NPC>(configId);
        if (itemM==null)
        {
            return null;
        }

        if (string.IsNullOrEmpty(itemM.ResName))
        {
            return null;
        }

        GameObject NPCmesh = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(itemM.ResName), itemM.ResName);
        if (NPCmesh == null)
        {
            return null;
        }
        npcEntity.SetGameObject(NPCmesh);


        npcEntity.AddComponent<UnitEnityTopCanvasComponent, string>(itemM.NPCName).SetTextColor(GlobalDataManager.NPCNameColor);
        npcEntity.AddComponent<NPCEntityComponent>();
        npcEntity.AddComponent<UnitAnimatorRandomComponent>();
        // The root Collider is made a trigger, so it reports overlaps instead of blocking other
        // colliders. The prefab must have a Collider on its root.
        npcEntity.GameObject.GetComponent<Collider>().isTrigger = true;
        UnitEntityComponent.Instance.Add(npcEntity);

        if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(unitId, out var proList))
        {
            npcEntity.SetProperty(proList);
        }

        // ConfigId is assigned last, after registration and after cached properties are applied.
        npcEntity.ConfigId = configId;

        return npcEntity;
    }

    /// <summary>
    /// Create backpack items
    /// </summary>
    public static void CreateKnapsackItem(long itemUid, int configId, Struct_Position_In_Scene pos, int rY, Struct_Item_Status item_status)
    {
        // Every step runs inside a try whose catch swallows any exception, so a failure at any
        // point ends the call without a log entry.
        try
        {
            var itemM = ConfigComponent.Instance.GetItem<Config_Equipment>(configId);
            if (itemM == null)
            {
                Log.Error("Item configuration table does not exist:" + configId);
                return;
            }
            if (string.IsNullOrEmpty(itemM.ResName))
            {
                return;
            }
            Vector3 itemPos = pos.ToVector3();
            if (itemM == null || item_status == null)
            {
                return;
            }

            // The dropped model depends on the item's level, taken from item_status.ItemLevel.
            GameObject itemMesh = ResComponentHelper.LoadMyEquipObject(itemM, item_status.ItemLevel);
            if (itemMesh == null)
                return;
            // Only x and z of the scene position are kept; the height comes from the ground.
            itemPos = Utility.Coordinate.GetGroundPoint(itemPos.x, itemPos.z);

            itemMesh.SubWorld(false);
            float offset = 0;
            // Each slot gets its own pose. Weapons lie rotated 90 degrees about z. Armour, hand
            // guards, leggings and helmets stand upright and are lowered by a slot amount that
            // also goes to SetGameObject as the offset. For example, a helmet on ground at y 10
            // ends at y 5.85 with offset -4.15, and other slots stay upright at ground height.
            switch (itemM.Slot)
            {
                case (int)EquipmentPart.Weapon:
                    itemMesh.transform.eulerAngles = Vector3.forward * 90;
                    break;
                case (int)EquipmentPart.Armor:
                    itemMesh.transform.eulerAngles=Vector3.zero;
                    itemPos.y += -2.5f;
                    offset = -2.5f;
                    break;           
                case (int)EquipmentPart.HandGuard:
                    itemMesh.transform.eulerAngles = Vector3.zero;
                    itemPos.y += -1.8f;
                    offset = -1.8f;
                    break;
                case (int)EquipmentPart.Leggings:
                    itemMesh.transform.eulerAngles = Vector3.zero;
                    itemPos.y += -1.3f;
                    offset = -1.3f;
                    break;
                case (int)EquipmentPart.Helmet:
                    itemMesh.transform.eulerAngles = Vector3.zero;
                    itemPos.y += -4.15f;
                    offset = -4.15f;
                    break;
                default:
                    itemMesh.transform.eulerAngles = Vector3.zero;
                    break;
            }
            itemMesh.transform.position = itemPos;

            KnapsackItemEntity itemEntity = ObjectFactory.CreateWithId<KnapsackItemEntity>(itemUid);
            // The A* node comes from the original scene position, not from the grounded one.
            itemEntity.AstarNode = pos.ToAstarNode();
            itemEntity.Config = itemM;
            itemEntity.SetGameObject(itemMesh, item_status, offset);
            UnitEntityComponent.Instance.Add(itemEntity);
        }
        catch
        {

        }
    }

    // Create Pets
    public static PetEntity CreatePet(long unitId, long configId)
    {
        Config_Pet petConfig = ConfigComponent.Instance.GetItem<Config_Pet>(configId);
        if (petConfig == null)
        {
            Log.Error($"Pet configuration table index does not exist.:{unitId}  configId:{configId}");
            return null;
        }
        if (string.IsNullOrEmpty(petConfig.ResName))
        {
            Log.Error($"Pet configId:{configId} resource is null");
            return null;
        }
        PetEntity petEntity = ObjectFactory.CreateWithId<PetEntity>(unitId);
        // The config id is stored as ConfigIndex here, while monsters, bosses and NPCs use
        // ConfigId.
        petEntity.ConfigIndex = configId;
        GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(petConfig.ResName), petConfig.ResName);
        petEntity.SetGameObject(go);

        // The prefab's Scene_Scale child supplies the scale: its localScale is copied onto the
        // pet's root. Without that child, the root keeps the prefab scale and an error is logged.
        Transform trans = petEntity.Transfrom.Find("Scene_Scale");

        if (trans != null)
        {
            petEntity.Transfrom.localScale = trans.localScale;
        }
        else {
            Debug.LogError("Pet did not find Scene_Scale tag");
        }

        UnitEnityTopCanvasComponent unitEnityTop = petEntity.AddComponent<UnitEnityTopCanvasComponent, string>(petConfig.PetName);
        // The name colour is chosen by PetSecondList first, then PetThirdList, then the config's
        // own Id of 33 or 34, and otherwise PetNameColor. For example, configId 11 is not in the
        // second list but is in the third, so it gets PetThirdNameColor.
        if (PetSecondList.Contains(configId))
        {
            unitEnityTop.SetTextColor(GlobalDataManager.PetSecondNameColor);
        }
        else if (PetThirdList.Contains(configId))
        {
            unitEnityTop.SetTextColor(GlobalDataManager.PetThirdNameColor);
        }
        else if (petConfig.Id == 33 || petConfig.Id == 34)
        {
            unitEnityTop.SetTextColor(GlobalDataManager.RoleNameNormalColor);
        }
        else
        {
            unitEnityTop.SetTextColor(GlobalDataManager.PetNameColor);
        }
        petEntity.AddComponent<PetAnimatorComponent>();
        // The move speed comes from the pet config.
        petEntity.AddComponent<PetMoveComponent>().SetMoveSpeed(petConfig.MoveSpeed);
        petEntity.AddComponent<UnitEntityHitTextComponent>().SetColor(Color.red);
        UnitEntityComponent.Instance.Add(petEntity);
        if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(unitId, out var proList))
        {
            petEntity.SetProperty(proList);
        }
        return petEntity;
    }

    // Create Summoned Beast
    public static SummonEntity CreateSummon(long unitId, long configId)
    {
        var itemM = ConfigComponent.Instance.GetItem<Config_Monster>(configId);
        if (itemM == null)
        {
            Log.Error($"Summoned beast configuration table index does not exist:{unitId}  configId:{configId}");
            return null;
        }
        if (string.IsNullOrEmpty(itemM.ResName))
        {
            Log.Error($"Summoned beast configId:{configId} resource is null");
            return null;
        }
        SummonEntity monEntity = ObjectFactory.CreateWithId<SummonEntity>(unitId);
        monEntity.ConfigIndex = configId;
        GameObject go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(itemM.ResName), itemM.ResName);
        monEntity.SetGameObject(go);

        // The name plate uses the monster config's name with SummonNameColor.
        monEntity.AddComponent<UnitEnityTopCanvasComponent, string>(itemM.Name).SetTextColor(GlobalDataManager.SummonNameColor);
        monEntity.AddComponent<SummonAnimatorComponent>();
        // The move speed comes from the monster config row.
        monEntity.AddComponent<SummonMoveComponent>().SetMoveSpeed(itemM.MoveSpeed);
        monEntity.AddComponent<UnitEntityHitTextComponent>().SetColor(Color.red);
        UnitEntityComponent.Instance.Add(monEntity);
        if (GlobalDataManager.CacheUnitEnityProperty.TryGetValue(unitId, out var proList))
        {
            monEntity.SetProperty(proList);
        }
        // The newest summon is stored in GlobalDataManager.mysunmmon, replacing any earlier one.
        GlobalDataManager.mysunmmon = monEntity;
        return monEntity;
    }

    /// <summary>
    /// Add Selection Box Method
    /// </summary>
    private static void CreateSelectBox(GameObject go, string tag)
    {
        // Transform.Find with a plain name checks direct children, so the box is added only when
        // the model lacks one, and the tag changes only in that case.
        if (!go.transform.Find("selectColliderBox"))
        {
            GameObject go2 = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("selectColliderBox"), "selectColliderBox");
            go2.transform.SetParent(go.transform, false);
            go.tag = tag;
        }
    }
}
}
