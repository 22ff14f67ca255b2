/*
 * Drives game-server reconnection. TryReConnect starts a cycle once per allowReconnect grant, and
 * ForceTryReConnect starts one unconditionally. Each cycle resends the re-enter request up to
 * three times, 30 seconds apart, and IsReconnecting reads true until the timer callback ends it.
 */
using ETModel;


namespace ETHotfix
{
    /// <summary>
    /// 维持连接状态
    /// </summary>
    public class SessionHelper  
    {
        #region 重连服务器

        #region Data
        private int curReConnectTime;
        private int curReConnectSessionId;

        public int CurReConnectSessionId { get{ return curReConnectSessionId; }}
        #endregion
        #region Effciency
        /// <summary>
        /// Derived from ReconnectFinished; the setter is empty, so assignments are ignored.
        /// </summary>
        public bool IsReconnecting { get { return !ReconnectFinished; } set { } }
        #endregion
        #endregion
        private int maxReConnectTime = 3;//最大重连次数
        public bool ReconnectFinished = true;
        private SessionType curSessionType = SessionType.Game;
        private bool allowReconnect = true;//允许重连指定游戏服务器
        public SessionHelper()
        {
            curReConnectTime = 0;
            allowReconnect = true;
        }

        /// <summary>
        /// Only sets allowReconnect to true; no delay is applied here.
        /// </summary>
        public void AllowReconnectAfter5Minutes()
        {
            allowReconnect = true;
        }

        /// <summary>
        /// One cycle per grant: the gate closes before the cycle starts and reopens only through
        /// AllowReconnectAfter5Minutes.
        /// </summary>
        public void TryReConnect(SessionType sessionType = SessionType.Game)
        {
            if (!allowReconnect)
                return;
            allowReconnect = false;

            ForceTryReConnect(sessionType);
        }
        public void ForceTryReConnect(SessionType sessionType = SessionType.Game)
        {
            curSessionType = sessionType;
            ReconnectFinished = false;
            TryReconnectAfter30SecondIfFailed();
        }

        /// <summary>
        /// Trace: with counter 0, 1 and 2 each call reconnects and schedules another 30000 ms
        /// later; the fourth call sees 3 and ends the cycle, so attempts happen at 0, 30 and 60
        /// seconds. Setting the public ReconnectFinished true ends it at the next callback.
        /// </summary>
        void TryReconnectAfter30SecondIfFailed()
        {
            if (curReConnectTime >= maxReConnectTime || ReconnectFinished)
            {
                ReconnectFinished = true;
                curReConnectTime = 0;
                return;
            }
            ReConnect(curSessionType);
            TimerComponent.Instance.RegisterTimeCallback(30000, TryReconnectAfter30SecondIfFailed);
            curReConnectTime++;
        }


        public void ReConnect(SessionType sessionType = SessionType.Game)
        {
            switch(sessionType)
            {
                case SessionType.Login:
                    break;
                case SessionType.ChooseRole:
                    break;
                case SessionType.List:
                    break;
                case SessionType.Game:
                    // Only the Game type does anything, and only when the current scene is an
                    // enroll map.
                    if (SceneComponent.Instance.IsCurSceneOneOfEnrollMap())
                        SendReEnterEnrollMessage();
                    break;
            }
        }
        public void SendReEnterEnrollMessage()
        {
            // Does nothing unless a role uid, account id and key are all present.
            if (GlobalDataManager.LocalRoleUID > 0 && GlobalDataManager.AccountId > 0 && GlobalDataManager.Key != null)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Attempting to reconnect…");
                // The request is sent right after ConnectSession returns, over whatever game
                // session that leaves in place.
                SessionComponent.Instance.ConnectSession($"{GlobalDataManager.ServerIP}:{GlobalDataManager.ServerPort}");
                Scene_ReEnterEnroll_Request_22050 re = new Scene_ReEnterEnroll_Request_22050();
                re.EntryEntityUUID = GlobalDataManager.LocalRoleUID;
                re.AccountID = GlobalDataManager.AccountId;
                re.Key = GlobalDataManager.Key;
                SessionComponent.Instance.SendMessage(re);
                LogComponent.Instance.Log ("Attempting to reconnect…" , UserBehaviorHelper.UserInfoToLogParamsSimple());
            }
        }

        public void BackToLoginCanvas()
        {
            // Clears the enroll cache before disposing entities and loading the Init scene, then
            // swaps the canvases.
            GlobalDataManager.ClearEnrollCacheData();
            UnitEntityComponent.Instance.DisposeAllEntity(true);
            SceneComponent.Instance.LoadScene("Init", null, true);
            UGUIComponent.Instance.VisibleUI("LoginCanvas");
            UGUIComponent.Instance.DestroyUI("SceneLoadingCanvas");
            UGUIComponent.Instance.InVisibilityUI("MainCanvas");
        }
    }
}
