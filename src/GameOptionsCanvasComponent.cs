/*
 * Drives the options panel. Each toggle writes its value into the static GameSetInfoTools
 * settings, and some also push the change to live entities, audio or the camera. The shut button
 * saves the settings to local storage and hides the panel. The change-role button tears down the
 * game session and local game state, reconnects to the list server, logs back in with the stored
 * key and requests a line address. The panel only reflects and edits settings held by
 * GameSetInfoTools, so GameSetInfoToolsInit must have loaded them before Save is reached.
 */
using ETModel;
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class GameOptionsCanvasComponent : Component, IAwake
    {
        private MonoReference monoReference;
        public void Awake()
        {
            UI ui = GetParent<UI>();
            GameObject go = ui.Panel;
            monoReference = go.GetMonoReference();
            monoReference.GetButton("ShutBtn").onClick.AddListener(OnShutBtn);
            // Turning this toggle on or off stores the flag, then applies it to every role except
            // the local one and to every pet not owned by the local role.
            monoReference.GetToggle("Toggle_CloseMyEffect").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsCloseMyEffect = value;
                RefreshAllRoleAndPetEntityEffect(value);
            });
            // Assigning isOn after the listener is attached invokes the listener only when the
            // stored value differs from the toggle's current state; in that case the setter and
            // its side effects run again.
            monoReference.GetToggle("Toggle_CloseMyEffect").isOn = GameSetInfoTools.IsCloseMyEffect;

            monoReference.GetToggle("Toggle_CloseOtherEffect").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsHideOther = value;
            });
            monoReference.GetToggle("Toggle_CloseOtherEffect").isOn = GameSetInfoTools.IsHideOther;

            monoReference.GetToggle("Toggle_CloseSound").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsCloseSound = value;
                RefreshSound(value);
            });
            monoReference.GetToggle("Toggle_CloseSound").isOn = GameSetInfoTools.IsCloseSound;

            monoReference.GetToggle("Toggle_CloseMusic").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsCloseMusic = value;
                RefreshMusic(value);
            });
            monoReference.GetToggle("Toggle_CloseMusic").isOn = GameSetInfoTools.IsCloseMusic;

            monoReference.GetToggle("Toggle_RefuseTeam").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsRefuseTeam = value;
            });
            monoReference.GetToggle("Toggle_RefuseTeam").isOn = GameSetInfoTools.IsRefuseTeam;

            monoReference.GetToggle("Toggle_RefuseFriend").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsFriendApply = value;
            });
            monoReference.GetToggle("Toggle_RefuseFriend").isOn = GameSetInfoTools.IsFriendApply;

            monoReference.GetToggle("Toggle_CloseChange").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsCloseBianShen = value;
            });
            monoReference.GetToggle("Toggle_CloseChange").isOn = GameSetInfoTools.IsCloseBianShen;

            monoReference.GetToggle("Toggle_HidePet").onValueChanged.AddSingleListener((value) =>
            {
                GameSetInfoTools.IsHidePet = value;
            });
            monoReference.GetToggle("Toggle_HidePet").isOn = GameSetInfoTools.IsHidePet;

            monoReference.GetButton("ChangeRoleBtn").onClick.AddSingleListener(() =>
            {
                LogComponent.Instance.Log("Switching character.", UserBehaviorHelper.UserInfoToLogParamsSimple());
                try
                {
                    GlobalDataManager.isChangeLine = false;
                    // Order matters for the network steps. The game session is dropped first, then
                    // the list session is opened, so the key login and the line-address request
                    // below go out on it.
                    SessionComponent.Instance.DisConnectSession(SessionType.Game);
                    //断开当前线路Session后安全区关闭
                    GlobalDataManager.IsSafeArea = false;
                    //重连列表服务器
                    SessionComponent.Instance.ConnectSession($"{GlobalDataManager.ListServerIP}:{GlobalDataManager.ListServerPort}", SessionType.List);
                    //发送验证秘钥登录
                    SessionComponent.Instance.SendListMessage(new Login_keyLogin_Request_20024() { AccountId = GlobalDataManager.AccountId, Key = GlobalDataManager.Key });
                    UGUIComponent.Instance.VisibleUI(UIType.SceneLoadingCanvas);
                    //请求线路ip
                    SessionComponent.Instance.SendListMessage(new Request_Get_Line_Address_50000() { ZoneID = GlobalDataManager.currServerLine.ZoneID, LineID = GlobalDataManager.currServerLine.LineID });
                    //关闭选项界面
                    UGUIComponent.Instance.DestroyUI(UIType.GameSetCanvas);
                    //清理组队武将信息
                    GlobalDataManager.currHaveTeamRole.Clear();
                    //清楚主界面左侧组队信息
                    MainCanvasLTComponent.instance.ClearTeamPanel();
                    //离开队伍
                    if (GlobalDataManager.myStatusInTeam != null)
                    {
                        // The leave request is sent only when the player has a team status, and
                        // that status is then cleared.
                        SessionComponent.Instance.SendMessage(new Request_Leave_The_Team_32010());
                        GlobalDataManager.myStatusInTeam = null;
                    }
                    //重置好友数据
                    SimpleSingleton<Assets.Hotfix.Miracle.Common.DataComponent.FriendsData>.Instance.Reset();
                    //退出副本
                    if (UnitEntityComponent.Instance.LocalRole != null)
                    {
                        // Dungeon state is cleared only when a local role exists.
                        UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().Clear();
                    }
                    //关闭副本计时器
                    MainCanvasCenterDownPartComponent.instance.StopFubenTimer();
                    //清除boss公告
                    if (GlobalDataManager.newBuffer.TryGetValue(33, out GameObject bossAnnouncement))
                    {
                        // The object stored under key 33 is returned to the resource pool, then
                        // the key is removed from newBuffer.
                        ResourcesComponent.Instance.RecycleGameObject(bossAnnouncement);
                        GlobalDataManager.newBuffer.Remove(33);
                    }
                    //清除背包数据
                    GlobalDataManager.KnapsackEquipmentItemsList.Clear();
                    // All three knapsack collections are emptied together, so equipment and item
                    // views start from nothing after the switch.
                    GlobalDataManager.KnapsackEquipmentItems.Clear();
                    GlobalDataManager.KnapsackItems.Clear();
                    //清除关闭角色变身 + 重新设置武器
                    UnitEntityComponent.Instance.LocalRole.GetComponent<RoleBodyComponent>().Dispose();
                    //关闭主界面
                    UGUIComponent.Instance.InVisibilityUI(UIType.MainCanvas);
                    //清理主界面组件
                    MainCanvasLTComponent.instance.OnPauseBtn();
                    //清理游戏中各种资源并销毁对象池
                    UnitEntityComponent.Instance.LocalRole.Dispose();
                    // The local role is disposed before its reference is cleared, and then every
                    // remaining entity is disposed.
                    UnitEntityComponent.Instance.SetLocalRole(null);
                    UnitEntityComponent.Instance.DisposeAllEntity(true);
                }
                catch (Exception e)
                {
                    // Any exception in the steps above is caught here and logged, so every step
                    // after the failing one is skipped.
                    Log.Error(e);
                }
            });
        }

        //按钮区
        private void OnShutBtn()
        {
            GameSetInfoTools.Save();
            UGUIComponent.Instance.InVisibilityUI(UIType.GameSetCanvas);
        }


        /// <summary>
        /// 刷新所有角色、宠物特效
        /// </summary>
        private void RefreshAllRoleAndPetEntityEffect(bool isCloseSpecialEffects)
        {
            // The local role is skipped by Id and pets are skipped by owner, so only other
            // players' roles and pets change.
            foreach (var unitEntity in UnitEntityComponent.Instance.GetAll())
            {
                if (unitEntity.Value is RoleEntity role)
                {
                    if (role.Id != GlobalDataManager.LocalRoleUID)
                    {
                        role.CloseEffect(isCloseSpecialEffects);
                    }
                }

                if (unitEntity.Value is PetEntity pet)
                {
                    if (pet.BelongPlayerUUID != GlobalDataManager.LocalRoleUID)
                    {
                        pet.CloseEffect(isCloseSpecialEffects);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新宠物隐藏/显示
        /// </summary>
        private void RefreshAllPetEntity(bool isHidePet)
        {
            foreach (var unitEntity in UnitEntityComponent.Instance.GetAll())
            {
                if (unitEntity.Value is PetEntity pet)
                {
                    if (pet.BelongPlayerUUID != GlobalDataManager.LocalRoleUID)
                    {
                        pet.HidePet(isHidePet);
                        pet.CloseEffect(GameSetInfoTools.IsHideOther);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新关闭玩家行走音效
        /// </summary>
        private void RefreshSound(bool isSoundOn)
        {
            // Passes the close-sound toggle value straight to the local role's walking-sound
            // switch.
            UnitEntityComponent.Instance.LocalRole.EnableZouLuSound(isSoundOn);
        }

        /// <summary>
        /// 刷新关闭背景音乐
        /// </summary>
        private void RefreshMusic(bool isMusicOn)
        {
            // Passes the close-music toggle value straight to the current scene's background
            // audio.
            AudioOptionComponent.Instance.CurSceneBackgroundAudioPlay(isMusicOn);
        }

        public override void Dispose()
        {
            // Returns early on a repeated call, so the base disposal runs only once.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
