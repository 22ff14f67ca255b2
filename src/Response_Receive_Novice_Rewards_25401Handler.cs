/*
 * Broadcasts "SucceedTask" when a novice reward claim succeeds. Otherwise it shows the server's
 * message as a hint, using an empty string when the message is null.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Receive_Novice_Rewards_25401Handler : AMHandler<Response_Receive_Novice_Rewards_25401>
    {
        protected override void Run(ETModel.Session session, Response_Receive_Novice_Rewards_25401 message)
        {
            if (message.Error==0)
            {
                Game.EventManager.BroadcastEvent("SucceedTask");
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas",new object[] { message.Message ?? "" });
            }
        }
    }
}
