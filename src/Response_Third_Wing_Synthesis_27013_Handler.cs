/*
 * Handles the tier-3 wing crafting result. With a zero Error it sends the operation state to the
 * server's debug log and shows a crafted or failed hint. It then collects the NPCMergeItems whose
 * UUID is in DeletedItemUUID. Only when some were found and the NPCGemMergeCanvas panel is open
 * does it remove and dispose those items, clear their grid entries, add any crafted equipment and
 * reset the tips. A non-zero Error shows an invalid-combination hint instead.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Third_Wing_Synthesis_27013_Handler : AMHandler<Response_Third_Wing_Synthesis_27013>
    {
        protected override void Run(ETModel.Session session, Response_Third_Wing_Synthesis_27013 message)
        {
            if (message.Error == 0)
            {
                // The operation state is sent to the server as a Debug_Log_22039 message over the
                // current session.
                SessionComponent.Instance.SendMessage(new Debug_Log_22039()
                { 
                    Content = $"Tier 3 Wing Crafting OperationState:{message.OperationState}"
                    ,
                });
                
                //0:合成成功|1:合成失败 
                if (message.OperationState == 0)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Crafting Successful");
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Crafting Failed");
                }
                
                //需要在NPC合成面板中移除的item
                List<KnapsackDataItem> needRemoveItems = new List<KnapsackDataItem>();
                // Matches are collected first and removed later, so NPCMergeItems is not changed
                // while it is being indexed. The break after a match adds each item at most once.
                for (int i = 0; i < GlobalDataManager.NPCMergeItems.Count; i++)
                {
                    for (int j = 0; j < message.DeletedItemUUID.Count; j++)
                    {
                        if (GlobalDataManager.NPCMergeItems[i].UUID == message.DeletedItemUUID[j])
                        {
                            needRemoveItems.Add(GlobalDataManager.NPCMergeItems[i]);
                            break;
                        }
                    }
                }

                if(needRemoveItems.Count>0)
                {
                    UI ui = UGUIComponent.Instance.GetUI("NPCGemMergeCanvas");
                    if (ui != null)
                    {
                        NPCGemMergeCanvasComponent comp = ui.GetComponent<NPCGemMergeCanvasComponent>();
                        if (comp != null)
                        {
                            if (ui.Panel.activeSelf)
                            {
                                for (int i = 0; i < needRemoveItems.Count; i++)
                                {
                                    // Each item is taken out of NPCMergeItems before it is
                                    // disposed.
                                    GlobalDataManager.NPCMergeItems.Remove(needRemoveItems[i]);
                                    needRemoveItems[i].Dispose();
                                }

                                bool labelFlag = false;

                                //移除NPC背包
                                for (int i = 0; i < message.DeletedItemUUID.Count; i++)
                                {
                                    // Grid removal goes by every deleted UID, including UIDs that
                                    // had no entry in NPCMergeItems.
                                    comp.RemoveItemByUID(message.DeletedItemUUID[i]);
                                }

                                //添加合成出的新物品
                                if (message.OperationState == 0 && message.AddedItem != null)
                                {
                                    Struct_ItemInNpc_Status tmp = message.AddedItem;

                                    //根据Index读取配置表中配置，看是不是装备，不是则返回
                                    Config_Equipment equipConf = ConfigComponent.Instance.GetItem<Config_Equipment>(tmp.Index);
                                    // An Index with no equipment config produces no item, because
                                    // the crafted result must be equipment.
                                    if (!object.Equals(equipConf, null))
                                    {
                                        KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(tmp.ItemUID);
                                        item.UUID = tmp.ItemUID;
                                        item.ConfigId = tmp.Index;
                                        // Backpack position is zeroed because this item lives in
                                        // the NPC merge grid, not the backpack.
                                        item.PosInBackpackX = 0;
                                        item.PosInBackpackY = 0;
                                        item.ITEM_VALUE_X = tmp.GridX;
                                        item.ITEM_VALUE_Y = tmp.GridY;
                                        item.ITEM_VALUE_QUANTITY = tmp.Quantity;
                                        item.ITEM_VALUE_LEVEL = tmp.ItemLevel;
                                        GameObject obj = ResComponentHelper.LoadMyEquipObject(equipConf, item.ITEM_VALUE_LEVEL);
                                        obj.SubUI();
                                        GlobalDataManager.NPCMergeItems.Add(item);

                                        // The grid cell is built from origin 0,0 with GridX - 1
                                        // and GridY - 1, so a 2 by 4 item passes 1 and 3.
                                        KnapsackGridData data = KnapsackTools.CreateGridData(0,0,tmp.GridX - 1, tmp.GridY - 1, EquipmentPart.None);
                                        data.UID = item.UUID;
                                        // The EquipmentPart of None passed above is replaced with
                                        // the equipment config's Slot.
                                        data.EquipmentPart = (EquipmentPart)equipConf.Slot;
                                        data.itemData = item;
                                        comp.AddKnapsackItem(data, obj, false);
                                    }
                                }

                                if (!labelFlag)
                                {
                                    // Tips are cleared and then rebuilt after the grid contents
                                    // change.
                                    comp.ResetTips();
                                    comp.UpdateTips();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Invalid item combination, or insufficient zen");
            }
        }
    }
}
