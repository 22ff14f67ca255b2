/*
 * Applies broadcast equip events to the client's equipment caches and to the rendered bodies of
 * the affected roles. Each slot status is routed by entity UUID. The local role's items live in
 * KnapsackEquipmentItems, keyed by part, and also in KnapsackEquipmentItemsList. Each other player
 * gets a per-UUID part dictionary in OtherPlayerEquipmentItems. An existing entry for the slot is
 * updated in place; otherwise a KnapsackDataItem is created with the item UID as its id. After the
 * cache update, the RoleBodyComponent setter is chosen by slot and the safe-area animation is
 * refreshed.
 */
using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Entity_Put_On_Items_23153Handler : AMHandler<Brocast_Entity_Put_On_Items_23153>
    {
        protected override void Run(ETModel.Session session, Brocast_Entity_Put_On_Items_23153 message)
        {
            using (IEnumerator<Struct_ItemInSlot_Status> itemStatusEnumerator = message.AllItemStatus.GetEnumerator())
            {
                while (itemStatusEnumerator.MoveNext())
                {
                    Struct_ItemInSlot_Status itemStatus = itemStatusEnumerator.Current;
                    // SlotID is narrowed to a byte before the enum cast, so only its low eight
                    // bits choose the part; for example, 258 becomes part 2.
                    EquipmentPart ePart = (EquipmentPart)(byte)itemStatus.SlotID;
                    if (itemStatus.EntityUUID == GlobalDataManager.LocalRoleUID)
                    {

                        // Updating in place keeps the same object, so an item added by the branch
                        // below remains the instance held in KnapsackEquipmentItemsList and both
                        // collections stay in step.
                        if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(ePart, out KnapsackDataItem item))
                        {
                            item.UUID = itemStatus.ItemUID;
                            item.ConfigId = itemStatus.Index;
                            item.ITEM_VALUE_LEVEL = itemStatus.ItemLevel;
                        }
                        else
                        {//如果穿戴的部件第一次出来就为空白 那么这个时候得需要创造一个
                            // The first item seen in a slot is created and registered in both the
                            // part dictionary and the list. The take-off handler later removes it
                            // from the list by InstanceId.
                            item = ObjectFactory.CreateWithId<KnapsackDataItem>(itemStatus.ItemUID);
                            item.UUID = itemStatus.ItemUID;
                            item.ConfigId = itemStatus.Index;
                            item.ITEM_VALUE_LEVEL = itemStatus.ItemLevel;
                            GlobalDataManager.KnapsackEquipmentItems.Add((EquipmentPart)(byte)itemStatus.SlotID, item);
                            GlobalDataManager.KnapsackEquipmentItemsList.Add(item);
                        }
                        // The cache is updated even when no local role exists yet; only the visual
                        // update waits for it.
                        if (UnitEntityComponent.Instance.LocalRole != null)
                        {
                            RoleBodyComponent roleBodyCom = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleBodyComponent>();
                            // Weapon and shield use the local setters here, while the other-player
                            // branch uses SetRemoteWeapon and SetRemoteShield. Wing, flag and
                            // every other part use the same calls in both branches.
                            if (ePart == EquipmentPart.Weapon)
                            {
                                 roleBodyCom.SetWeapon(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else if (ePart == EquipmentPart.Shield)
                            {
                                roleBodyCom.SetShield(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else if (ePart == EquipmentPart.Wing)
                            {
                                roleBodyCom.SetWing(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else if (ePart == EquipmentPart.Flag)
                            {
                                roleBodyCom.SetFlag(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else
                            {
                                // Any part other than weapon, shield, wing and flag goes through
                                // SetEquipPart, which also receives the IsCloseBianShen setting.
                                roleBodyCom.SetEquipPart(itemStatus.Index, itemStatus.ItemLevel, GameSetInfoTools.IsCloseBianShen);
                            }
                            roleBodyCom.UpdateSafeAraAnim();
                        }
                    }
                    else//如果UID与本地的不一致，那么就需要对其他玩家进行操作
                    {
                        // Other players' caches are created on first use, per UUID and per part,
                        // and nothing in this handler removes them.
                        if (GlobalDataManager.OtherPlayerEquipmentItems.TryGetValue(itemStatus.EntityUUID, out Dictionary<EquipmentPart, KnapsackDataItem> otherKnapsackDatas))
                        {//查看缓存中是否有这个玩家的装备信息了，如果有就更新

                            if (otherKnapsackDatas.TryGetValue(ePart, out KnapsackDataItem item))
                            {
                                item.UUID = itemStatus.ItemUID;
                                item.ConfigId = itemStatus.Index;
                                item.ITEM_VALUE_LEVEL = itemStatus.ItemLevel;
                            }
                            else
                            {//如果穿戴的部件第一次出来就为空白 那么这个时候得需要创造一个
                                item = ObjectFactory.CreateWithId<KnapsackDataItem>(itemStatus.ItemUID);
                                item.UUID = itemStatus.ItemUID;
                                item.ConfigId = itemStatus.Index;
                                item.ITEM_VALUE_LEVEL = itemStatus.ItemLevel;
                                otherKnapsackDatas.Add((EquipmentPart)(byte)itemStatus.SlotID, item);
                            }
                        }
                        else
                        {//没有这个玩家的装备信息 那么创建一个
                            // No dictionary exists yet for this player, so one is created holding
                            // just this slot.
                            KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(itemStatus.ItemUID);
                            item.UUID = itemStatus.ItemUID;
                            item.ConfigId = itemStatus.Index;
                            item.ITEM_VALUE_LEVEL = itemStatus.ItemLevel;
                            Dictionary<EquipmentPart, KnapsackDataItem> newOtherKnapsackDatas = new Dictionary<EquipmentPart, KnapsackDataItem>();
                            newOtherKnapsackDatas.Add((EquipmentPart)(byte)itemStatus.SlotID, item);
                            GlobalDataManager.OtherPlayerEquipmentItems.Add(itemStatus.EntityUUID, newOtherKnapsackDatas);
                        }
                        //然后实例化出他的装备
                        RoleEntity otherRoleEntity = UnitEntityComponent.Instance.Get<RoleEntity>(itemStatus.EntityUUID);
                        if (otherRoleEntity != null)
                        {
                            RoleBodyComponent roleBodyCom = otherRoleEntity.GetComponent<RoleBodyComponent>();
                            if (ePart == EquipmentPart.Weapon)
                            {
                                roleBodyCom.SetRemoteWeapon(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else if (ePart == EquipmentPart.Shield)
                            {
                                roleBodyCom.SetRemoteShield(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else if (ePart == EquipmentPart.Wing)
                            {
                                roleBodyCom.SetWing(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else if (ePart == EquipmentPart.Flag)
                            {
                                roleBodyCom.SetFlag(itemStatus.Index, itemStatus.ItemLevel);
                            }
                            else
                            {
                                roleBodyCom.SetEquipPart(itemStatus.Index, itemStatus.ItemLevel, GameSetInfoTools.IsCloseBianShen);
                            }
                            roleBodyCom.UpdateSafeAraAnim();
                        }

                    }
                }
            }
        }
    }
}
