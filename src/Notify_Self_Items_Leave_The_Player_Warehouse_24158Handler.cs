/*
 * Removes one item from the local warehouse list by UUID, disposes it, and redraws the warehouse
 * page if that canvas is open; an unknown UUID changes nothing.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Items_Leave_The_Player_Warehouse_24158Handler : AMHandler<Notify_Self_Items_Leave_The_Player_Warehouse_24158>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Items_Leave_The_Player_Warehouse_24158 message)
        {
            KnapsackDataItem data = null;
            // Only the first entry with the UUID is found; data stays null when none match.
            for (int i = 0; i < GlobalDataManager.WareHouseItems.Count; i++)
            {
                if(GlobalDataManager.WareHouseItems[i].UUID==message.LeaveItemUUID)
                {
                    data = GlobalDataManager.WareHouseItems[i];
                    break;
                }
            }
            if(data!=null)
            {
                // The item is taken out of the list before Dispose, so the redraw below, which
                // reads the list, never sees the disposed entry.
                GlobalDataManager.WareHouseItems.Remove(data);
                data.Dispose();
                UI ui = UGUIComponent.Instance.GetUI("WareHouseCanvas");
                if (ui != null)
                {
                    WareHouseCanvasComponent component = ui.GetComponent<WareHouseCanvasComponent>();
                    if (component != null)
                    {
                        if (ui.Panel.activeSelf)
                        {
                            component.ClearLeftPanel();
                            component.RefreshHouseCurrPage(GlobalDataManager.WareHouseItems);
                        }
                    }
                }
            }

        }
    }
}
