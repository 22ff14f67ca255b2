/*
 * Keeps the client's friend, blacklist and friend-request lists in the FriendsData singleton in
 * step with server notifications. The enter handler appends the entries each message carries, and
 * the leave handler removes entries by UUID. After a list changes, the matching view on
 * FriendCanvas is redrawn if that canvas is loaded. When GameSetInfoTools.IsFriendApply is set,
 * new requests are answered at once with delete requests instead of being shown.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.Hotfix.Miracle.Common;
using Assets.Hotfix.Miracle.Common.DataComponent;

namespace ETHotfix
{ 
    [MessageHandler]
    public class Notify_Friend_Enter_20151Handler : AMHandler<Notify_Friend_Enter_20151>
    {
        protected override void Run(ETModel.Session session, Notify_Friend_Enter_20151 message)
        {
            // Entries are appended as received with no UUID check, so a UUID already in the list
            // gets a second entry; the redraw below runs only when the message carried at least
            // one entry.
            SimpleSingleton<FriendsData>.Instance.Friends.AddRange(message.EnteredAllFriend);
            if(message.EnteredAllFriend.count > 0)
            {
                // The null-conditional chain skips the redraw when FriendCanvas is not loaded or
                // lacks the component; FriendsData is updated either way.
                UGUIComponent.Instance.GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowFreindsList();
            }
            SimpleSingleton<FriendsData>.Instance.BlackList.AddRange(message.EnteredAllFriendInBlacklist);
            if (message.EnteredAllFriendInBlacklist.count > 0)
            {
                UGUIComponent.Instance.GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowBlackList();
            }
            SimpleSingleton<FriendsData>.Instance.AskFriends.AddRange(message.EnteredAllFriendRequest);
            if (message.EnteredAllFriendRequest.count > 0)
            {
                // With IsFriendApply set, each new request gets a Request_Delete_Friend_20134
                // carrying its UUID and the request list is not redrawn; the entries were still
                // appended to AskFriends above.
                if (GameSetInfoTools.IsFriendApply)
                {
                    foreach (var item in message.EnteredAllFriendRequest)
                    {
                        Request_Delete_Friend_20134 friend_20134 = new Request_Delete_Friend_20134();
                        friend_20134.EntityUUID = item.EntityUUID;
                        SessionComponent.Instance.SendMessage(friend_20134);
                    }
                }
                else
                {
                    UGUIComponent.Instance.GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowApplyForFriendList();
                }
            }
        }
    }

    [MessageHandler]
    public class Notify_Friend_Leave_20152Handler : AMHandler<Notify_Friend_Leave_20152>
    {
        protected override void Run(ETModel.Session session, Notify_Friend_Leave_20152 message)
        {
            // LeavedAllFriend holds UUIDs matched against EntityUUID; Find returns the first
            // match, so one entry is removed per UUID, and a UUID with no entry is skipped.
            foreach (var item in message.LeavedAllFriend)
            {
                Struct_Player_Online_Status struct_Player_Online_Status = SimpleSingleton<FriendsData>.Instance.Friends.Find((m => m.EntityUUID == item));
                if (struct_Player_Online_Status!=null)
                {
                    SimpleSingleton<FriendsData>.Instance.Friends.Remove(struct_Player_Online_Status);
                }
            }
            // The redraw depends on the message's count, not on how many entries were actually
            // removed.
            if (message.LeavedAllFriend.count > 0)
            {
                UGUIComponent.Instance.GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowFreindsList();
            }
            foreach (var item in message.LeavedAllFriendInBlacklist)
            {
                Struct_Player_Online_Status struct_Player_Online_Status = SimpleSingleton<FriendsData>.Instance.BlackList.Find((m => m.EntityUUID == item));
                if (struct_Player_Online_Status != null)
                {
                    SimpleSingleton<FriendsData>.Instance.BlackList.Remove(struct_Player_Online_Status);
                }
            }
            if (message.LeavedAllFriendInBlacklist.count > 0)
            {
                UGUIComponent.Instance.GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowBlackList();
            }
            foreach (var item in message.LeavedAllFriendRequest)
            {
                Struct_Player_Online_Status struct_Player_Online_Status = SimpleSingleton<FriendsData>.Instance.AskFriends.Find((m => m.EntityUUID == item));
                if (struct_Player_Online_Status != null)
                {
                    SimpleSingleton<FriendsData>.Instance.AskFriends.Remove(struct_Player_Online_Status);
                }
            }
            if (message.LeavedAllFriendRequest.count > 0)
            {
                UGUIComponent.Instance.GetUI("FriendCanvas")?.GetComponent<FriendCanvasComponent>()?.ShowApplyForFriendList();
            }
        }
    }
}
