/*
 * Removes one item from the local backpack cache and updates the UI. When KnapsackItems holds the
 * leaving UUID, the entry is removed first. Then the main canvas vial matching the item's config
 * id is refreshed, the item object is disposed, and the open backpack, NPC shop and warehouse
 * canvases are re-shown. An unknown UUID makes the message a no-op.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Items_Leave_The_Backpack_24152Handler : AMHandler<Notify_Self_Items_Leave_The_Backpack_24152>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Items_Leave_The_Backpack_24152 message)
        { 
            if (GlobalDataManager.KnapsackItems.ContainsKey(message.LeaveItemUUID))
            {
                // The object is read out before Remove, so its ConfigId is still available for the
                // vial check after the dictionary entry is gone.
                KnapsackDataItem item = GlobalDataManager.KnapsackItems[message.LeaveItemUUID];
                GlobalDataManager.KnapsackItems.Remove(message.LeaveItemUUID);
                // The checks are exclusive and tried in HP, MP, antidote order; any other config
                // id refreshes no vial.
                if (GlobalDataManager.HPIds.Contains(item.ConfigId))
                {
                    var mainCanvas = UGUIComponent.Instance.GetUI("MainCanvas");
                    if (mainCanvas != null)
                    {
                        var centerdown = mainCanvas.GetComponent<MainCanvasCenterDownPartComponent>();
                        if (centerdown != null)
                        {
                            centerdown.SetHPVial();
                        }
                    }
                }
                else if (GlobalDataManager.MPIds.Contains(item.ConfigId))
                {
                    var mainCanvas = UGUIComponent.Instance.GetUI("MainCanvas");
                    if (mainCanvas != null)
                    {
                        var centerdown = mainCanvas.GetComponent<MainCanvasCenterDownPartComponent>();
                        if (centerdown != null)
                        {
                            centerdown.SetMPVial();
                        }
                    }
                }
                else if (GlobalDataManager.JieDuId == item.ConfigId)
                {
                    var mainCanvas = UGUIComponent.Instance.GetUI("MainCanvas");
                    if (mainCanvas != null)
                    {
                        var centerdown = mainCanvas.GetComponent<MainCanvasCenterDownPartComponent>();
                        if (centerdown != null)
                        {
                            centerdown.SetAntidoteVial();
                        }
                    }
                }
                // Dispose comes after the last read of item.ConfigId; nothing below uses item
                // again.
                item.Dispose();
                // Each canvas is re-shown only if it exists, has its component and its panel is
                // active.
                UI search = UGUIComponent.Instance.GetUI("KnapsackCanvas");
                if (search != null)
                {
                    HKnapsackCanvasComponent component = search.GetComponent<HKnapsackCanvasComponent>();
                    if (component != null)
                    {
                        if (search.Panel.activeSelf)
                        {
                            component.OnVisible();
                        }
                    }
                }
                search = UGUIComponent.Instance.GetUI("NPCShopCanvas");
                if (search != null)
                {
                    NPCShopCanvasComponent component = search.GetComponent<NPCShopCanvasComponent>();
                    if (component != null)
                    {
                        if (search.Panel.activeSelf)
                        {
                            component.OnVisible();
                        }
                    }
                }
                search = UGUIComponent.Instance.GetUI("WareHouseCanvas");
                if (search != null)
                {
                    WareHouseCanvasComponent component = search.GetComponent<WareHouseCanvasComponent>();
                    if (component != null)
                    {
                        if (search.Panel.activeSelf)
                        {
                            component.OnVisible();
                        }
                    }
                }
            }
        }
    }
}
