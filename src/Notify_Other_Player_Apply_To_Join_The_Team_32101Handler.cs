/*
 * Handles another player's request to join the local player's team. If the requester is a friend
 * and auto-accept is on, a Request_Agree_Player_Application_32012 is sent at once. Otherwise the
 * request goes to MainCanvasLTComponent for the player to answer.
 */
using Assets.Hotfix.Miracle;
using Assets.Hotfix.Miracle.Common.DataComponent;
using ETModel;

namespace ETHotfix
{
    //其它玩家申请加入队伍
    [MessageHandler]
    public class Notify_Other_Player_Apply_To_Join_The_Team_32101Handler : AMHandler<Notify_Other_Player_Apply_To_Join_The_Team_32101>
    {
        protected override void Run(ETModel.Session session, Notify_Other_Player_Apply_To_Join_The_Team_32101 message)
        {
            Log.DebugYellow($"Player has requested to join your party:{message.PlayerName} :{OnHookSetInfoTools.IsAutoAccpet}");

            // Both conditions must hold, so a non-friend always reaches the prompt even when
            // auto-accept is on.
            if (IsFrend(message.PlayerUUID) && OnHookSetInfoTools.IsAutoAccpet)
            {
                Request_Agree_Player_Application_32012 request = new Request_Agree_Player_Application_32012();
                request.PlayerUUID = message.PlayerUUID;
                SessionComponent.Instance.SendMessage(request);
            }
            else
            {
                // The ?. drops the prompt when that canvas instance is null.
                MainCanvasLTComponent.instance?.ResponseJoinTeam(message.PlayerUUID, message.PlayerName);
            }
        }

        /// <summary>
        /// Scans the friends list in order, comparing EntityUUID with uid, and returns false when
        /// the list is empty or has no match.
        /// </summary>
        public bool IsFrend(long uid)
        {
            for (int i = 0; i < SimpleSingleton<FriendsData>.Instance.Friends.Count; i++)
            {
                if (SimpleSingleton<FriendsData>.Instance.Friends[i].EntityUUID == uid)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
