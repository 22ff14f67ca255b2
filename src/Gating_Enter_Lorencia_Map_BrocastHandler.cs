/*
 * Turns scene broadcasts from the server into client-side changes to the unit entities tracked by
 * UnitEntityComponent. Movement messages push new positions into move components and keep each
 * entity's current height, because the message gives only a scene position. Enter and leave
 * messages create or dispose monsters, bosses, remote roles, dropped items, NPCs, pets and
 * summons. The scene-entry response records the player's map, class level, spawn position and
 * world chat room in GlobalDataManager, then loads the map scene. The handlers share
 * GlobalDataManager state such as MySummon, the team lists, mount objects and boss lamp queues,
 * and ClearStatus is a public reset that the reconnect handler also calls.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_player_Movement_22011Handler : AMHandler<Scene_Brocast_player_Movement_22011>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_player_Movement_22011 message)
        {
            // The local role's own status comes back in this broadcast too, and returning here
            // means only remote roles are moved through RemoteRoleMoveTo.
            if (message.PlayerNewStatus.EntityUUID == GlobalDataManager.LocalRoleUID)
                return;//移动了自己
            // A UUID that UnitEntityComponent doesn't track, because the role is not yet created
            // or has already left view, is ignored and the move does nothing.
            RoleEntity entity = UnitEntityComponent.Instance.Get<RoleEntity>(message.PlayerNewStatus.EntityUUID);
            if (entity != null)
            {
                // Class level travels with every move, so a promotion seen mid-movement swaps the
                // model before the role moves; equal levels skip the reload.
                if (entity.classLevel != message.PlayerNewStatus.ClassLevel)
                {
                    entity.LoadCareerModel(message.PlayerNewStatus.ClassLevel);
                }
                var moveCom = entity.GetComponent<RoleMoveComponent>();
                // The server position is converted with the entity's current y passed as height,
                // so x and z come from the message while the role keeps its height.
                moveCom.RemoteRoleMoveTo(Struct_Position_In_SceneExtend.ToVector3(message.PlayerNewStatus.PosInScene, entity.Transfrom.position.y));
            }
        }
    }

    [MessageHandler]
    public class Scene_Brocast_Summon_Beast_Movement_22035Handler : AMHandler<Scene_Brocast_Summon_Beast_Movement_22035>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Summon_Beast_Movement_22035 message)
        {
            SummonEntity entity = UnitEntityComponent.Instance.Get<SummonEntity>(message.SummonBeastNewStatus.EntityUUID);
            // The summon is moved only when it exists locally; the owner check below still runs
            // when it doesn't.
            if (entity != null)
            {
                var moveCom = entity.GetComponent<SummonMoveComponent>();
                moveCom.Move(Struct_Position_In_SceneExtend.ToVector3(message.SummonBeastNewStatus.PosInScene, entity.Transfrom.position.y));
            }

            // For the local role's own summon, the first status seen is cached in MySummon and
            // later statuses don't replace it, while SUMMON_DATA_REFRESH fires on every move.
            if (message.SummonBeastNewStatus.BelongEntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
            {
                if (GlobalDataManager.MySummon == null) {
                    GlobalDataManager.MySummon = message.SummonBeastNewStatus;
                }
                Game.EventManager.BroadcastEvent("SUMMON_DATA_REFRESH");
            }
        }
    }

    [MessageHandler]
    public class Scene_EnterEnroll_Response_22001Handler : AMHandler<Scene_EnterEnroll_Response_22001>
    {
        protected override void Run(ETModel.Session session, Scene_EnterEnroll_Response_22001 message)
        {
            Log.DebugBrown("Scene_EnterEnroll_Response_22001===>" + ETModel.JsonHelper.ToJson(message));
            // Any non-zero Error shows a hint and returns before any state changes, so the role
            // selection canvas stays open.
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Failed to enter scene");
                return;
            }

            // SceneID is cast to MapNames, and that enum name is both the scene name given to
            // LoadScene and the value stored in MapNameFirstEnter.
            MapNames roomMap = (MapNames)message.SelfStatus.SceneID;
            long LeftDiankaTime = 0;
            GlobalDataManager.DiankaTime = new TimeSpan((int)(LeftDiankaTime / 86400),
                (int)(LeftDiankaTime % 86400 / 3600),
                (int)((LeftDiankaTime % 3600 / 60)), (int)LeftDiankaTime % 60);
            GlobalDataManager.currRoleClassLevel = message.SelfStatus.ClassLevel;
            // The spawn position is stored on SceneComponent before the load starts; the reconnect
            // handler writes this same field without reloading the scene.
            SceneComponent.Instance.MessagePosition = Struct_Position_In_SceneExtend.ToMessagePosition(message.SelfStatus.PosInScene);

            SceneComponent.Instance.LoadScene(roomMap.ToString());
            GlobalDataManager.MapNameFirstEnter = roomMap.ToString(); //第一次进入 登录完毕需要计算

            // The role selection UI is destroyed only after a successful entry.
            UGUIComponent.Instance.DestroyUI("ChooseRoleCanvas"); //选择角色页面

            //进入世界聊天房间
            GlobalDataManager.WorldChatRoomID = message.WorldChatRoomID;
            LogComponent.Instance.Log("Character entered scene", UserBehaviorHelper.UserInfoToLogParamsSimple());
        }

        /// <summary>
        /// Resets siege city state, minimap icons and all team data; TEAM_MESSAGE_CHANGE is
        /// broadcast after the team lists are emptied, and TeamChatRoomID is zeroed last.
        /// </summary>
        public static void ClearStatus()
        {
            GlobalDataManager.SiegeCityStates.statusid = 0;
            GlobalDataManager.SiegeCityStates.curid = 0;
            GlobalDataManager.SiegeCityStates.AllianceId = 0;
            GlobalDataManager.SiegeCityStates.AllianceName = "";
            GlobalDataManager.SiegeCityStates.Time = 0;
            GlobalDataManager.SiegeCityStates.MsgId = 0;
            GlobalDataManager.MiniMapIconStatusDict.Clear();
            GlobalDataManager.myStatusInTeam = null;
            GlobalDataManager.otherStatusInTeam.Clear();
            GlobalDataManager.currHaveTeamRole.Clear();
            Game.EventManager.BroadcastEvent("TEAM_MESSAGE_CHANGE");
            GlobalDataManager.TeamChatRoomID = 0;
        }
    }

    [MessageHandler]
    public class Scene_Entity_Use_Skill_Undirected_Brocast_22016Handler : AMHandler<Scene_Entity_Use_Skill_Undirected_Brocast_22016>
    {
        protected override void Run(ETModel.Session session, Scene_Entity_Use_Skill_Undirected_Brocast_22016 message)
        {
            UnitEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID);
            if (entity == null)
            {
                return;
            }
            Config_Skill skill;
            // A role plays the skill with no target (0), and every locked UUID that is still
            // present takes a Hit from it; missing UUIDs are skipped.
            if (entity is RoleEntity)
            {
                entity.GetComponent<RoleSkillComponent>().PlaySkill(message.SkillID, 0);
                for (int i = 0; i < message.LockedEntityUUID.Count; i++)
                {
                    UnitEntity tmpe = UnitEntityComponent.Instance.Get(message.LockedEntityUUID[i]);
                    if (tmpe
                        != null)
                    {
                        tmpe.Hit(entity, true, message.SkillID);
                    }
                }
            }
            else if (entity is MonsterEntity)
            {
                // Monsters, pets and summons get only the first locked UUID as target, or 0 when
                // the list is empty; for example, locked [5, 9] plays against 5. No Hit is applied
                // here for these types.
                entity.GetComponent<MonsterAnimatorComponent>().PlaySkill(message.SkillID,
                   message.LockedEntityUUID.count > 0 ? message.LockedEntityUUID[0] : 0);
            }
            else if (entity is PetEntity)
            {
                entity.GetComponent<PetAnimatorComponent>().PlaySkill(message.SkillID,
                   message.LockedEntityUUID.count > 0 ? message.LockedEntityUUID[0] : 0);
            }
            else if (entity is SummonEntity)
            {
                entity.GetComponent<SummonAnimatorComponent>().PlaySkill(message.SkillID,
                   message.LockedEntityUUID.count > 0 ? message.LockedEntityUUID[0] : 0);
            }
            // Hit effects spawn for any caster type once the skill config exists: one HitEffect
            // instance per AllEffectPos entry, placed at the grid point from AstarComponent.
            // Without a config, the animation still plays but no effects appear.
            skill = ConfigComponent.Instance.GetItem<Config_Skill>(message.SkillID);
            if (!object.Equals(skill, null))
            {
                foreach (var item in message.AllEffectPos)
                {
                    GameObject fireBallHit = ResourcesComponent.Instance.LoadGameObject(skill.HitEffect.ToABExtension(), skill.HitEffect);
                    fireBallHit.transform.position = AstarComponent.Instance.GetVectory3(item.PositionX, item.PositionY);
                    fireBallHit.transform.localScale = Vector3.one;
                    fireBallHit.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
    }

    [MessageHandler]
    public class Scene_Notify_Self_Other_Entity_Enter_22023Handler : AMHandler<Scene_Notify_Self_Other_Entity_Enter_22023>
    {
        /// <summary>
        /// Holds the monster created in the current loop step; each Monsterstatus entry overwrites
        /// it.
        /// </summary>
        private MonsterEntity monsterEntity;
        /// <summary>
        /// Monsters are awaited one at a time in this async void method, so every later group
        /// (bosses, roles, items, NPCs, pets, summons) is built only after all monsters have loaded
        /// or failed.
        /// </summary>
        protected override async void Run(ETModel.Session session, Scene_Notify_Self_Other_Entity_Enter_22023 message)
        {
            foreach (var item in message.Monsterstatus)
            {
                // Each monster has its own try, so one failed load is logged and the remaining
                // monsters still load.
                try
                {
                    monsterEntity = await UnitEntityFactory.CreateMonsterAsync(item.EntityUUID, item.Index);
                    var temp = item;
                    if (monsterEntity != null)
                    {
                        // Placement used for every unit kind here: grid coordinates become a world
                        // point, Direction becomes yaw in degrees about the up axis, then y is
                        // replaced by GetGroundPoint at the same x and z so the unit stands on the
                        // ground.
                        monsterEntity.GameObject.transform.position = AstarComponent.Instance.GetVectory3(temp.PosInScene.PositionX,
                               temp.PosInScene.PositionY);
                        monsterEntity.GameObject.transform.eulerAngles = UnityEngine.Vector3.up * temp.PosInScene.Direction;

                        var pos = monsterEntity.GameObject.transform.position;
                        pos = Utility.Coordinate.GetGroundPoint(pos.x, pos.z, 0);
                        monsterEntity.GameObject.transform.position = pos;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("error occurred during asynchronous monster loading: " + e.Message);
                }
            }

            //BOSS
            foreach (var item in message.BossStatus)
            {
                // Bosses are created synchronously, unlike the monsters above.
                BossEntity bossEntity = UnitEntityFactory.CreateBoss(item.EntityUUID, item.Index);
                if (bossEntity != null)
                {
                    var temp = item;
                    bossEntity.GameObject.transform.position = AstarComponent.Instance.GetVectory3(temp.PosInScene.PositionX,
                        temp.PosInScene.PositionY);
                    bossEntity.GameObject.transform.eulerAngles = UnityEngine.Vector3.up * temp.PosInScene.Direction;

                    var pos = bossEntity.GameObject.transform.position;
                   
                    pos = Utility.Coordinate.GetGroundPoint(pos.x, pos.z, 0);
                    bossEntity.GameObject.transform.position = pos;
                }
                //移除对应的灯
                Queue<GameObject> objs;
                // BossDengChangDict maps a boss Index to queued objects, and each boss entry
                // recycles one of them even when CreateBoss returned null. A missing Index or
                // empty queue is skipped, and two entries with the same Index dequeue two objects.
                if (GlobalDataManager.BossDengChangDict.TryGetValue(item.Index, out objs))
                {
                    if (objs.Count > 0)
                    {
                        ResourcesComponent.Instance.RecycleGameObject(objs.Dequeue());
                    }
                }
            }



            //其它玩家
            foreach (var item in message.Playersstatus)
            {
                // ClassID is narrowed through byte into RoleType; the role is created at the
                // message position with height 0 and is then given the model for its class level.
                RoleEntity roleEntity = UnitEntityFactory.CreateRemoteRole(item.EntityUUID, (RoleType)(byte)item.ClassID, item.Name, Struct_Position_In_SceneExtend.ToVector3(item.PosInScene, 0));
                roleEntity.LoadCareerModel(item.ClassLevel);
                //是否有联盟
                if (item.AllianceId == 0)
                {
                    // AllianceId 0 means no alliance, so the component's data is cleared and its
                    // display hidden.
                    roleEntity.GetComponent<RoleWarAllianceComponent>().Clear();
                    roleEntity.GetComponent<RoleWarAllianceComponent>().HideWarAllianceInfo();
                }
                else
                {
                    // Otherwise the job is assigned first, then the alliance info for that id is
                    // loaded and shown.
                    roleEntity.GetComponent<RoleWarAllianceComponent>().AllianceJob = (RoleWarAllianceComponent.Job)item.AllianceJob;
                    roleEntity.GetComponent<RoleWarAllianceComponent>().LoadAndShowWarAllianceInfo(item.AllianceId);
                }
            }
            foreach (var item in message.ItemsStatus)
            {
                // The dropped item is always created at its scene position and direction;
                // everything after this only adds sound and text.
                UnitEntityFactory.CreateKnapsackItem(item.ItemUID, item.Index, item.PosInScene, item.PosInScene.Direction, item);

                //处理播放音效
               UnitEntity DiscardedEntity = UnitEntityComponent.Instance.Get(item.DiscardedEntityUUID);
                // Sound and text run only while the dropping entity is still in view, and only
                // monster drops produce any output.
                if (!Equals(DiscardedEntity,null))
                {
                    var itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(item.Index);
                    if (DiscardedEntity is RoleEntity)
                    {

                    }
                    else if (DiscardedEntity is MonsterEntity)
                    {
                        //是否是宝石
                        var canArry = Enum.GetValues(typeof(EItemId));
                        // The item Index is checked against every value of EItemId.
                        bool isGem = false;
                        for(int i = 0; i < canArry.Length; ++i)
                        {
                            // An item Index that matches any EItemId value plays the gem sound.
                            // The other drop messages for this item are then skipped.
                            if((int)canArry.GetValue(i) == item.Index)
                            {
                                AudioOptionComponent.Instance.PlaySkill("Gem_Drop", 1f);
                                Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", ("Dropped item <color=" + CommonDateExtend.GetHexText(GlobalDataManager.ItemNameColor) + ">"
                                    + itemConfig.Name + "</color>"));
                                isGem = true;
                                break;
                            }
                        }
                        if (isGem) continue;
                        // A non-gem drop shows its name in the set color when it has a set,
                        // otherwise in the excellent color when it has excellent options; a drop
                        // with both uses the set color, and a plain drop shows no text.
                        if (item.HasSet)
                        {
                            Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT",("Dropped item <color=" + CommonDateExtend.GetHexText(GlobalDataManager.ItemSetNameColor) + ">"
                                + itemConfig.Name + "</color>"));
                        }
                        else if (item.HasExecllentOption)
                        {
                            Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT",
                                ("Dropped item <color=" + CommonDateExtend.GetHexText(GlobalDataManager.ItemExecllentNameColor) + ">" + itemConfig.Name + "</color>"));
                        }
                    }

                }
            }
            //NPC
            foreach (var item in message.NpcStatus)
            {
                // NPC creation and placement run through NpcStatus, which handles its own creation
                // errors.
                NpcStatus(item);
            }

            //其它玩家的宠物
            foreach (var item in message.PetStatus)
            {
                PetEntity petEntity = UnitEntityFactory.CreatePet(item.EntityUUID, item.Index);
                if (petEntity != null)
                {
                    // The owner UUID is assigned before placement, together with the pet's
                    // position and rotation.
                    petEntity.BelongPlayerUUID = item.BelongPlayerUUID;
                    petEntity.GameObject.transform.position = AstarComponent.Instance.GetVectory3(item.PosInScene.PositionX,
                     item.PosInScene.PositionY);

                    petEntity.GameObject.transform.eulerAngles = UnityEngine.Vector3.up * item.PosInScene.Direction;
                    var pos = Utility.Coordinate.GetGroundPoint(petEntity.GameObject.transform.position.x, petEntity.GameObject.transform.position.z, 0);
                    petEntity.GameObject.transform.position = pos;

                    if (item.BelongPlayerUUID == GlobalDataManager.LocalRoleUID)
                    {
                        petEntity.GameObject.SetLayer("PostProcessing");
                    }
                    else
                    {

                        petEntity.GameObject.SetLayer("PostProcessing");
                    }
                }

            }

            //召唤兽
            foreach (var item in message.SummonBeastStatus)
            {
                // Summons are placed the same way as pets.
                SummonEntity summonEntity = UnitEntityFactory.CreateSummon(item.EntityUUID, item.Index);
                if (summonEntity != null)
                {
                    summonEntity.GameObject.transform.position = AstarComponent.Instance.GetVectory3(item.PosInScene.PositionX,
                     item.PosInScene.PositionY);

                    summonEntity.GameObject.transform.eulerAngles = UnityEngine.Vector3.up * item.PosInScene.Direction;
                    var pos = Utility.Coordinate.GetGroundPoint(summonEntity.GameObject.transform.position.x, summonEntity.GameObject.transform.position.z, 0);
                    summonEntity.GameObject.transform.position = pos;


                    if (item.BelongEntityUUID == GlobalDataManager.LocalRoleUID)
                    {

                        summonEntity.GameObject.SetLayer("PostProcessing");
                    }
                    else
                    {

                        summonEntity.GameObject.SetLayer("PostProcessing");
                    }
                }
            }



        }

        /// <summary>
        /// A creation error is logged and treated like a null result, so the method returns without
        /// placing the NPC or raising NPC_ENTER.
        /// </summary>
        private void NpcStatus(Struct_NPC_Status item)
        {
            NPCEntity npcEntity = null;
            try
            {
                npcEntity = UnitEntityFactory.CreateNPC(item.EntityUUID, item.Index);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            if (npcEntity == null) return;

            npcEntity.GameObject.transform.position = AstarComponent.Instance.GetVectory3(item.PosInScene.PositionX,
                    item.PosInScene.PositionY);
            npcEntity.GameObject.transform.eulerAngles = UnityEngine.Vector3.up * item.PosInScene.Direction;
            var pos = Utility.Coordinate.GetGroundPoint(npcEntity.GameObject.transform.position.x, npcEntity.GameObject.transform.position.z, 0);
            npcEntity.GameObject.transform.position = pos;
            // Only on the Lorencia main map is the grounded NPC position stored under its
            // EntityUUID; an existing entry is overwritten, so an NPC entering again updates its
            // position instead of failing on Add.
            if (CommonDateExtend.GetMapNames(SceneComponent.Instance.CurSceneName) == MapNames.Lorencia_MainMap)
            {
                //特殊存储主城Npc位置 用于点击寻路的时候有用
                Vector3 vPostemp;
                if (GlobalDataManager.LorenciaNPCLocations.TryGetValue(item.EntityUUID, out vPostemp))
                {
                    GlobalDataManager.LorenciaNPCLocations[item.EntityUUID] = pos;
                }
                else
                {
                    GlobalDataManager.LorenciaNPCLocations.Add(item.EntityUUID, pos);
                }
            }
            // NPC_ENTER is broadcast after placement and storage, so listeners receive the NPC at
            // its final position.
            Game.EventManager.BroadCastEvent<NPCEntity>("NPC_ENTER", npcEntity);
        }
    }


    [MessageHandler]
    public class Scene_Notify_Self_Other_Entity_Leave_22024Handler : AMHandler<Scene_Notify_Self_Other_Entity_Leave_22024>
    {
        protected override void Run(ETModel.Session session, Scene_Notify_Self_Other_Entity_Leave_22024 message)
        {
            foreach (var item in message.Leaveduuid)
            {
                var entity = UnitEntityComponent.Instance.Get(item);
                // Mount hiding, summon clearing and Dispose run only for tracked entities; an
                // unknown UUID goes straight to the team cleanup below.
                if (entity != null)
                {
                    if (GlobalDataManager.MountsGameObject.ContainsKey(item))
                    {
                        // The entity's mount object is hidden before the entity itself is
                        // disposed.
                        Brocast_Other_Entity_To_Leave_The_Mounts_33201Handler.HiddenZuoQi(item);
                    }        
                    //如果召唤兽死亡，处理召唤兽数据
                    if(entity is SummonEntity && GlobalDataManager.MySummon != null && GlobalDataManager.MySummon.EntityUUID == item) {
                        // Only the local player's own summon leaving view clears MySummon.
                        GlobalDataManager.MySummon = null;
                        Game.EventManager.BroadcastEvent("SUMMON_DATA_REFRESH");
                    }
                    // Dispose comes last because the checks above still read the entity's type.
                    entity.Dispose();
                }

                //如果自己的队伍中的人在周围消失则需要将其移除队伍
                if (GlobalDataManager.currHaveTeamRole.Contains(item))
                {
                    //清除队伍中的的uuid
                    GlobalDataManager.currHaveTeamRole.Remove(item);
                }
            }
        }
    }
}
