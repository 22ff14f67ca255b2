/*
 * Handles entity death broadcasts. Run adds a kill to the hunting log when the local role killed a
 * monster, then passes the dead entity to the public static EntityDie. EntityDie branches on type.
 * Two monster config ids break apart under physics and are destroyed after a delay. Other
 * monsters, pets and summons run their die logic. Roles play a death sound and then either pause
 * when local or run Die when remote.
 */
using ETModel;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Entity_Death_22012Handler : AMHandler<Scene_Brocast_Entity_Death_22012>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Entity_Death_22012 message)
        {
            UnitEntity dieEntity = UnitEntityComponent.Instance.Get(message.DeadEntityUUID);
            UnitEntity killerEntity = UnitEntityComponent.Instance.Get(message.LastAttackEntityUUID);
            //如果击杀者是本地玩家则同步击杀怪物数量
            if (message.LastAttackEntityUUID == UnitEntityComponent.Instance?.LocalRole?.Id &&
                dieEntity != null && dieEntity is MonsterEntity)
            {
                // The kill is counted before EntityDie's IsDie check, so the count happens even if
                // the monster was already marked dead.
                MainCanvasHuntingLog.Instance?.ChangeKillMonsterCount(1);
            }

            EntityDie(dieEntity);
        }

        public static void EntityDie(UnitEntity dieEntity)
        {
            // Returning on IsDie makes a repeated death broadcast for the same entity a no-op.
            if(dieEntity == null||dieEntity.IsDie)
            {
                return;
            }

            if (dieEntity is MonsterEntity monster)
            {
                if (monster.ConfigId == 197)
                {
                    for (int i = 0; i < monster.Transfrom.childCount; i++)
                    {
                        // A Rigidbody is added to each direct child so the parts fall under
                        // physics.
                        monster.Transfrom.GetChild(i).gameObject.AddComponent<Rigidbody>();
                    }
                    // The GameObject is destroyed and the entity disposed 5000 ms later. Its Id is
                    // removed from UnitEntityComponent right away, so lookups during those 5
                    // seconds already miss it.
                    TimerComponent.Instance.RegisterTimeCallback(5000, () =>
                    {
                        GameObject.Destroy(monster.GameObject);
                        monster.Dispose();
                    });
                    UnitEntityComponent.Instance.Remove(monster.Id);
                    return;
                }
                if (monster.ConfigId == 198)
                {
                    for (int i = 0; i < monster.Transfrom.childCount; i++)
                    {
                        monster.Transfrom.GetChild(i).gameObject.AddComponent<Rigidbody>();
                    }
                    TimerComponent.Instance.RegisterTimeCallback(5000, () =>
                    {
                        GameObject.Destroy(monster.GameObject);
                        monster.Dispose();
                    });
                    UnitEntityComponent.Instance.Remove(monster.Id);                   
                    return;
                }
                // For other monsters, an exception from the animator or from Die is logged, and
                // the rest of EntityDie still runs.
                try
                {
                    monster.GetComponent<MonsterAnimatorComponent>()?.Die();
                    monster.Die();
                }
                catch (System.Exception e)
                {
                    Log.Error(e);
                }
            }

            PetEntity pet = dieEntity as PetEntity;
            if (pet != null)
            {
                pet.Die();
                pet.GetComponent<PetAnimatorComponent>().Die();
            }

            SummonEntity summon = dieEntity as SummonEntity;
            if (summon != null)
            {
                summon.Die();
                summon.GetComponent<SummonAnimatorComponent>().Die();
                // When the dying summon is the one held in mysunmmon, both summon fields are
                // cleared and SUMMON_DATA_REFRESH is broadcast.
                if (GlobalDataManager.mysunmmon != null && summon.Id == GlobalDataManager.mysunmmon.Id)
                {
                    GlobalDataManager.MySummon = null;
                    GlobalDataManager.mysunmmon = null;
                    Game.EventManager.BroadcastEvent("SUMMON_DATA_REFRESH");
                }
            }

            RoleEntity role = dieEntity as RoleEntity;
            if (role != null)
            {

                // Only the local role's death clears the local safe-area flag.
                if (role == UnitEntityComponent.Instance.LocalRole)
                    GlobalDataManager.IsSafeArea = false;
                // Summoner and elf roles play WomanDead, and every other role type plays ManDead.
                if (role.RoleType == RoleType.CLASS_SUMMONER || role.RoleType == RoleType.CLASS_ELF)
                {
                    AudioOptionComponent.Instance.PlaySkill("WomanDead");
                }
                else
                {
                    AudioOptionComponent.Instance.PlaySkill("ManDead");
                }
                try
                {
                    role.GetComponent<RoleAnimatorComponent>()?.Die();
                    //玩家死亡在主界面中做操作
                    if (role == UnitEntityComponent.Instance.LocalRole)
                    {
                        // For the local role, OnPauseBtn is called and only IsDie is set, without
                        // calling Die. Remote roles run Die instead.
                        MainCanvasLTComponent.instance.OnPauseBtn();
                        role.IsDie = true;
      
                    }
                    else
                    {
                        role.Die();
                    }
                    // Movement is stopped for both local and remote roles inside the same try, so
                    // an earlier exception skips it.
                    role.GetComponent<RoleMoveComponent>()?.StopMove();
                }
                catch (System.Exception e)
                {
                    Log.Error(e);
                }
            }
        }
    }
}
