/*
 * Removes one pet, matched by UUID, from its owner's list in PetInfos and broadcasts
 * PET_DATA_REFRESH.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Pet_Leave_The_Backpack_26101Handler : AMHandler<Notify_Self_Pet_Leave_The_Backpack_26101>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Pet_Leave_The_Backpack_26101 message)
        {
            //从保存的宠物UUID集合中获取移除的宠物UUID 并将该宠物移除集合

            List<PetInfo> list;
            // An unknown owner returns with no event, while a known owner triggers the refresh
            // broadcast even if no pet matched.
            if (GlobalDataManager.PetInfos.TryGetValue(message.BelongPlayerUUID, out list))
            {
                //查找需要移除的宠物
                int index = -1;
                // Only the first pet with a matching UUID is removed; index stays -1 when none
                // match, and the list is left unchanged.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].UUID == message.LeavedPetUUID)
                    {
                        index = i;
                        break;
                    }
                }

                //移除该宠物
                if (index != -1) list.RemoveAt(index);

                Game.EventManager.BroadcastEvent(EventTypeId.PET_DATA_REFRESH);
            }
        }
    }
}
