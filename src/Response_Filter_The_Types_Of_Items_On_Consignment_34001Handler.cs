/*
 * Rebuilds the client's consignment caches from a filtered listing. All three collections are
 * cleared first. Each returned item then gets a KnapsackDataItem, stored under its UUID in
 * ConsignmenItem and appended to ConsignItems. Its raw status goes into BuyItems, where the
 * purchase handler later looks it up.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Filter_The_Types_Of_Items_On_Consignment_34001Handler : AMHandler<ConsignmentMsg.Response_Filter_The_Types_Of_Items_On_Consignment_34001>
    {
        protected override void Run(ETModel.Session session, ConsignmentMsg.Response_Filter_The_Types_Of_Items_On_Consignment_34001 message)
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
                // One "RefreshConsignment" event fires per item, paired with the page count, so an
                // empty result clears the caches and raises no event.
                Game.EventManager.BroadCastEvent<Pair<ConsignmentMsg.Struct_Item_Status, int>>("RefreshConsignment", new Pair<ConsignmentMsg.Struct_Item_Status, int>(item, message.PagesMax));
            }
        }
    }
}
