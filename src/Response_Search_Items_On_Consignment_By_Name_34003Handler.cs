/*
 * Rebuilds the consignment caches from a name search the same way the filter reply does. All three
 * collections are cleared. Each item is stored in ConsignmenItem and ConsignItems as a
 * KnapsackDataItem, and in BuyItems as its raw status for purchase lookups.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Search_Items_On_Consignment_By_Name_34003Handler : AMHandler<ConsignmentMsg.Response_Search_Items_On_Consignment_By_Name_34003>
    {
        protected override void Run(ETModel.Session session, ConsignmentMsg.Response_Search_Items_On_Consignment_By_Name_34003 message)
        {
            GlobalDataManager.ConsignmenItem.Clear();
            GlobalDataManager.BuyItems.Clear();
            GlobalDataManager.ConsignItems.Clear();
            foreach (var item in message.AllItemsStatus)
            {
                var itemuid = item.ItemUUID;
                KnapsackDataItem knapsackDataItem = ObjectFactory.CreateWithId<KnapsackDataItem>(itemuid, true);
                knapsackDataItem.UUID = item.ItemUUID;
                knapsackDataItem.ConfigId = item.ItemIndex;
                GlobalDataManager.ConsignmenItem.Add(item.ItemUUID, knapsackDataItem);
                GlobalDataManager.ConsignItems.Add(knapsackDataItem);
                GlobalDataManager.BuyItems.Add(item.ItemUUID, item);
                // Unlike the filter reply, each item raises
                // "Filter_The_Types_Of_Items_On_Consignment" with the page count. An empty search
                // clears the caches and raises no event.
                Game.EventManager.BroadCastEvent<Pair<ConsignmentMsg.Struct_Item_Status, int>>("Filter_The_Types_Of_Items_On_Consignment", new Pair<ConsignmentMsg.Struct_Item_Status, int>(item, message.PagesMax));

            }
            
        }
    }
}
