/*
 * Applies online-status changes to the three player lists in FriendsData: Friends, BlackList and
 * ChouRenList. The same pass runs on each list in turn. Every list entry is compared with every
 * changed player by EntityUUID, and a match replaces the whole entry with the message's record. A
 * list whose entries changed then triggers a redraw of the matching FriendCanvas view. A player
 * present in several lists is updated in each of them.
 */
using ETModel;
using Assets.Hotfix.Miracle.Common.DataComponent;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Notify_Player_Status_Change_20150Handler : AMHandler<Notify_Player_Status_Change_20150>
    {
        protected override void Run(ETModel.Session session, Notify_Player_Status_Change_20150 message)
        {
            Log.DebugBrown("Notify_Player_Status_Change_20150==>" + JsonHelper.ToJson(message));
            //好友在线状态改变
            bool refresh = false;
            // The outer loop walks the stored list and the inner loop walks the changes, so the
            // cost is list size times change count, for example 50 friends and 4 changes gives 200
            // comparisons.
            for (int i = 0; i < SimpleSingleton<FriendsData>.Instance.Friends.Count; i++)
            {
                var friend = SimpleSingleton<FriendsData>.Instance.Friends[i];
                for (int j = 0; j < message.AllChangedPlayer.Count; j++)
                {
                    if (message.AllChangedPlayer[j].EntityUUID == friend.EntityUUID)
                    {
                        // The stored element is replaced by the message object itself, not merged
                        // field by field, so every field of the entry comes from the message.
                        SimpleSingleton<FriendsData>.Instance.Friends[i] = message.AllChangedPlayer[j];
                        refresh = true;
                        // Only the first change with a matching EntityUUID is applied, and any
                        // later duplicate in the same message is ignored for that entry.
                        break;
                    }
                }
            }
            if(refresh)
            {
                // Nothing is redrawn when no entry matched. If FriendCanvas or its component is
                // absent, the null-conditional calls skip the redraw, and the data is still
                // updated.
                UGUIComponent
                   .Instance
                   .GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowFreindsList();
            };

            //黑名单在线状态改变
            bool flag = false;
            // Same matching pass as for Friends, here over BlackList, redrawing with
            // ShowBlackList.
            for (int i = 0; i < SimpleSingleton<FriendsData>.Instance.BlackList.Count; i++)
            {
                var friend = SimpleSingleton<FriendsData>.Instance.BlackList[i];
                for (int j = 0; j < message.AllChangedPlayer.Count; j++)
                {
                    if (message.AllChangedPlayer[j].EntityUUID == friend.EntityUUID)
                    {
                        SimpleSingleton<FriendsData>.Instance.BlackList[i] = message.AllChangedPlayer[j];
                        flag = true;
                        break;
                    }
                }
            }
            if (flag)
            {
                UGUIComponent
                   .Instance
                   .GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowBlackList();
            };

            //仇人列表在线状态改变
            bool flagChouRen = false;
            // Same pass over ChouRenList, redrawing with ShowChouRenList.
            for (int i = 0; i < SimpleSingleton<FriendsData>.Instance.ChouRenList.Count; i++)
            {
                var friend = SimpleSingleton<FriendsData>.Instance.ChouRenList[i];
                for (int j = 0; j < message.AllChangedPlayer.Count; j++)
                {
                    if (message.AllChangedPlayer[j].EntityUUID == friend.EntityUUID)
                    {
                        SimpleSingleton<FriendsData>.Instance.ChouRenList[i] = message.AllChangedPlayer[j];
                        flagChouRen = true;
                        break;
                    }
                }
            }
            if (flagChouRen)
            {
                UGUIComponent
                   .Instance
                   .GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowChouRenList();
            }
        }
    }
}
