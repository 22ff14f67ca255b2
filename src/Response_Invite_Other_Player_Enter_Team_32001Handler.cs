/*
 * Shows another player's answer to the local player's party invitation.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Invite_Other_Player_Enter_Team_32001Handler : AMHandler<Response_Invite_Other_Player_Enter_Team_32001>
    {
        protected override void Run(ETModel.Session session, Response_Invite_Other_Player_Enter_Team_32001 message)
        {
            if (message.Error == 0)
            {
                // Status 0 means accepted and any other value means declined. Nothing is shown
                // when Error is non-zero.
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Player <color=white>" + message.PlayerName + "</color>" + ((message.Status == 0) ? "Accepted party invite" : "Party invite declined"));
            }
        }
    }
}
