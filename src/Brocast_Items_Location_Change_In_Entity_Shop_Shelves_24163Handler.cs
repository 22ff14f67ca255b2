/*
 * Handles a broadcast that an item moved on an entity's stall or shop shelf. It finds that
 * entity's cached item list by EntityUUID, finds the item by UUID with a linear scan, and writes
 * the new grid position. Stall moves (IsUpAStall true) use StallKnapsackItems and then refresh
 * whichever stall panel shows that stall: the local player's own stall canvas or the canvas for
 * viewing another player's stall. Shop moves use ShopKnapsackItems and refresh nothing. An unknown
 * entity or item UUID makes the message a no-op.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163Handler : AMHandler<Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163>
    {
        protected override void Run(ETModel.Session session, Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163 message)
        {
            // IsUpAStall picks which per-entity cache is searched; both branches share the same
            // lookup-and-update steps.
            if (message.IsUpAStall)
            {
                if (GlobalDataManager.StallKnapsackItems.TryGetValue(message.EntityUUID, out List<KnapsackDataItem> Items))
                {
                    // -1 marks "not found"; the scan stops at the first matching UUID, so only one
                    // entry is updated if the list holds duplicates.
                    int index = -1;
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (Items[i].UUID == message.MovedItemUUID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index != -1)
                    {
                        // ChangedPosX/Y are cast to int, and the cached position is written before
                        // any UI refresh so the refresh reads the new value.
                        Items[index].PosInBackpackX = (int)message.ChangedPosX;
                        Items[index].PosInBackpackY = (int)message.ChangedPosY;
                        // Comparing the stall owner's UUID with the local role decides which
                        // canvas displays this stall.
                        if (GlobalDataManager.LocalRoleUID == message.EntityUUID)
                        {
                            //自己
                            var StallUpCanvas = UGUIComponent.Instance.GetUI("StallUpCanvas");
                            if (StallUpCanvas != null)
                            {
                                StallUpCanvasComponent component = StallUpCanvas.GetComponent<StallUpCanvasComponent>();
                                if (component != null)
                                {
                                    // Only a loaded, visible panel with its component attached is
                                    // refreshed; hidden or missing canvases are left alone.
                                    if (StallUpCanvas.Panel.activeSelf)
                                    {
                                        component.NewRefreshStallUpItems();
                                    }
                                }
                            }
                        }
                        else
                        {
                            //其他玩家
                            var StallUpOtherPlayerCanvas = UGUIComponent.Instance.GetUI("StallUpOtherPlayerCanvas");
                            if (StallUpOtherPlayerCanvas != null)
                            {
                                StallUpOtherPlayerCanvasComponent component = StallUpOtherPlayerCanvas.GetComponent<StallUpOtherPlayerCanvasComponent>();
                                if (component != null)
                                {
                                    if (StallUpOtherPlayerCanvas.Panel.activeSelf)
                                    {
                                        component.NewRefreshStallUpItems();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (GlobalDataManager.ShopKnapsackItems.TryGetValue(message.EntityUUID, out List<KnapsackDataItem> Items))
                {
                    int index = -1;
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (Items[i].UUID == message.MovedItemUUID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index != -1)
                    {
                        // Shop moves only update the cached position; no canvas is refreshed for
                        // them.
                        Items[index].PosInBackpackX = (int)message.ChangedPosX;
                        Items[index].PosInBackpackY = (int)message.ChangedPosY;
                    }
                }
            }
        }
    }
}
