/*
 * Starts the lottery animation on the prize the server picked. On failure it shows the error and
 * turns the draw buttons back on.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Start_Draw_Prize_35001Handler : AMHandler<Response_Start_Draw_Prize_35001>
    {
        protected override void Run(ETModel.Session session, Response_Start_Draw_Prize_35001 message)
        {
            if (message.Error == 0)
            {
                
                // PrizesStatus.Id is passed to StartPrize unchanged as the prize index.
                int index = message.PrizesStatus.Id;
                Debug.Log("Response_Start_Draw_Prize_35001 : " + index.ToString());
                UI ui = UGUIComponent.Instance.GetUI("ChouJiangCanvas");
                ui?.GetComponent<ChouJiangCanvasComponent>()?.StartPrize(index);
            }
            else
            {
                // The buttons are re-enabled only on this failure path. Each call is
                // null-conditional, so a closed ChouJiangCanvas is skipped.
                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                UI ui = UGUIComponent.Instance.GetUI("ChouJiangCanvas");
                ui?.GetComponent<ChouJiangCanvasComponent>()?.EnableLotteryButtons(true);
            }
        }
    }
}
