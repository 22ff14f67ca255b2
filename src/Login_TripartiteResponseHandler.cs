/*
 * Handles the third-party login reply. It removes the waiting canvas, and on error shows a failure
 * hint and stops. On success it stores the account id, key and list-server address in
 * GlobalDataManager, then switches from the login canvas to server selection.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Login_TripartiteResponseHandler : AMHandler<Login_TripartiteResponse>
    {
        protected override void Run(ETModel.Session session, Login_TripartiteResponse message)
        { 
            // The waiting canvas is removed first, so it disappears on both success and failure.
            UGUIComponent.Instance.DestroyUI("MessageRequestingCanvas");
            Log.DebugBrown("Login response" + message.Error);
            if (message.Error != ETModel.ErrorCode.ERR_Success)
            {
                Log.DebugBrown("Error");
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Login failed");
                return;
            }
            // These values are stored before ChooseServerCanvas is shown, so that canvas can read
            // them.
            GlobalDataManager.AccountId = message.AccountId;
            GlobalDataManager.Key = message.Key;
            GlobalDataManager.ListServerIP = message.ListServerIp;
            GlobalDataManager.ListServerPort = message.ListServerPort;
            UGUIComponent.Instance.VisibleUI("ChooseServerCanvas");
            UGUIComponent.Instance.DestroyUI("LoginCanvas");
        }
    }
}
