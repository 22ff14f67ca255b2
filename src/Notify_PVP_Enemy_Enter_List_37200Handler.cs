/*
 * Merges the PVP enemies reported by the server into FriendsData's ChouRenList, matching by
 * EntityUUID. An entity already listed has its entry replaced by a fresh conversion, and an
 * unlisted one is appended, so repeated reports never add a second entry for the same entity.
 */
using ETModel;
using Assets.Hotfix.Miracle.Common.DataComponent;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_PVP_Enemy_Enter_List_37200Handler : AMHandler<Notify_PVP_Enemy_Enter_List_37200>
	{
		protected override void Run(ETModel.Session session, Notify_PVP_Enemy_Enter_List_37200 message)
		{
            //生成敌人
            foreach (var item in message.AllEnteredEnemy)
            {
                bool isAlreadyExist = false;

                // This is a linear search for each reported enemy; the first match is replaced and
                // the search stops.
                for (int i = 0; i < SimpleSingleton<FriendsData>.Instance.ChouRenList.Count; i++)
                {
                    if (SimpleSingleton<FriendsData>.Instance.ChouRenList[i].EntityUUID == item.EntityUUID)
                    {
                        SimpleSingleton<FriendsData>.Instance.ChouRenList[i] = ChangeData(item);
                        isAlreadyExist = true;
                        break;
                    }
                }
                    if(!isAlreadyExist)
                    SimpleSingleton<FriendsData>.Instance.ChouRenList.Add(ChangeData(item));
            }
		}
        /// <summary>
        /// Copies the id, name, scene and online state into a new Struct_Player_Online_Status;
        /// Online ends up as data.Online, the last value assigned.
        /// </summary>
        public Struct_Player_Online_Status ChangeData(Struct_Enemy_Status_In_PVP data)
        {
            Struct_Player_Online_Status result = new Struct_Player_Online_Status();
            result.EntityUUID = data.EntityUUID;
            result.Online = 0;
            result.PlayerName = data.Name;
            result.SceneID = data.SceneID;
            result.Online = data.Online;
            return result;
        }
    }
}
