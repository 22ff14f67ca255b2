/*
 * Keeps four lists of player online-status records, for friends, friend requests, the blacklist
 * and enemies.
 */
using ETHotfix;
using System.Collections.Generic;


namespace Assets.Hotfix.Miracle.Common.DataComponent
{
    public class FriendsData : SimpleSingleton<FriendsData>
    {
        //好友列表
        public List<Struct_Player_Online_Status> Friends = new List<Struct_Player_Online_Status>();
        //申请好友列表
        public List<Struct_Player_Online_Status> AskFriends = new List<Struct_Player_Online_Status>();
        //黑名单列表
        public List<Struct_Player_Online_Status> BlackList = new List<Struct_Player_Online_Status>();
        //仇人列表
        public List<Struct_Player_Online_Status> ChouRenList = new List<Struct_Player_Online_Status>();

        /// <summary>
        /// Empties all four lists in place, so any code holding one of these list references sees
        /// it cleared rather than replaced.
        /// </summary>
        public void Reset()
        {
            Friends.Clear();
            AskFriends.Clear();
            BlackList.Clear();
            ChouRenList.Clear();
        }
    }
}
