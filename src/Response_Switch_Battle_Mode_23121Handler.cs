/*
 * Applies the server's battle mode reply. On success it stores NowBattleMode and broadcasts
 * LOCALROLE_PVPSTATUE; otherwise it shows the error text in HintCanvas.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 修改玩家战斗模式响应
    /// </summary>
    [MessageHandler]
    public class Response_Switch_Battle_Mode_23121Handler : AMHandler<Response_Switch_Battle_Mode_23121>
    {
        protected override void Run(ETModel.Session session, Response_Switch_Battle_Mode_23121 message)
        {
            if (message.Error == (int)ETModel.ErrorCode.ERR_Success)
            {
                // The mode is stored before the event fires, so listeners that read
                // GlobalDataManager.BattleModel see the new value.
                GlobalDataManager.BattleModel = message.NowBattleMode;
                //事件通知
                Game.EventManager.BroadcastEvent("LOCALROLE_PVPSTATUE");
            }
            else
            {
                UGUIComponent.Instance?.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                return;
            }
        }
    }
}
