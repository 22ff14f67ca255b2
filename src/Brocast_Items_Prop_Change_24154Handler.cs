/*
 * Applies server-sent property changes to every client-side copy of each changed item. For each
 * entry in ChangedItemsProp it searches, by item UUID, the NPC merge list, the warehouse, the
 * consignment list, the pets dictionary, the equipped items, the per-entity stall and shop lists,
 * and the backpack dictionary, calling Set with the new properties on the first match in each. A
 * match in one cache does not stop the search of the others, since the same UUID may be cached in
 * several places. Equipment matches raise KNAPSACK_EQUIPMENT_PROP_CHANGE, and backpack matches
 * whose ConfigId is an HP, MP or antidote item refresh that vial on the main canvas.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Items_Prop_Change_24154Handler : AMHandler<Brocast_Items_Prop_Change_24154>
    {
        private static object _obj;

        protected override void Run(ETModel.Session session, Brocast_Items_Prop_Change_24154 message)
        {
            // Each changed item is handled on its own; an empty ChangedItemsProp does nothing.
            for (int m = 0; m < message.ChangedItemsProp.Count; m++)
            {
                Struct_Items_Properties Proper = message.ChangedItemsProp[m];
                long UUID = Proper.ItemUUID;
                KnapsackDataItem Item = null;
                bool IsHaveItem = false;

                //处理NPC合成物品栏道具属性变更
                for (int i = 0; i < GlobalDataManager.NPCMergeItems.Count; i++)
                {
                    // The break ends the scan, so only the first NPC merge entry with this UUID is
                    // updated; the warehouse and consignment loops below follow the same rule.
                    if (GlobalDataManager.NPCMergeItems[i].UUID == UUID)
                    {
                        GlobalDataManager.NPCMergeItems[i].Set(Proper.Properties);
                        IsHaveItem = true;
                        break;
                    }
                }

                //处理仓库物品栏道具属性变更
                for (int i = 0; i < GlobalDataManager.WareHouseItems.Count; i++)
                {
                    if (GlobalDataManager.WareHouseItems[i].UUID == UUID)
                    {
                        GlobalDataManager.WareHouseItems[i].Set(Proper.Properties);
                        IsHaveItem = true;
                        break;
                    }
                }
                //处理寄售物品栏道具属性变更
                for (int i = 0; i < GlobalDataManager.ConsignItems.Count; i++)
                {
                    if (GlobalDataManager.ConsignItems[i].UUID == UUID)
                    {
                        GlobalDataManager.ConsignItems[i].Set(Proper.Properties);
                        IsHaveItem = true;
                        break;
                    }
                }
                // Pets are matched by each value's UUID rather than by a key lookup; the break
                // leaves the foreach right after Set.
                foreach (var kv in GlobalDataManager.PetsDic)
                {
                    if (kv.Value.UUID == UUID)
                    {
                        kv.Value.Set(Proper.Properties);
                        IsHaveItem = true;
                        break;
                    }
                }
                //处理背包物品栏道具属性变更
                {
                    // The flag lets the event fire once, after the matching equipment item already
                    // holds its new values.
                    bool ischangeEquipment = false;
                    for (int i = 0; i < GlobalDataManager.KnapsackEquipmentItemsList.Count; i++)
                    {
                        KnapsackDataItem item = GlobalDataManager.KnapsackEquipmentItemsList[i];
                        if (item.UUID == UUID)
                        {
                            item.Set(Proper.Properties);
                            ischangeEquipment = true;
                            break;
                        }
                    }
                    if (ischangeEquipment)
                    {
                        // Listeners receive this event only after Set, so they read the updated
                        // properties.
                        Game.EventManager.BroadcastEvent("KNAPSACK_EQUIPMENT_PROP_CHANGE");
                    }
                    //摊位、商店
                    for (int i = 0; i < GlobalDataManager.StallKnapsackItemsList.Count; i++)
                    {
                        // StallKnapsackItemsList holds one item list per stall; the inner break
                        // stops at the match and the outer check exits once Item is set, so only
                        // the first match across all stalls is updated.
                        List<KnapsackDataItem> items = GlobalDataManager.StallKnapsackItemsList[i];
                        for (int j = 0; j < items.Count; j++)
                        {
                            KnapsackDataItem item = items[j];
                            if (item.UUID == UUID)
                            {
                                Item = item;
                                break;
                            }
                        }
                        if (Item != null)
                        {
                            break;
                        }
                    }
                    if (Item != null)
                    {
                        Item.Set(Proper.Properties);
                    }
                    // Item is reset before this loop so the shop search does not reuse a stall match.
                    Item = null;
                    // Same two-level search as for stalls, over each shop's item list.
                    for (int i = 0; i < GlobalDataManager.ShopKnapsackItemsList.Count; i++)
                    {
                        List<KnapsackDataItem> items = GlobalDataManager.ShopKnapsackItemsList[i];
                        for (int j = 0; j < items.Count; j++)
                        {
                            KnapsackDataItem item = items[j];
                            if (item.UUID == UUID)
                            {
                                Item = item;
                                break;
                            }
                        }
                        if (Item != null)
                        {
                            break;
                        }
                    }
                    if (Item != null)
                    {
                        Item.Set(Proper.Properties);
                    }
                    //背包
                    if (GlobalDataManager.KnapsackItems.TryGetValue(UUID, out Item))
                    {
                        // The backpack is looked up by UUID key; TryGetValue overwrites Item, so a
                        // shop match found above is not reused here.
                        Item.Set(Proper.Properties);
                        // The HP, MP and antidote checks are exclusive and tried in that order, so
                        // a ConfigId listed in HPIds refreshes only the HP vial.
                        if (GlobalDataManager.HPIds.Contains(Item.ConfigId))
                        {
                            // The vial refresh is skipped when the main canvas or its center-down
                            // part is not loaded.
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
                }
            }
        }
    }
}
