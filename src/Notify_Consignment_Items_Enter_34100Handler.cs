/*
 * Rebuilds the local player's consignment caches from a full snapshot. It clears all three
 * collections, then for each entered item creates a KnapsackDataItem holding its UUID and config
 * id. That object is added to the UUID-keyed dictionary and to the list, the raw message item is
 * kept by UUID, and Consignment_Items_Enter is raised with it.
 */
using ETModel;
using ETHotfix.ConsignmentMsg;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Consignment_Items_Enter_34100Handler : AMHandler<Notify_Consignment_Items_Enter_34100>
    {
        protected override void Run(ETModel.Session session, Notify_Consignment_Items_Enter_34100 message)
        {
            GlobalDataManager.MyConsignmenItem.Clear();
            GlobalDataManager.ConsigItems.Clear();
            GlobalDataManager.MyConsignItems.Clear();
            foreach (var item in message.AllEnteredItems)
            {
                // Only UUID and ConfigId are set on the new object here.
                KnapsackDataItem dataitem = ObjectFactory.CreateWithId<KnapsackDataItem>(item.ItemUUID);
                dataitem.UUID = item.ItemUUID;
                dataitem.ConfigId = item.ItemIndex;
                // Dictionary.Add throws if the snapshot repeats an ItemUUID, which would stop the
                // loop partway through.
                GlobalDataManager.MyConsignmenItem.Add(item.ItemUUID, dataitem);
                // MyConsignItems is cleared before the loop, so each snapshot rebuilds it.
                GlobalDataManager.MyConsignItems.Add(dataitem);
                GlobalDataManager.ConsigItems.Add(item.ItemUUID, item);
                // The event fires once per item, after all three caches hold it.
                Game.EventManager.BroadCastEvent("Consignment_Items_Enter", item);
            }
        }
    }
}
