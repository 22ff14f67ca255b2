/*
 * Processes the server's reply to buying an item from a player's stall. On success it removes the
 * bought item from the seller's cached stall list. If the seller is another player and their stall
 * panel is open, it then redraws that panel. On error it shows the mapped error text as a hint.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050Handler : AMHandler<Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050>
    {
        protected override void Run(ETModel.Session session, Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050 message)
        {
            if (message.Error == 0)
            {
                // Nothing changes when no stall list is cached for this seller or the item UUID is
                // not in it, so a second reply for the same item has no effect.
                if (GlobalDataManager.StallKnapsackItems.TryGetValue(message.SellerEntityUUID, out List<KnapsackDataItem> list))
                {
                    int index = -1;
                    // A linear scan finds the first entry with the purchased UUID; index stays -1
                    // when none matches.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].UUID == message.PurchasedItemUUID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index != -1)
                    {
                        list.RemoveAt(index);

                        // The panel is not refreshed when the local player is the seller.
                        if (GlobalDataManager.LocalRoleUID != message.SellerEntityUUID)
                        {
                            UI uI = UGUIComponent.Instance.GetUI(UIType.StallUpOtherPlayerCanvas);
                            if (uI != null)
                            {
                                StallUpOtherPlayerCanvasComponent c = uI.GetComponent<StallUpOtherPlayerCanvasComponent>();
                                if (c != null && uI.Panel.activeSelf)
                                {
                                    c.NewRefreshStallUpItems();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                string errorString = ErrorCodeString.GetString((ErrorCode)message.Error);

                // Error codes with no mapped text show no hint at all.
                if (!string.IsNullOrEmpty(errorString))
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, errorString);
                }
            }
        }
    }
}
