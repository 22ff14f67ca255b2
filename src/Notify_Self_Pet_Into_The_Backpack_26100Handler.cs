/*
 * Rebuilds backpack pet data from the server list. PetsDic is emptied, then each pet gets a
 * KnapsackDataItem keyed by its ItemUUID. Its PetInfo is appended to the owner's list in PetInfos,
 * and the list is created the first time an owner appears. PetInfos is appended to, not cleared
 * first.
 */
using System.Collections.Generic;
using Assets.Hotfix.Miracle.Common;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 当宠物进入包裹
    /// </summary>
    [MessageHandler]
    public class Notify_Self_Pet_Into_The_Backpack_26100Handler : AMHandler<Notify_Self_Pet_Into_The_Backpack_26100>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Pet_Into_The_Backpack_26100 message)
        {
            // Clearing first means PetsDic holds only the pets in this message, with later
            // duplicates of an ItemUUID overwriting earlier ones.
            GlobalDataManager.PetsDic.Clear();
            foreach (var single in message.AllPet)
            {
                if (GlobalDataManager.PetInfos.ContainsKey(single.BelongPlayerUUID))
                {
                    GlobalDataManager.PetInfos[single.BelongPlayerUUID].Add(single.ToPetInfo());

                    //数据初始化
                    KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(single.ItemUUID);
                    item.UUID = single.ItemUUID;
                    GlobalDataManager.PetsDic[single.ItemUUID] = item;
                }
                else
                {
                    GlobalDataManager.PetInfos.Add(single.BelongPlayerUUID, new List<PetInfo> { single.ToPetInfo() });

                    //数据初始化
                    KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(single.ItemUUID);
                    item.UUID = single.ItemUUID;
                    GlobalDataManager.PetsDic[single.ItemUUID] = item;
                }
            }
        }
    }
}
