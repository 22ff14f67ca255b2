/*
 * Handles the reply to a gold gift.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Give_Away_Gold_Coins_24039Handler : AMHandler<Response_Give_Away_Gold_Coins_24039>
    {
        protected override void Run(ETModel.Session session, Response_Give_Away_Gold_Coins_24039 message)
        {
            if (message.Error == 0)
            {
                UGUIComponent
                        .Instance
                        .InVisibilityUI("SelectOtherPlayerCanvas");
                UGUIComponent
                        .Instance
                        .InVisibilityUI("KnapsackCanvas");
            }
            else
            {
                // On failure only a hint is shown, and both canvases stay open.
                UGUIComponent
                           .Instance
                           .VisibleUI("HintCanvas", "Gold gift failed");
            }
        }
    }
}
