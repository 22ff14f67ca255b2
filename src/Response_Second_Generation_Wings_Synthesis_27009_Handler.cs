/*
 * Processes the second-generation wing crafting result. It logs the operation state to the server
 * and shows a success or failure hint. While the NPCGemMergeCanvas is open and some deleted UUID
 * matches, it removes, disposes and takes off the canvas the consumed items in NPCMergeItems. On
 * success with an AddedItem that resolves to an equipment config, it creates the new wing's data
 * item and model, appends it to NPCMergeItems and places it on the canvas. The tips are reset and
 * updated afterwards.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using Console = System.Console;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Second_Generation_Wings_Synthesis_27009_Handler : AMHandler<Response_Second_Generation_Wings_Synthesis_27009>
    {
        protected override void Run(ETModel.Session session, Response_Second_Generation_Wings_Synthesis_27009 message)
        {
            if (message.Error == 0)
            {
                // The OperationState goes to the server as a Debug_Log_22039 entry before the UI
                // is touched.
                SessionComponent.Instance.SendMessage(new Debug_Log_22039
                {
                    Content = $"Tier 2 Wing Crafting OperationState:{message.OperationState}",
                });
                
                if (message.OperationState == 0)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Tier 2 Wings Crafted Successfully" });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Tier 2 Wings Crafting Failed" });
                }
                
                // Matches are collected before removal so NPCMergeItems is not changed during the
                // scan; break keeps each item from being added twice.
                List<KnapsackDataItem> deleteList = new List<KnapsackDataItem>();
                for (int j = 0; j < GlobalDataManager.NPCMergeItems.Count; j++)
                {
                    for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                    {
                        if (GlobalDataManager.NPCMergeItems[j].UUID == message.DeletedItemUUID[i])
                        {
                            deleteList.Add(GlobalDataManager.NPCMergeItems[j]);
                            break;
                        }
                    }
                }

                // With no match, or with the canvas missing or hidden, nothing is removed or
                // added, even on a successful craft.
                if (deleteList.Count > 0)
                {
                    UI ui = UGUIComponent.Instance.GetUI(UIType.NPCGemMergeCanvas);
                    if (ui != null)
                    {
                        NPCGemMergeCanvasComponent c = ui.GetComponent<NPCGemMergeCanvasComponent>();
                        if (c != null && ui.Panel.activeSelf)
                        {
                            for (int i = 0; i < deleteList.Count; i++)
                            {
                                GlobalDataManager.NPCMergeItems.Remove(deleteList[i]);
                                // Each item is disposed right after removal from the shared list,
                                // so references kept elsewhere become unusable.
                                deleteList[i].Dispose();
                            }

                            bool isNeedUpdate = false;
                            for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                            {
                                // All reported UUIDs are removed from the canvas, including any
                                // that had no list entry.
                                c.RemoveItemByUID(message.DeletedItemUUID[i]);
                            }

                            // Failure, or success without AddedItem, applies only the deletions.
                            if (message.OperationState == 0 && message.AddedItem != null)
                            {
                                Struct_ItemInNpc_Status item = message.AddedItem;
                                
                                Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(item.Index);
                                // If Index has no Config_Equipment entry, the crafted wing is
                                // neither added to the list nor placed.
                                if (!object.Equals(equipConfig, null))
                                {
                                    KnapsackDataItem knapsackDataItem = ObjectFactory.CreateWithId<KnapsackDataItem>(item.ItemUID, true);
                                    knapsackDataItem.UUID = item.ItemUID;
                                    knapsackDataItem.ConfigId = item.Index;
                                    knapsackDataItem.PosInBackpackX = 0;
                                    knapsackDataItem.PosInBackpackY = 0;
                                    knapsackDataItem.ITEM_VALUE_X = item.GridX;
                                    knapsackDataItem.ITEM_VALUE_Y = item.GridY;
                                    knapsackDataItem.ITEM_VALUE_QUANTITY = item.Quantity;
                                    // The level must be set before the model load below, which
                                    // reads it.
                                    knapsackDataItem.ITEM_VALUE_LEVEL = item.ItemLevel;
                                    
                                    GameObject go = ResComponentHelper.LoadMyEquipObject(equipConfig, knapsackDataItem.ITEM_VALUE_LEVEL);
                                    go.SubUI();

                                    GlobalDataManager.NPCMergeItems.Add(knapsackDataItem);
                                    
                                    // CreateGridData takes the span as size minus one from cell
                                    // 0,0. Example: GridX 3 and GridY 2 pass 2 and 1.
                                    KnapsackGridData gridData = KnapsackTools.CreateGridData(0, 0,
                                        item.GridX - 1, item.GridY - 1, EquipmentPart.None);
                                    gridData.UID = knapsackDataItem.UUID;
                                    // The config's Slot, cast through byte, replaces the
                                    // EquipmentPart.None passed at creation.
                                    gridData.EquipmentPart = (EquipmentPart)(byte)equipConfig.Slot;
                                    gridData.itemData = knapsackDataItem;
                                    c.AddKnapsackItem(gridData, go, false);
                                }
                            }

                            // isNeedUpdate is never set to true, so ResetTips and then UpdateTips
                            // always run.
                            if (!isNeedUpdate)
                            {
                                c.ResetTips();
                                c.UpdateTips();
                            }
                        }
                    }
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Invalid item combination, or insufficient zen" });
            }
        }
    }
}
