/*
 * Handles a broadcast that an entity removed the item in one slot. It drops that slot from the
 * client's equipment cache and clears the slot's equipment nodes on the entity's body. The local
 * role's item is removed from both KnapsackEquipmentItems and KnapsackEquipmentItemsList; another
 * player's item is removed from that player's OtherPlayerEquipmentItems dictionary. If the removed
 * item has a Config_FashionEquipment entry and a fashion object is recorded for the entity, the
 * fashion is hidden first.
 */
using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Entity_Take_Off_Items_23154Handler : AMHandler<Brocast_Entity_Take_Off_Items_23154>
    {
        protected override void Run(ETModel.Session session, Brocast_Entity_Take_Off_Items_23154 message)
        {
            EquipmentPart ePart = (EquipmentPart)(byte)message.SlotID;
            //先找到对应的unit
            UnitEntity unit = UnitEntityComponent.Instance.Get(message.EntityUUID);
            // Unknown entities are ignored entirely, so any cached equipment for them is left
            // unchanged.
            if (unit == null)
            {
                return;
            }

            //再找到它穿戴的该装备
            KnapsackDataItem dataItem;
            int i;
            if (unit == UnitEntityComponent.Instance.LocalRole)
            {
                if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(ePart, out dataItem))
                {
                    // This check must run before Remove below, because it reads the item's
                    // ConfigId from the dictionary.
                    if (!Equals(ConfigComponent.Instance.GetItem<Config_FashionEquipment>(GlobalDataManager.KnapsackEquipmentItems[ePart].ConfigId), null) && GlobalDataManager.RoleFashionGameObject.ContainsKey(unit.Id))
                    {
                        UnitEntityComponent.Instance.LocalRole.GetComponent<RoleBodyComponent>().HidFashion(GlobalDataManager.RoleFashionGameObject[unit.Id]);
                    }
                    GlobalDataManager.KnapsackEquipmentItems.Remove(ePart);

                    // The list entry is matched by the removed item's InstanceId, and only the
                    // first match is removed.
                    for (i = 0; i < GlobalDataManager.KnapsackEquipmentItemsList.Count; i++)
                    {
                        if (GlobalDataManager.KnapsackEquipmentItemsList[i].InstanceId == dataItem.InstanceId)
                        {
                            GlobalDataManager.KnapsackEquipmentItemsList.RemoveAt(i);
                            break;
                        }
                    }
                }
                // Nodes are cleared even when no cached item existed for the slot.
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleBodyComponent>().ClearEquipmentNodes(ePart);
            }
            else
            {
                if (GlobalDataManager.OtherPlayerEquipmentItems.TryGetValue(message.EntityUUID, out Dictionary<EquipmentPart, KnapsackDataItem> otherKnapsack))
                {
                    if (otherKnapsack.TryGetValue(ePart, out KnapsackDataItem otherItem) && !Equals(ConfigComponent.Instance.GetItem<Config_FashionEquipment>(otherItem.ConfigId), null) && GlobalDataManager.RoleFashionGameObject.ContainsKey(unit.Id))
                    {
                        unit.GetComponent<RoleBodyComponent>().HidFashion(GlobalDataManager.RoleFashionGameObject[unit.Id]);
                    }
                    otherKnapsack.Remove(ePart);
                }
                // As for the local role, the body nodes are cleared whether or not this player had
                // a cache entry.
                unit.GetComponent<RoleBodyComponent>().ClearEquipmentNodes(ePart);
            }
            
        }
    }
}
