/*
 * Adds or replaces the local player's warehouse items from the server and redraws the open
 * warehouse page. For each incoming item it scans WareHouseItems for the same UUID and builds a
 * fresh KnapsackDataItem from the message fields. It then either appends that object or puts it in
 * the found slot, so existing items keep their place in the list. The page is rebuilt once, after
 * all items are merged.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Items_Into_The_Player_Warehouse_24157Handler : AMHandler<Notify_Self_Items_Into_The_Player_Warehouse_24157>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Items_Into_The_Player_Warehouse_24157 message)
        {
            foreach (var item in message.AllItems)
            {
                // -1 means the UUID is not in the warehouse yet; the scan stops at the first
                // match.
                int index = -1;
                for (int i = 0; i < GlobalDataManager.WareHouseItems.Count; i++)
                {
                    if (GlobalDataManager.WareHouseItems[i].UUID == item.ItemUID)
                    {
                        index = i;
                        break;
                    }
                }
                // A new object is made even when the UUID exists, and the old one is replaced
                // without being disposed.
                KnapsackDataItem it = ObjectFactory.CreateWithId<KnapsackDataItem>(item.ItemUID);
                it.ConfigId = item.Index;
                it.PosInBackpackX = item.PosInBackpackX;
                it.PosInBackpackY = item.PosInBackpackY;
                it.UUID = item.ItemUID;
                it.ITEM_VALUE_X = item.GridX;
                it.ITEM_VALUE_Y = item.GridY;
                it.ITEM_VALUE_QUANTITY = item.Quantity;
                it.ITEM_VALUE_LEVEL = item.ItemLevel;
                // New items go to the end of the list; existing ones keep their index.
                if (index == -1)
                {
                    GlobalDataManager.WareHouseItems.Add(it);
                }
                else
                {
                    GlobalDataManager.WareHouseItems[index] = it;
                }
            }
            UI ui = UGUIComponent.Instance.GetUI("WareHouseCanvas");
            if (ui != null)
            {
                WareHouseCanvasComponent component = ui.GetComponent<WareHouseCanvasComponent>();
                if (component != null)
                {
                    if (ui.Panel.activeSelf)
                    {
                        // Only an open warehouse canvas is cleared and rebuilt from the full list.
                        component.ClearLeftPanel();
                        component.RefreshHouseCurrPage(GlobalDataManager.WareHouseItems);
                    }
                }
            }
        }
    }
}
