/*
 * Handles buffs entering entities by tracking which buff indexes are present, attaching visual
 * effects and updating the same timers and expiry state as the change handler. Every buff index is
 * logged first. Each buff then goes through the same local-role filter before processing.
 * newBuffer is keyed by buff index alone, while buffGoDict holds effect GameObjects per entity
 * UUID and buff index. The leave handler later recycles and removes entries from both.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Skill_Buff_Enter_Entity_23155Handler : AMHandler<Brocast_Skill_Buff_Enter_Entity_23155>
    {
        protected override void Run(ETModel.Session session, Brocast_Skill_Buff_Enter_Entity_23155 message)
        {
            for (int i = 0; i < message.AllEnteredBuff.count; i++)
            {
                Log.DebugBrown("buffid" + message.AllEnteredBuff[i].BuffIndex.ToString());
            }
            foreach (Struct_Skill_Buff_Status skill_Buff_Status in message.AllEnteredBuff)
            {
                if (UnitEntityComponent.Instance.LocalRole == null || UnitEntityComponent.Instance.LocalRole.Id == skill_Buff_Status.EntityUUID)
                {
                    // Index 33 gets its own effect, parented to the local role at zero offset and
                    // unit scale. The ContainsKey check keeps a repeated enter from loading a
                    // second copy.
                    if (skill_Buff_Status.BuffIndex == 33 && UnitEntityComponent.Instance.LocalRole != null && !GlobalDataManager.newBuffer.ContainsKey(skill_Buff_Status.BuffIndex))
                    {
                        string bundleAssetName = AssetBundleHelper.ToABExtension("buff_shouhuzhiguang");
                        GameObject guard = ResourcesComponent.Instance.LoadGameObject(bundleAssetName, "buff_shouhuzhiguang");
                        guard.transform.SetParent(UnitEntityComponent.Instance.LocalRole.GameObject.transform, false);
                        guard.transform.localPosition = Vector3.zero;
                        guard.transform.localScale = Vector3.one;
                        GlobalDataManager.newBuffer[skill_Buff_Status.BuffIndex] = guard;
                    }
                    else if (!GlobalDataManager.newBuffer.ContainsKey(skill_Buff_Status.BuffIndex))
                    {
                        // Other indexes are recorded with a null value, so the key still marks the
                        // buff as present. An existing entry is not overwritten.
                        GlobalDataManager.newBuffer[skill_Buff_Status.BuffIndex] = null;
                    }
                    if (skill_Buff_Status.BuffIndex == 50)
                    {
                        int time = (int)skill_Buff_Status.LeftTime / 1000;
                        GlobalDataManager.tenmTime = new TimeSpan(time / 86400, (time % 86400) / 3600, (time % 3600) / 60,
                        time % 60);
                    }
                    else if (skill_Buff_Status.BuffIndex == 53)
                    {
                        int time = (int)skill_Buff_Status.LeftTime / 1000;
                        GlobalDataManager.fourExpTime = new TimeSpan(time / 86400, (time % 86400) / 3600, (time % 3600) / 60,
                        time % 60);
                    }
                    //点卡
                    else if (skill_Buff_Status.BuffIndex == 61)
                    {
                        // Unlike the change handler, isExpire is reset here without first checking
                        // its value.
                        GlobalDataManager.isExpire = false;
                        long time = skill_Buff_Status.LeftTime / 1000;
                        GlobalDataManager.DiankaTime = new TimeSpan((int)time / 86400, (int)time % 86400 / 3600, (int)time % 3600 / 60,
                        (int)time % 60);
                        Log.DebugBrown("11111111111");
                    }
                    else if (skill_Buff_Status.BuffIndex == 62)
                    {
                        GlobalDataManager.isExpire = true;
                        // OnPauseBtn is called before the dialog opens, but only when the main
                        // canvas and RoleOnHookComponent both exist and isOnhooking is set.
                        if (MainCanvasLTComponent.instance != null && RoleOnHookComponent.instance != null && RoleOnHookComponent.instance.isOnhooking)
                        {
                            MainCanvasLTComponent.instance.OnPauseBtn();
                        }
                        UGUIComponent.Instance.VisibleUI("ConfirmCanvas");
                        ConfirmCanvasComponent.Instance.SetTipText("Game card expired. Please renew\nClick Cancel to exit the game");
                        ConfirmCanvasComponent.Instance.AddActionEvent(() =>
                        {
                        });
                        ConfirmCanvasComponent.Instance.AddActionCancelEvent(() =>
                        {
                            Application.Quit();
                        });
                    }
                    else
                    {
                        // All remaining indexes take the effect path. The per-entity dictionary is
                        // created on first use so the lookup below cannot miss.
                        if (!GlobalDataManager.buffGoDict.ContainsKey(skill_Buff_Status.EntityUUID))
                        {
                            GlobalDataManager.buffGoDict.Add(skill_Buff_Status.EntityUUID, new Dictionary<int, GameObject>());
                        }

                        // An index already in this entity's dictionary is skipped, so a repeated
                        // enter message loads no effect and sends no BUFF_CREAT.
                        if (!GlobalDataManager.buffGoDict[skill_Buff_Status.EntityUUID].ContainsKey(skill_Buff_Status.BuffIndex))
                        {
                            Config_SkillBuffInfo buffInfo = ConfigComponent.Instance.GetItem<Config_SkillBuffInfo>(skill_Buff_Status.BuffIndex);
                            if (buffInfo != null)
                            {
                                // BUFF_CREAT is broadcast only for buffs on LocalRoleUID. It comes
                                // before the index 21 check, so it fires for that index too.
                                if (GlobalDataManager.LocalRoleUID == skill_Buff_Status.EntityUUID)
                                {
                                    Game.EventManager.BroadCastEvent("BUFF_CREAT", buffInfo);
                                }

                                UnitEntity entity = UnitEntityComponent.Instance.Get(skill_Buff_Status.EntityUUID);
                                // Index 21 only broadcasts PET_ANYINGHIDE with false and then
                                // returns from Run. No effect is loaded, and later buffs in the
                                // message are not processed.
                                if (skill_Buff_Status.BuffIndex == 21)
                                {
                                    Game.EventManager.BroadCastEvent("PET_ANYINGHIDE", false);
                                    return;
                                }

                                GameObject buff = null;
                                // A config entry with no asset name loads nothing and is not added
                                // to the dictionary, so the same index is checked again on the
                                // next enter.
                                if (!string.IsNullOrEmpty(buffInfo.BuffAssetName))
                                {
                                    string bundleAssetName = AssetBundleHelper.ToABExtension(buffInfo.BuffAssetName);
                                    buff = ResourcesComponent.Instance.LoadGameObject(bundleAssetName, buffInfo.BuffAssetName);
                                }
                                // The effect is parented with worldPositionStays false and reset
                                // to zero offset and unit scale, so it moves with the entity. It
                                // is recorded only when both the effect and the entity exist.
                                if (!Equals(buff, null) && !Equals(entity, null))
                                {
                                    buff.transform.SetParent(entity.GameObject.transform, false);
                                    buff.transform.localPosition = Vector3.zero;
                                    buff.transform.localScale = Vector3.one;
                                    GlobalDataManager.buffGoDict[skill_Buff_Status.EntityUUID].Add(skill_Buff_Status.BuffIndex, buff);
                                    // After recording index 22, the method returns and skips any
                                    // remaining buffs in the message.
                                    if (skill_Buff_Status.BuffIndex == 22)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
