/*
 * Processes the mount crafting result. It logs the operation state to the server and shows a
 * success or failure hint. It matches NPCMergeItems against the deleted UUIDs. While the
 * NPCGemMergeCanvas is open it removes and disposes the matched items and takes them off the
 * canvas. On success with an AddedItem whose Index has an equipment config, it builds the mount's
 * data item and model and adds it to both the list and the canvas. The tips are reset and updated
 * afterwards.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using Console = System.Console;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Mounts_Synthesis_27011_Handler : AMHandler<Response_Mounts_Synthesis_27011>
    {
        protected override void Run(ETModel.Session session, Response_Mounts_Synthesis_27011 message)
        {
            if (message.Error == 0)
            {
                // The state is reported to the server through Debug_Log_22039 ahead of the hint
                // and list changes.
                SessionComponent.Instance.SendMessage(new Debug_Log_22039
                {
                    Content = $"Mount Crafting OperationState:{message.OperationState}",
                });
                
                if (message.OperationState == 0)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Mount Crafted Successfully" });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Mount Crafting Failed" });
                }
                
                // Matches are gathered before any removal so NPCMergeItems is not changed while
                // the loop indexes it.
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

                // No match, or a missing or hidden canvas, leaves NPCMergeItems unchanged and adds
                // no new item even on success.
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
                                // Disposal follows removal from the shared list, so later code
                                // must not use these items.
                                deleteList[i].Dispose();
                            }

                            bool isNeedUpdate = false;
                            for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                            {
                                // The canvas is asked to drop every reported UUID, whether or not
                                // it matched a list entry.
                                c.RemoveItemByUID(message.DeletedItemUUID[i]);
                            }

                            // Only a successful state with a non-null AddedItem produces a new
                            // item; failures apply just the deletions.
                            if (message.OperationState == 0 && message.AddedItem != null)
                            {
                                Struct_ItemInNpc_Status item = message.AddedItem;
                                
                                Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(item.Index);
                                // A missing Config_Equipment entry for Index skips the new item
                                // entirely.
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
                                    knapsackDataItem.ITEM_VALUE_LEVEL = item.ItemLevel;
                                    
                                    // The model is loaded using ITEM_VALUE_LEVEL, so the level
                                    // must be set first.
                                    GameObject go = ResComponentHelper.LoadMyEquipObject(equipConfig, knapsackDataItem.ITEM_VALUE_LEVEL);
                                    go.SubUI();
                                    
                                    GlobalDataManager.NPCMergeItems.Add(knapsackDataItem);
                                    
                                    // The span passed is size minus one from cell 0,0. Example:
                                    // GridX 2 and GridY 2 pass 1 and 1.
                                    KnapsackGridData gridData = KnapsackTools.CreateGridData(0, 0,
                                        item.GridX - 1, item.GridY - 1, EquipmentPart.None);
                                    gridData.UID = knapsackDataItem.UUID;
                                    // The slot from the config, cast through byte, replaces the
                                    // None given at creation.
                                    gridData.EquipmentPart = (EquipmentPart)(byte)equipConfig.Slot;
                                    gridData.itemData = knapsackDataItem;
                                    c.AddKnapsackItem(gridData, go, false);
                                }
                            }

                            // isNeedUpdate stays false, so the tips are always reset and then
                            // updated.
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
