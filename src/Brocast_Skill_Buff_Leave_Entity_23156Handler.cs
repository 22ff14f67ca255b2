/*
 * Handles buffs leaving entities, for all entities and with no local-role filter. Two timer
 * indexes reset their TimeSpans to zero. Other indexes recycle and remove the effects that the
 * enter handler stored in newBuffer and buffGoDict. For the local role, BUFF_REMOVE is then
 * broadcast when the buff has a config entry.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Skill_Buff_Leave_Entity_23156Handler : AMHandler<Brocast_Skill_Buff_Leave_Entity_23156>
    {
        protected override void Run(ETModel.Session session, Brocast_Skill_Buff_Leave_Entity_23156 message)
        {
            foreach (Struct_Skill_Buff_Status skill_Buff_Status in message.AllLeavedBuff)
            {
                if (skill_Buff_Status.BuffIndex == 50)
                {
                    int time = (int)skill_Buff_Status.LeftTime / 1000;
                    // The timer is zeroed whatever LeftTime says.
                    GlobalDataManager.tenmTime = new System.TimeSpan(0, 0, 0, 0);
                }
                else if (skill_Buff_Status.BuffIndex == 53)
                {
                    int time = (int)skill_Buff_Status.LeftTime / 1000;
                    GlobalDataManager.fourExpTime = new System.TimeSpan(0, 0, 0, 0);
                }
                else
                {
                    if (skill_Buff_Status.BuffIndex == 33)
                    {
                        // The key is removed whether or not a value was found, so a later enter
                        // loads this effect again.
                        if (GlobalDataManager.newBuffer.TryGetValue(33, out GameObject go))
                        {
                            ResourcesComponent.Instance.RecycleGameObject(go);
                        }
                        GlobalDataManager.newBuffer.Remove(33);
                    }
                    // Index 21 broadcasts PET_ANYINGSHOW with true and moves on to the next buff,
                    // skipping effect removal and BUFF_REMOVE.
                    if (skill_Buff_Status.BuffIndex == 21)
                    {
                        Game.EventManager.BroadCastEvent("PET_ANYINGSHOW", true);
                        continue;
                    }
                    //移除Buff特效
                    if (GlobalDataManager.buffGoDict.ContainsKey(skill_Buff_Status.EntityUUID))
                    {
                        // If the entity is no longer in UnitEntityComponent, the loop moves on.
                        // Its dictionary entry stays in place and BUFF_REMOVE is skipped.
                        if (Equals(UnitEntityComponent.Instance.Get(skill_Buff_Status.EntityUUID), null))
                        {
                            continue;
                        }
                        if (GlobalDataManager.buffGoDict[skill_Buff_Status.EntityUUID].ContainsKey(skill_Buff_Status.BuffIndex))
                        {
                            // Index 22 is only dropped from the dictionary, and its GameObject is
                            // not recycled here.
                            if (skill_Buff_Status.BuffIndex == 22)
                            {
                                GlobalDataManager.buffGoDict[skill_Buff_Status.EntityUUID].Remove(skill_Buff_Status.BuffIndex);
                                continue;
                            }
                            ResourcesComponent.Instance.RecycleGameObject(GlobalDataManager.buffGoDict[skill_Buff_Status.EntityUUID][skill_Buff_Status.BuffIndex]);
                            GlobalDataManager.buffGoDict[skill_Buff_Status.EntityUUID].Remove(skill_Buff_Status.BuffIndex);
                        }
                    }
                    // BUFF_REMOVE mirrors BUFF_CREAT from the enter handler: it is sent only for
                    // config-backed buffs on LocalRoleUID, and never for index 22.
                    if (skill_Buff_Status.BuffIndex != 22)
                    {
                        Config_SkillBuffInfo buffInfo = ConfigComponent.Instance.GetItem<Config_SkillBuffInfo>(skill_Buff_Status.BuffIndex);
                        if (buffInfo != null)
                        {
                            if (GlobalDataManager.LocalRoleUID == skill_Buff_Status.EntityUUID)
                            {
                                Game.EventManager.BroadCastEvent("BUFF_REMOVE", buffInfo);
                            }
                        }
                    }
                }
            }
        }
    }
}
