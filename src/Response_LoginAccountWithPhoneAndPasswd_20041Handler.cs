/*
 * Handles the phone-and-password login response. It always removes the requesting overlay and then
 * branches on the error code. Every failure shows the server message in the hint canvas, and some
 * codes get extra handling: real-name authentication, an account ban, item shortage, and the
 * ERR_TimeLe code. On success it stores the account id, key and list-server address globally and
 * saves the typed credentials locally. It then moves from the login canvas to the server-selection
 * canvas and logs the login.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_LoginAccountWithPhoneAndPasswd_20041Handler : AMHandler<Response_LoginAccountWithPhoneAndPasswd_20041>
    {
        protected override void Run(ETModel.Session session, Response_LoginAccountWithPhoneAndPasswd_20041 message)
        {
            UGUIComponent.Instance.DestroyUI(UIType.MessageRequestingCanvas);
            Log.DebugBrown("This is the login success callback" + message.Error);

            if (message.Error != (int)ETModel.ErrorCode.ERR_Success)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
                // Stores the account id before switching the login canvas to its RealName panel.
                if (message.Error == (int)ETModel.ErrorCode.ERR_RealNameAuth)
                {
                    GlobalDataManager.AccountId = message.AccountId;
                    UGUIComponent.Instance.GetUI(UIType.LoginCanvas).GetComponent<LoginCanvasComponent>().PanelMgr(LoginPaneType.RealName);
                }
                else if (message.Error == (int)ETModel.ErrorCode.ERR_AccountBanUser)
                {
                    // The ban text and end time go to the confirm canvas with the "login"
                    // argument, after the generic hint already shown above.
                    UGUIComponent.Instance.VisibleUI(UIType.ConfirmCanvas, "login", message.BanContent, message.BanToTime);
                }
                else if(message.Error == (int)ETModel.ErrorCode.ERR_ItemAmountLack)
                {
                    // For this code and the ERR_TimeLe code below, a second hint with the text
                    // from ErrorCodeString follows the server message.
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, ErrorCodeString.GetString((ErrorCode)message.Error));
                }
                else if (message.Error == (int)ETModel.ErrorCode.ERR_TimeLe)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, ErrorCodeString.GetString((ErrorCode)message.Error));
                }
               
            }
            else
            {
                //初始化全局属性
                GlobalDataManager.AccountId = message.AccountId;
                GlobalDataManager.Key = message.Key;
                GlobalDataManager.ListServerIP = message.ListServerIp;
                GlobalDataManager.ListServerPort =  message.ListServerPort;
                // The login canvas must still exist here, because its input fields are read before
                // DestroyUI removes it below.
                LoginCanvasComponent ui = UGUIComponent.Instance.GetUI(UIType.LoginCanvas).GetComponent<LoginCanvasComponent>();
                // A saved record is reused if one exists, so it is updated rather than replaced;
                // otherwise a new record is created.
                AccountConfigInfo accountInfo = LocalDataComponent.Instance.ReadBinaryDataObject<AccountConfigInfo>("UserAccount")
                    ?? new AccountConfigInfo();
                accountInfo.IsAllow = true;
                accountInfo.account = ui.LoginAccountInput.text;
                accountInfo.password = ui.LoginPasswordInput.text;
                string jsonList = JsonHelper.ToJson(accountInfo);
                LocalDataComponent.Instance.WriteBinaryDataObject("UserAccount", accountInfo, jsonList);
                  
                UGUIComponent.Instance.VisibleUI(UIType.ChooseServerCanvas);
                UGUIComponent.Instance.DestroyUI(UIType.LoginCanvas);
                // The account id is set on LogComponent before the login is logged.
                LogComponent.Instance.AccountId = message.AccountId.ToString();
                LogComponent.Instance.Log("Login successful via mobile.", UserBehaviorHelper.UserInfoToLogParams(isLogin: true));
            }
        }
    }
}
