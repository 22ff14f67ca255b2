/*
 * Shows the server's message in the hint canvas when a gold deduction fails; a successful response
 * has no visible effect.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_DeductGolds_23211_Handler : AMHandler<Response_DeductGolds_23211>
    {
        protected override void Run(ETModel.Session session, Response_DeductGolds_23211 message)
        {
            if (message.Error != (int)ETModel.ErrorCode.ERR_Success)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, message.Message);
            }
        }
    }
}
