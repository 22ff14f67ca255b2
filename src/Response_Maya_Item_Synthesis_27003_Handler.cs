/*
 * Processes the chaos item crafting result and follows the same steps as the other NPC crafting
 * replies. It logs the operation state to the server and shows a success or failure hint. While
 * the NPCGemMergeCanvas is open it removes the consumed items from NPCMergeItems and the canvas.
 * On success, if AddedItem has an equipment config, it creates the product, loads its model,
 * appends it to NPCMergeItems and places it on the canvas. The tips are reset and updated
 * afterwards.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Maya_Item_Synthesis_27003_Handler : AMHandler<Response_Maya_Item_Synthesis_27003>
    {
        protected override void Run(ETModel.Session session, Response_Maya_Item_Synthesis_27003 message)
        {
            if (message.Error == 0)
            {
                // The server receives the OperationState as a debug log entry before the client
                // changes anything.
                SessionComponent.Instance.SendMessage(new Debug_Log_22039
                {
                    Content = $"Chaos Item Crafting OperationState:{message.OperationState}",
                });
                
                if (message.OperationState == 0)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Chaos Item Crafted Successfully" });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Chaos Item Crafting Failed" });
                }
                
                // Matches are collected first so the shared list is not changed while it is
                // indexed; break prevents adding one item twice.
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

                // Both removals and the new item depend on at least one match and on the canvas
                // being open; otherwise NPCMergeItems stays as it was.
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
                                // Items are disposed right after leaving the list, so any other
                                // reference to them is no longer usable.
                                deleteList[i].Dispose();
                            }

                            bool isNeedUpdate = false;
                            for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                            {
                                // Every reported UUID is passed to the canvas, including ones that
                                // matched nothing in NPCMergeItems.
                                c.RemoveItemByUID(message.DeletedItemUUID[i]);
                            }

                            // The crafted item is added only when the state is 0 and the server
                            // sent AddedItem; otherwise only the deletions apply.
                            if (message.OperationState == 0 && message.AddedItem != null)
                            {
                                Struct_ItemInNpc_Status item = message.AddedItem;
                                
                                Config_Equipment equipConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(item.Index);
                                // When Index has no Config_Equipment entry, no data item, model or
                                // grid cell is created.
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
                                    // The level is set before the model is loaded, because the
                                    // load uses it.
                                    knapsackDataItem.ITEM_VALUE_LEVEL = item.ItemLevel;
                                    
                                    GameObject go = ResComponentHelper.LoadMyEquipObject(equipConfig, knapsackDataItem.ITEM_VALUE_LEVEL);
                                    go.SubUI();
                                    
                                    GlobalDataManager.NPCMergeItems.Add(knapsackDataItem);
                                    
                                    // The grid span is the size minus one from start cell 0,0.
                                    // Example: a 1 by 2 item passes 0 and 1.
                                    KnapsackGridData gridData = KnapsackTools.CreateGridData(0, 0,
                                        item.GridX - 1, item.GridY - 1, EquipmentPart.None);
                                    gridData.UID = knapsackDataItem.UUID;
                                    // The slot comes from the config's Slot cast through byte and
                                    // replaces the None passed to CreateGridData.
                                    gridData.EquipmentPart = (EquipmentPart)(byte)equipConfig.Slot;
                                    gridData.itemData = knapsackDataItem;
                                    c.AddKnapsackItem(gridData, go, false);
                                }
                            }

                            // isNeedUpdate is false on every path, so ResetTips and UpdateTips
                            // always run, in that order.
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
