/*
 * Handles the account-login reply. On failure it shows the error text, plus a ban or real-name
 * panel for specific codes. On success it stores the session credentials, saves the typed account
 * details locally and moves from the login screen to server selection.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Login_AccountLogin_Response_20021Handler : AMHandler<Login_AccountLogin_Response_20021>
    {
        protected override void Run(ETModel.Session session, Login_AccountLogin_Response_20021 message)
        {
            UGUIComponent.Instance.DestroyUI(("MessageRequestingCanvas"));
            // The login canvas is fetched before the error check because error code 25 needs it to
            // switch panels.
            LoginCanvasComponent login = UGUIComponent.Instance.GetUI("LoginCanvas").GetComponent<LoginCanvasComponent>();
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { ErrorCodeString.GetString((ErrorCode)message.Error) });
                
                // Code 13 also opens BanCanvas with the ban text and end time. The general hint is
                // still shown first.
                if (message.Error == 13)
                {
	                UGUIComponent.Instance
		                .VisibleUI("BanCanvas", new object[] { "login", message.BanContent, message.BanToTime });
                }

                if (message.Error == 25)
                {
	                GlobalDataManager.AccountId = message.AccountId;
	                login.PanelMgr(LoginPaneType.RealName);
                }
                return;
            }

            GlobalDataManager.AccountId = message.AccountId;
            GlobalDataManager.Key = message.Key;
            // The key-login handler later joins this list-server address as "ip:port" to open the
            // List session.
            GlobalDataManager.ListServerIP = message.ListServerIp;
            GlobalDataManager.ListServerPort = message.ListServerPort;

            
            AccountConfigInfo accountConfigInfo =
                    LocalDataComponent.Instance.ReadBinaryDataObject<AccountConfigInfo>("UserAccount") ??
                    new AccountConfigInfo();

                // The input fields are read from LoginCanvas, so this must come before that canvas
                // is destroyed below.
                accountConfigInfo.account = login.LoginAccountInput.text;
                accountConfigInfo.password = login.LoginPasswordInput.text;
                
                string json = JsonHelper.ToJson(accountConfigInfo);
                LocalDataComponent.Instance.WriteBinaryDataObject("UserAccount", accountConfigInfo, json, true);
            

            SessionComponent.Instance.DisConnectSession(SessionType.Game);
            
            UGUIComponent.Instance.VisibleUI("ChooseServerCanvas");
            UGUIComponent.Instance.DestroyUI(("LoginCanvas"));
            LogComponent.Instance.AccountId = message.AccountId.ToString();
        LogComponent.Instance.Log("Login successful", UserBehaviorHelper.UserInfoToLogParamsSimple());
        }
    }
}
