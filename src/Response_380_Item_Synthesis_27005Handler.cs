/*
 * Handles the result of a 380 item crafting request. With no error, it sends a debug log of the
 * operation state back to the server, shows a success or failure hint, and collects the NPC merge
 * items whose UUID is in DeletedItemUUID. When such items exist and the gem merge canvas is open,
 * they are removed from NPCMergeItems and disposed, their slots are cleared from the canvas, and
 * its tips are reset and updated. A nonzero Error only shows the mismatch or insufficient-zen
 * hint.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_380_Item_Synthesis_27005Handler : AMHandler<Response_380_Item_Synthesis_27005>
    {
        protected override void Run(ETModel.Session session, Response_380_Item_Synthesis_27005 message)
        {
            Log.DebugYellow("Combine");  
            UnityEngine.Debug.Log(message.DeletedItemUUID.count);
            // Error 0 takes the result branch; any other value goes to the hint at the end.
            if (message.Error==0)
            {
                SessionComponent.Instance.SendMessage(new Debug_Log_22039() { Content = string.Format("Basic Crafting OperationState:{0}", message.OperationState) });
                // OperationState 0 gets the success hint and any other value the failure hint; in
                // both cases the deleted items are still handled below.
                if (message.OperationState==0)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "380 Item Successfully Crafted");
                } 
                else
                { 
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "380 Item Crafting Failed");
                }

                // Matches are gathered first and removed later, because removing from
                // NPCMergeItems while its index loop runs would skip entries.
                List<KnapsackDataItem> items=new List<KnapsackDataItem>();

                //收集NPC合成物品栏中被删除的道具
                for (int i = 0; i < GlobalDataManager.NPCMergeItems.Count; i++)
                {
                    // The inner break stops at the first matching UUID, so each merge item is
                    // added at most once.
                    for (int j = 0; j < message.DeletedItemUUID.Count; j++)
                    {
                        if (GlobalDataManager.NPCMergeItems[i].UUID == message.DeletedItemUUID[j])
                        {
                            items.Add(GlobalDataManager.NPCMergeItems[i]);
                            break;
                        }
                    }
                }

                if (items.Count > 0)
                {
                    var NPCGemMergeCanvas = UGUIComponent.Instance.GetUI("NPCGemMergeCanvas");
                    if (NPCGemMergeCanvas != null)
                    {
                        var component = NPCGemMergeCanvas.GetComponent<NPCGemMergeCanvasComponent>();
                        if (component != null)
                        {
                            // Removal and disposal happen only inside this open-panel check; while
                            // the canvas is closed, the matched items stay in NPCMergeItems.
                            if (NPCGemMergeCanvas.Panel.activeSelf)
                            { 
                                for (int i = 0; i < items.Count; i++)
                                {
                                    GlobalDataManager.NPCMergeItems.Remove(items[i]);
                                    items[i].Dispose();
                                }
                                // The canvas is given every deleted UUID from the message, not
                                // only those matched in NPCMergeItems.
                                for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                                {
                                    component.RemoveItemByUID(message.DeletedItemUUID[i]);
                                }
                                // Tips are reset before being updated, so they are rebuilt from
                                // the list after removal.
                                component.ResetTips();
                                component.UpdateTips();
                            }
                        }
                    }
                } 
                
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Crafting items do not match，or the player has insufficient zen");
            }
        }
    }
}
