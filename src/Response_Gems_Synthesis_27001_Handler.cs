/*
 * Processes the gem crafting result. It reports the operation state back to the server as a debug
 * log, then shows a success or failure hint. It then matches NPCMergeItems against the UUIDs the
 * server deleted. The matches are removed, disposed and taken off the canvas only while the
 * NPCGemMergeCanvas is open. On success the first item left in the list gains one level before the
 * tips refresh.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Gems_Synthesis_27001_Handler : AMHandler<Response_Gems_Synthesis_27001>
    {
        protected override void Run(ETModel.Session session, Response_Gems_Synthesis_27001 message)
        {
            if (message.Error == 0)
            {
                SessionComponent.Instance.SendMessage(new Debug_Log_22039
                {
                    Content = $"Gem Crafting OperationState:{message.OperationState}",
                });
                
                // OperationState 0 means success and any other value means failure, both for this
                // hint and for the level increase further down.
                if (message.OperationState == 0)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Equipment Crafted Successfully" });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Equipment Crafting Failed" });
                }
                
                // Matches are gathered into a separate list first so NPCMergeItems is not changed
                // while it is being indexed; the inner break keeps each item from being added
                // twice.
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

                // If no deleted UUID is in NPCMergeItems, or the canvas is missing or hidden, the
                // list keeps every item.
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
                                deleteList[i].Dispose();
                            }

                            bool isNeedUpdate = false;
                            for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                            {
                                // Every UUID the server reports is removed from the canvas, even
                                // ones that had no entry in NPCMergeItems.
                                c.RemoveItemByUID(message.DeletedItemUUID[i]);
                            }

                            if (message.OperationState == 0)
                            {
                                // Example: an item at level 7 left at index 0 after the removals
                                // becomes level 8.
                                GlobalDataManager.NPCMergeItems[0].ITEM_VALUE_LEVEL += 1;
                            }

                            // isNeedUpdate stays false on this path, so UpdateTips always runs.
                            if (!isNeedUpdate)
                            {
                                c.UpdateTips();
                            }
                        }
                    }
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { $"Crafting items do not match, or the player has insufficient zen" });
            }
        }
    }
}
