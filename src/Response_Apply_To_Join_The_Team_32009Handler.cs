/*
 * Shows the party leader's answer to the local player's join request.
 */
using ETModel;

namespace ETHotfix
{

    //响应申请加入队伍
    [MessageHandler]
    public class Response_Apply_To_Join_The_Team_32009Handler : AMHandler<Response_Apply_To_Join_The_Team_32009>
    {
        protected override void Run(ETModel.Session session, Response_Apply_To_Join_The_Team_32009 message)
        {
            if (message.Error == 0)
            {
                // Status 0 means approved and any other value means declined. Nothing is shown
                // when Error is non-zero.
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Party Leader <color=white>" + message.PlayerName + "</color>" + ((message.Status == 0) ? "Approved party join request" : "Party join request declined"));
            }
        }
    }
}
