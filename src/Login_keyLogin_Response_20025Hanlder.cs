/*
 * Handles key-login replies that arrive during the connection hand-off between servers. It uses
 * ListSessionID and ServerMark to tell which step just completed.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Login_keyLogin_Response_20025Hanlder : AMHandler<Login_keyLogin_Response_20025>
    {
        protected override void Run(ETModel.Session session, Login_keyLogin_Response_20025 message)
        {
            Log.Debug($"Login_keyLogin_Response_20025:{JsonHelper.ToJson(message)} ");

            if (message.Error != 0)
            {
                // The requesting overlay is removed only on error. On success it stays until the
                // archive-list handler destroys it.
                UGUIComponent.Instance.DestroyUI(("MessageRequestingCanvas"));
                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { ErrorCodeString.GetString((ErrorCode)message.Error) });
                return;
            }

            // The first successful reply, while ListSessionID is still 0, only records that id and
            // stops.
            if (GlobalDataManager.ListSessionID == 0)
            {
                Log.Info("Successfully connected to server list  SessionID:" + message.SessionID);
                GlobalDataManager.ListSessionID = message.SessionID;
                return;
            }

            if (message.ServerMark == "ls")
            {
                Log.Info("Successfully connected to game server  SessionID:" + message.SessionID);
                GlobalDataManager.GameSessionID = message.SessionID;
                if (SessionComponent.Instance.Session_Game == null)
                {
                    // When no Game session object exists, this connects to the List server address
                    // saved by the login handlers.
                    SessionComponent.Instance.ConnectSession(GlobalDataManager.ListServerIP + ":" + GlobalDataManager.ListServerPort, SessionType.List);
                }
            }
            else if (message.ServerMark == "gs")
            {
                Log.DebugWhtie($"Loading character save data：{GlobalDataManager.ListSessionID}");
                if (GlobalDataManager.ListSessionID != 0)
                {
                    // With a nonzero ListSessionID the full archive list is requested, and its
                    // reply rebuilds the character list and opens character selection. The List
                    // session is closed in either case.
                    SessionComponent.Instance.SendMessage(new Archive_GetAllArchiveInfo_Request_20110());
                }
                Log.Info("Server list disconnected");
                SessionComponent.Instance.DisConnectSession(SessionType.List);
            }
        }
    }
}
