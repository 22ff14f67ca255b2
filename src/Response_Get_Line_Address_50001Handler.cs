/*
 * Receives the game server address for a line and opens the Game session to it. It then either
 * re-enters the scene after a line switch or logs in with the account key for the first
 * connection. The chosen IP and port are stored in GlobalDataManager before either branch uses
 * them.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    //查看服务器列表的响应
    [MessageHandlerAttribute]
    class Response_Get_Line_Address_50001Handler : AMHandler<Response_Get_Line_Address_50001>
    {
        protected override void Run(ETModel.Session session, Response_Get_Line_Address_50001 message)
        {
            // The List session is dropped before anything else, whatever the result.
            SessionComponent.Instance.DisConnectSession(SessionType.List);

            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                return;
            }

            GlobalDataManager.ServerIP = message.GameServerIp;
            GlobalDataManager.ServerPort = message.GameServerPort;


            // On a line switch the order is: send Request_Close_Self_22900, disconnect the Game
            // session, connect to the new address, then send the re-entry request. The close
            // request therefore goes out before the old Game session is dropped, and the re-entry
            // request after the new one is opened.
            if (GlobalDataManager.isChangeLine)   //切换游戏线路
            {
                //主动下线          
                SessionComponent.Instance.SendMessage(new Request_Close_Self_22900());

                //关闭切换时的游戏ip
                SessionComponent.Instance.DisConnectSession(SessionType.Game);

                //连线图服务器
                SessionComponent.Instance.ConnectSession($"{GlobalDataManager.ServerIP}:{GlobalDataManager.ServerPort}", SessionType.Game);  //链接Game
                // Re-entry identifies the existing role with LocalRoleUID together with AccountId
                // and Key.
                Scene_ReEnterEnroll_Request_22050 request = new Scene_ReEnterEnroll_Request_22050
                {
                    EntryEntityUUID = GlobalDataManager.LocalRoleUID,
                    AccountID = GlobalDataManager.AccountId,
                    Key = GlobalDataManager.Key,
                };
                SessionComponent.Instance.SendMessage(request);
                // The current-line display is refreshed only if MainCanvas and its line component
                // exist.
                UI ui = UGUIComponent.Instance.GetUI("MainCanvas");
                if (ui != null)
                {
                    MainCanvasServerLineComponent mainCanvasServerLineViewComponent = ui.GetComponent<MainCanvasServerLineComponent>();
                    if (mainCanvasServerLineViewComponent != null)
                    {
                        mainCanvasServerLineViewComponent.RefreshCurrLineUI();
                    }
                }
                // Each completed switch path writes a log entry with the simplified user
                // parameters.
                LogComponent
                  .Instance
                  .Log("Switch line and reconnect.", UserBehaviorHelper.UserInfoToLogParamsSimple());
            }
            else  //第一次链接游戏线路
            {
                // On the first connection any existing Game session is closed before connecting,
                // and then a key login is sent instead of a re-entry request.
                SessionComponent.Instance.DisConnectSession(SessionType.Game);
                SessionComponent.Instance.ConnectSession($"{GlobalDataManager.ServerIP}:{GlobalDataManager.ServerPort}", SessionType.Game);
                //链接服务器
                SessionComponent.Instance.SendMessage(new Login_keyLogin_Request_20024()
                {
                    AccountId = GlobalDataManager.AccountId,
                    Key = GlobalDataManager.Key
                });
            }
        }
    }
}
