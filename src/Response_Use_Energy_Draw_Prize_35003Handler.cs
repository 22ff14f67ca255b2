/*
 * Handles the reply to an energy-based draw. Success starts the prize animation at
 * PrizesStatus.Id. Failure shows the mapped error, may reset the stored energy, and re-enables the
 * draw buttons.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Use_Energy_Draw_Prize_35003Handler : AMHandler<Response_Use_Energy_Draw_Prize_35003>
    {
        protected override void Run(ETModel.Session session, Response_Use_Energy_Draw_Prize_35003 message)
        {
            Debug.Log("Response_Use_Energy_Draw_Prize_35003 errorcode:" + message.Error.ToString());
            if (message.Error == 0)
            {
                int index = message.PrizesStatus.Id;
                Debug.Log("Response_Use_Energy_Draw_Prize_35003 : " + index.ToString());
                UI ui = UGUIComponent.Instance.GetUI("ChouJiangCanvas");
                ui?.GetComponent<ChouJiangCanvasComponent>()?.StartPrize(index);
            }
            else
            {

                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                // Only Error 159 resets energy, and other errors leave currLotteryEnergyValue
                // unchanged.
                if (message.Error == 159)    //奖券不足 期望情况不存在
                {
                    GlobalDataManager.currLotteryEnergyValue = 0;
                    // The reset is written three ways: the in-memory value, the local
                    // "LotteryEnergy" entry as the string "0", and a 0f event on the same channel
                    // the 35101 handler uses. As a result, anything reading the stored value or
                    // listening for the event sees 0.
                    LocalDataComponent.Instance.WriteBinaryDataString("LotteryEnergy", "0", true);

                    Game.EventManager.BroadCastEvent<float>("LOTTERY_ENERGY_VALUE_CHANGE", 0f);
                }
                UI ui = UGUIComponent.Instance.GetUI("ChouJiangCanvas");
                // The buttons are re-enabled for every error code, including 159.
                ui?.GetComponent<ChouJiangCanvasComponent>()?.EnableLotteryButtons(true);
            }
        }
    }
}
