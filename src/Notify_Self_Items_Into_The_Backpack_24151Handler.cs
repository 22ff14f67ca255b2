/*
 * Merges items the server puts into the local backpack into KnapsackItems and refreshes the UI.
 * Each incoming item reuses the cached KnapsackDataItem with the same UID when one exists;
 * otherwise a new one is created. Its config id, position, size values, quantity and level are
 * then overwritten from the message. For every item, the main canvas HP and MP vials are
 * refreshed, plus the vial for the item's own kind. After all items are merged, whichever of the
 * backpack, NPC shop and warehouse canvases are open are re-shown once.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 自己的物品进入了背包
    /// </summary>
    [MessageHandler]
    public class Notify_Self_Items_Into_The_Backpack_24151Handler : AMHandler<Notify_Self_Items_Into_The_Backpack_24151>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Items_Into_The_Backpack_24151 message)
        {
            // An empty AllItems skips the loop, but open canvases are still re-shown below.
            foreach (var item in message.AllItems)
            {
                KnapsackDataItem Item = null;
                // Reusing the cached object means an item already present is updated in place
                // rather than replaced.
                if (GlobalDataManager.KnapsackItems.ContainsKey(item.ItemUID))
                {
                    Item = GlobalDataManager.KnapsackItems[item.ItemUID];
                }
                else
                {
                    Item = ObjectFactory.CreateWithId<KnapsackDataItem>(item.ItemUID);
                }
                // Every field below is overwritten even on reuse; any field not set here keeps its
                // earlier value on a reused object.
                Item.UUID = item.ItemUID;
                Item.ConfigId = item.Index;
                Item.PosInBackpackX = item.PosInBackpackX;
                Item.PosInBackpackY = item.PosInBackpackY;
                // GridX/GridY are stored in ITEM_VALUE_X/Y, separately from the PosInBackpackX/Y
                // position.
                Item.ITEM_VALUE_X = item.GridX;
                Item.ITEM_VALUE_Y = item.GridY;
                Item.ITEM_VALUE_QUANTITY = item.Quantity;
                Item.ITEM_VALUE_LEVEL = item.ItemLevel;
                // The indexer adds or overwrites, so a UID repeated within one message leaves a
                // single entry holding the last values.
                GlobalDataManager.KnapsackItems[item.ItemUID] = Item;
                UI mainUI = UGUIComponent.Instance.GetUI("MainCanvas");
                if (mainUI != null)
                {
                    MainCanvasCenterDownPartComponent mainCanvasCenterDownPartComponent = mainUI?.GetComponent<MainCanvasCenterDownPartComponent>();
                    if (mainCanvasCenterDownPartComponent != null)
                    {
                        // Both vials are refreshed for every item, whatever its kind.
                        mainCanvasCenterDownPartComponent.SetHPVial();
                        mainCanvasCenterDownPartComponent.SetMPVial();
                    }
                }

                // At most one of the HP, MP or antidote branches runs, checked in that order.
                if (GlobalDataManager.HPIds.Contains(Item.ConfigId))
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
                else if (GlobalDataManager.MPIds.Contains(Item.ConfigId))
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
                else if (GlobalDataManager.JieDuId == Item.ConfigId)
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
            }
            // These canvas refreshes run once after the loop; only a panel that exists, has its
            // component and is active gets OnVisible.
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
