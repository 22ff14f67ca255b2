/*
 * Clears the local clan state when a broadcast says a clan was dismissed. It acts only if that
 * clan is the local player's own; broadcasts for other clans leave everything unchanged, including
 * their familyList entries.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Brocast_Dismiss_Family_28409Handler : AMHandler<Brocast_Dismiss_Family_28409>
    {
        protected override void Run(ETModel.Session session, Brocast_Dismiss_Family_28409 message)
        {
            if (GlobalDataManager.FamilyID == message.FamilyID)
            {
                GlobalDataManager.FamilyID = -1;
                GlobalDataManager.FamilyLevel = -1;
                GlobalDataManager.FamilyName = string.Empty;
                // The member list is emptied along with the ID, level and name reset above, so no
                // stale members remain once FamilyID is -1.
                SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Clear();
                if (SimpleSingleton<FamilyDataLists>.Instance.familyList.Exists(m => m.FamilyID == message.FamilyID))
                {
                    SimpleSingleton<FamilyDataLists>.Instance.familyList.RemoveAll(m => m.FamilyID == message.FamilyID);
                }
            }
                

        }
    }
}
