/*
 * Turns another player's stall contents into client-side item data and opens the stall view. The
 * reply is used only if the error code is 0 and it arrived within the wait window after
 * OpenOtherStallTime. The target's existing list is cleared first. Each item is then built as a
 * KnapsackDataItem and put in the list for its own EntityUUID, replacing an entry with the same
 * item UID or appending. An open stall panel is refreshed, and if the target role is loaded the
 * stall and knapsack canvases are shown; otherwise a closed-stall hint appears.
 */
using System;
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Show_Other_Player_Stall_24043Handler : AMHandler<Response_Show_Other_Player_Stall_24043>
    {
        protected override void Run(ETModel.Session session, Response_Show_Other_Player_Stall_24043 message)
        {
            if (message.Error == 0) //成功
            {
                //如果长时间没有响应不去显示界面
                if (Time.time - GlobalDataManager.OpenOtherStallTime > GlobalDataManager.OpenOtherStallWaitTime)
                {
                    return;
                }
                
                //更新其他玩家摆摊物品数据
                List<KnapsackDataItem> stallItems;
                if (GlobalDataManager.StallKnapsackItems.TryGetValue(message.TargetPlayerUUID, out stallItems))
                {
                    // Clear keeps the same list object, so the reference held in
                    // StallKnapsackItemsList stays in sync.
                    stallItems.Clear();
                }
            
                for (int i = 0; i < message.AllItems.Count; i++)
                {
                    Struct_ItemInBackpack_Status tmp = message.AllItems[i];
                    long entityUUID = tmp.EntityUUID;
                    long itemUID = tmp.ItemUID;
                    KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(itemUID);
                    item.UUID = itemUID;
                    item.ConfigId = tmp.Index;
                    item.PosInBackpackX = tmp.PosInBackpackX;
                    item.PosInBackpackY = tmp.PosInBackpackY;
                    item.ITEM_VALUE_X = tmp.GridX;
                    item.ITEM_VALUE_Y = tmp.GridY;
                    item.ITEM_VALUE_QUANTITY = tmp.Quantity;
                    item.ITEM_VALUE_LEVEL = tmp.ItemLevel;

                    List<KnapsackDataItem> itemsList;
                    // Items are grouped by each item's own EntityUUID, not by TargetPlayerUUID.
                    if (GlobalDataManager.StallKnapsackItems.TryGetValue(entityUUID, out itemsList))
                    {
                        int findIndex = -1;
                        for (int j = 0; j < itemsList.Count; j++)
                        {
                            // This is a linear search by item UID, so if the message lists the
                            // same UID twice, the later item replaces the earlier one.
                            if (itemsList[j].UUID == itemUID)
                            {
                                findIndex = j;
                                break;
                            }
                        }
                        if (findIndex == -1)
                        {
                            itemsList.Add(item);
                        }
                        else
                        {
                            itemsList[findIndex] = item;
                        }
                    }
                    else
                    {
                        // The same new list instance goes into both the dictionary and
                        // StallKnapsackItemsList, so later changes made through either one show in
                        // both.
                        List<KnapsackDataItem> inner = new List<KnapsackDataItem> { item };
                        GlobalDataManager.StallKnapsackItems.Add(entityUUID, inner);
                        GlobalDataManager.StallKnapsackItemsList.Add(inner);
                    }
                }

                //刷新UI
                UI ui = UGUIComponent.Instance.GetUI("StallUpOtherPlayerCanvas");
                if (ui != null)
                {
                    StallUpOtherPlayerCanvasComponent comp = ui.GetComponent<StallUpOtherPlayerCanvasComponent>();
                    if (comp != null)
                    {
                        // The panel is refreshed only while it is visible; a hidden panel is left
                        // as is.
                        if (ui.Panel.activeSelf)
                        {
                            comp.NewRefreshStallUpItems();
                        }
                    }
                }

                //显示查看其他玩家摆摊界面
                RoleEntity targetRole = UnitEntityComponent.Instance.Get<RoleEntity>(message.TargetPlayerUUID);
                if (targetRole != null)
                {
                    //优先显示玩家摆摊属性面板
                    List<KnapsackDataItem> itemsList;
                    // The stall panel opens only if the target has an entry in StallKnapsackItems,
                    // which exists once any reply has stored items for that UUID.
                    if (GlobalDataManager.StallKnapsackItems.TryGetValue(message.TargetPlayerUUID, out itemsList))
                    {
                        string stallUpName = targetRole.GetComponent<UnitEntityTopStallUpComponent>().StallUpName;
                        UGUIComponent.Instance.VisibleUI("StallUpOtherPlayerCanvas", message.TargetPlayerUUID, stallUpName);
                        //顺便打开背包，让此时本机玩家还可以操作背包
                        UGUIComponent.Instance.VisibleUI("KnapsackCanvas");
                    }
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "The stall is closed");
                }
                
                // Resetting this marks the request as answered.
                GlobalDataManager.OpenOtherStallTime = 0;
            }
        }
    }
}
