using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Handles re-entry after a reconnect. It clears all other entities and cached state, then re-joins
    /// the chat rooms and re-releases the pet.
    /// </summary>
    [MessageHandler]
    public class Scene_ReEnterEnroll_Response_22051Handler : AMHandler<Scene_ReEnterEnroll_Response_22051>
    {
        protected override void Run(ETModel.Session session, Scene_ReEnterEnroll_Response_22051 message)
        {
            if (message.Error != 0)
            {
                // Error 504 returns silently with no hint. Every other error shows the failure
                // message.
                if (message.Error != 504)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Failed to enter scene");
                }
                return;
            }
            UGUIComponent.Instance.VisibleUI("HintCanvas", "Reconnection successful");
            SessionComponent.Instance.SessionHelper.ReconnectFinished = true;
            GlobalDataManager.EnterZoneID = message.ZoneID;

            // All entities but the local role are removed before the new position is set, so the
            // server can respawn the surrounding units; the scene isn't loaded again, so nothing
            // would create the local role anew.
            UnitEntityComponent.Instance.DisposeAllEntity(false);
            SceneComponent.Instance.MessagePosition = Struct_Position_In_SceneExtend.ToMessagePosition(message.SelfStatus.PosInScene);

            //重连后也需要进入房间
            GlobalDataManager.WorldChatRoomID = message.WorldChatRoomID;
            Log.Info($"Joined chat room {GlobalDataManager.WorldChatRoomID}");
            SessionComponent.Instance.SendMessage(new Request_Enter_Chat_Room_30002() {EnterRoomID = GlobalDataManager.WorldChatRoomID});
            //处理联盟聊天房间的操作
            if (GlobalDataManager.WarAllianceRoomID != 0)
            {
                RoleWarAllianceComponent.LocalPlayerJoinWarAlliance(GlobalDataManager.WarAllianceRoomID);
            }

            GlobalDataManager.PetInfos.Clear();
            UnitEntityComponent.Instance.LocalPetInfo = null;

            // A pet UUID of 0 means no pet, so the server is asked to release the pet only when
            // one was out.
            if (GlobalDataManager.PetUUID != 0)
            {
                Request_Release_Pet_To_The_Scene_26000 request = new Request_Release_Pet_To_The_Scene_26000();
                request.ReleasedPetUUID = GlobalDataManager.PetUUID;
                SessionComponent.Instance.SendMessage(request);
            }
            //特殊处理如果切服之时还在坐骑之上则需要切记每次刷新地图切换服务器之时要下坐骑
            if (UnitEntityComponent.Instance.LocalRole != null && GlobalDataManager.MountsGameObject.ContainsKey(UnitEntityComponent.Instance.LocalRole.Id))
            {
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleBodyComponent>().HidZuoQi();
            }
            //clear坐骑的缓存新
            GlobalDataManager.MountsInfoDict.Clear();
            GlobalDataManager.MountsGameObject.Clear();
            //清理联盟信息
            Scene_EnterEnroll_Response_22001Handler.ClearStatus();
            LogComponent.Instance.Log("Character entered scene - Reconnected", UserBehaviorHelper.UserInfoToLogParamsSimple());
        }

        private void TryReEnterRoll()
        {
            SessionComponent.Instance.SessionHelper.TryReConnect(SessionType.Game);
        }
    }
}
