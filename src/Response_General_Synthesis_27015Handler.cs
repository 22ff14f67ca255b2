/*
 * Applies the result of a general item combination at the NPC merge panel. It reports the outcome
 * first. Then, if the panel is open, it removes the consumed items from
 * GlobalDataManager.NPCMergeItems and from the panel, and on success adds the created item to
 * both.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	using System;
	
	[MessageHandlerAttribute]
	public class Response_General_Synthesis_27015Handler : AMHandler<Response_General_Synthesis_27015>
	{
		protected override void Run(ETModel.Session session, Response_General_Synthesis_27015 message)
		{
		    Log.DebugBrown("Normal Combination" +JsonHelper.ToJson(message));

		    if (message.Error == 0)
		    {
		        // A debug log message carrying the operation state is sent back to the server
		        // before the outcome is shown.
		        SessionComponent.Instance.SendMessage(new Debug_Log_22039() { Content = $"Normal Combination OperationState:{message.OperationState}" });
                
                // Error 0 only means the request was accepted. OperationState then separates
                // success (0) from a failed combination, and the deletions below are applied in
                // both cases.
                if (message.OperationState == 0)  //成功
		        {
		            UGUIComponent.Instance.VisibleUI("HintCanvas",new object[]{"Combination Successful"});
		            AudioOptionComponent.Instance.PlaySkill("WupingHechen", 1);
		        }
		        else
		        {
		            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Combination Failed" });
                }

		        // Matches are gathered first and removed later, so NPCMergeItems is not modified
		        // while it is being iterated. The inner break collects each merge item at most
		        // once. For example, with merge items A, B, C and deleted ids [C, A], A and then C
		        // are collected.
		        List<KnapsackDataItem>deletedItems =new List<KnapsackDataItem>();

		        for (int i=0;i< GlobalDataManager.NPCMergeItems.Count;i++)
		        {
		            for (int j = 0; j < message.DeletedItemUUID.Count; j++)
		            {
		                if (GlobalDataManager.NPCMergeItems[i].UUID == message.DeletedItemUUID[j])
		                {
		                    deletedItems.Add(GlobalDataManager.NPCMergeItems[i]);
                            break;
		                }
		            }
                }

                // The list and the items are updated only when NPCGemMergeCanvas exists, has its
                // component and has an active panel. Otherwise the collected matches are dropped
                // and NPCMergeItems is left unchanged.
                if (deletedItems.Count > 0)
                {
                    var ui = UGUIComponent.Instance.GetUI("NPCGemMergeCanvas");
                    if (ui!=null)
                    {
                        NPCGemMergeCanvasComponent npcGemMergeCanvasComponent = ui.GetComponent<NPCGemMergeCanvasComponent>();
                        if (npcGemMergeCanvasComponent!=null&&ui.Panel.activeSelf)
                        {

                            for (int i = 0; i < deletedItems.Count; i++)
                            {
                                GlobalDataManager.NPCMergeItems.Remove(deletedItems[i]);
                                // Each removed item is disposed after it leaves the list, so it
                                // must not be used elsewhere afterwards.
                                deletedItems[i].Dispose();
                            }

                            var RemoveItem = false;


                            for (int j = 0; j < message.DeletedItemUUID.Count; j++)
                            {
                                // Panel entries are removed for every id in the message, including
                                // ids that matched no entry in NPCMergeItems.
                                npcGemMergeCanvasComponent.RemoveItemByUID(message.DeletedItemUUID[j]);
                            }


                            
                            // A new item is added only on success, with a non-null AddedItem and a
                            // Config_Equipment entry for its Index. Otherwise nothing is added.
                            if (message.OperationState == 0 && message.AddedItem != null)
                            {
                                Struct_ItemInNpc_Status addediItemInNpcStatus = message.AddedItem;
                                Config_Equipment config_Equipment = ConfigComponent.Instance.GetItem<Config_Equipment>(addediItemInNpcStatus.Index);
                                if (!object.Equals(config_Equipment, null))
                                {
                                    // The server's ItemUID serves both as the object's id and as
                                    // its UUID, and it also becomes the grid entry's UID below.
                                    KnapsackDataItem townStorehouseItem = ObjectFactory.CreateWithId<KnapsackDataItem>(addediItemInNpcStatus.ItemUID);
                                    townStorehouseItem.UUID = addediItemInNpcStatus.ItemUID;
                                    townStorehouseItem.ConfigId = addediItemInNpcStatus.Index;
                                    townStorehouseItem.PosInBackpackX = 0;
                                    townStorehouseItem.PosInBackpackY = 0;
                                    townStorehouseItem.ITEM_VALUE_X = addediItemInNpcStatus.GridX;
                                    townStorehouseItem.ITEM_VALUE_Y = addediItemInNpcStatus.GridY;
                                    townStorehouseItem.ITEM_VALUE_QUANTITY = addediItemInNpcStatus.Quantity;
                                    townStorehouseItem.ITEM_VALUE_LEVEL = addediItemInNpcStatus.ItemLevel;


                                    var obj = ResComponentHelper.LoadMyEquipObject(config_Equipment,townStorehouseItem.ITEM_VALUE_LEVEL);

                                    UnityEngineExtend.SubUI(obj);
                                    GlobalDataManager.NPCMergeItems.Add(townStorehouseItem);
                                    // The server's GridX and GridY are passed reduced by one, so
                                    // GridX 2 and GridY 3 become 1 and 2.
                                    KnapsackGridData item = KnapsackTools.CreateGridData(0, 0, addediItemInNpcStatus.GridX - 1, addediItemInNpcStatus.GridY - 1);
                                    item.UID = townStorehouseItem.UUID;
                                    item.EquipmentPart = (EquipmentPart)(byte)config_Equipment.Slot;
                                    item.itemData = townStorehouseItem;
                                    npcGemMergeCanvasComponent.AddKnapsackItem(item, obj,false);
                                }
                            }

                            // RemoveItem stays false in this method, so the tips are always reset
                            // and rebuilt once the panel branch is reached.
                            if (!RemoveItem)
                            {
                                npcGemMergeCanvasComponent.ResetTips();
                                npcGemMergeCanvasComponent.UpdateTips();
                            }
                        }
                    }
                }
                

            }
            else
            {
                // A nonzero error skips all item updates and shows a single fixed hint.
                UGUIComponent.Instance.VisibleUI("HintCanvas",new object[]{"Combination items do not match, or player has insufficient gold"});
            }
		    

		}
	}
}
