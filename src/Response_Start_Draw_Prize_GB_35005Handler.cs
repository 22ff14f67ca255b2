/*
 * Handles the reply to this draw request on ChouJiangCanvas with the same success and failure
 * paths as the 35001 handler, without its debug logging.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Start_Draw_Prize_GB_35005Handler : AMHandler<Response_Start_Draw_Prize_GB_35005>
    {
        protected override void Run(ETModel.Session session, Response_Start_Draw_Prize_GB_35005 message)
        {
            if (message.Error == 0)
            {
                // The prize index is taken straight from PrizesStatus.Id, and nothing happens if
                // the canvas or its component is absent.
                int index = message.PrizesStatus.Id;
                UI ui = UGUIComponent.Instance.GetUI("ChouJiangCanvas");
                ui?.GetComponent<ChouJiangCanvasComponent>()?.StartPrize(index);
            }
            else
            {
                // On any nonzero Error the mapped error text is shown and the lottery buttons are
                // re-enabled.
                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                UI ui = UGUIComponent.Instance.GetUI("ChouJiangCanvas");
                ui?.GetComponent<ChouJiangCanvasComponent>()?.EnableLotteryButtons(true);
            }
        }
    }
}
