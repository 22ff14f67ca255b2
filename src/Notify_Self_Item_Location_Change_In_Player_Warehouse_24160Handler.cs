/*
 * Updates the grid position of one of the local player's warehouse items and redraws the warehouse
 * page if its canvas is open. The item is found by a linear UUID scan of WareHouseItems, stopping
 * at the first match. Messages for other entities or unknown items change nothing.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Item_Location_Change_In_Player_Warehouse_24160Handler : AMHandler<Notify_Self_Item_Location_Change_In_Player_Warehouse_24160>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Item_Location_Change_In_Player_Warehouse_24160 message)
        { 
            if (message.EntityUUID == GlobalDataManager.LocalRoleUID)
            {
                int index = -1;
                for (int i = 0; i < GlobalDataManager.WareHouseItems.Count; i++)
                {
                    if(GlobalDataManager.WareHouseItems[i].UUID==message.ItemUUID)
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    // Warehouse coordinates are stored in the same PosInBackpackX/Y fields the
                    // backpack uses.
                    GlobalDataManager.WareHouseItems[index].PosInBackpackX = message.PosInWarehouseX;
                    GlobalDataManager.WareHouseItems[index].PosInBackpackY = message.PosInWarehouseY;

                    UI ui = UGUIComponent.Instance.GetUI("WareHouseCanvas");
                    if (ui != null)
                    {
                        WareHouseCanvasComponent component = ui.GetComponent<WareHouseCanvasComponent>();
                        if (component != null)
                        {
                            if (ui.Panel.activeSelf)
                            {
                                // The left panel is cleared before the page is rebuilt from the
                                // whole WareHouseItems list, the same pair of calls used when
                                // items enter or leave the warehouse.
                                component.ClearLeftPanel();
                                component.RefreshHouseCurrPage(GlobalDataManager.WareHouseItems);
                            }
                        }
                    }
                }
            }
        }
    }
}
