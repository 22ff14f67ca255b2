/*
 * Mirrors the enter handler for entities leaving a safe area, setting each safe flag to false. The
 * local role clears IsSafeArea and has flag, weapon and shield redrawn from equipped items. Remote
 * pets drop their animator's safe state, and other remote entities are updated through
 * RoleBodyComponent. UUIDs with no entity store false in CacheIsSafeAreas.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Entity_Leave_Safe_Area_22026Handler : AMHandler<Scene_Brocast_Entity_Leave_Safe_Area_22026>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Entity_Leave_Safe_Area_22026 message)
        {
            foreach (long uuid in message.LeavedEntityUUID)
            {
                UnitEntity unitEntity = UnitEntityComponent.Instance.Get(uuid);
                if (unitEntity != null)
                {
                    if (unitEntity == UnitEntityComponent.Instance.LocalRole)
                    {
                        // IsSafeArea is cleared before the slots are redrawn, so SetFlag,
                        // SetWeapon and SetShield run with the new value already in place.
                        GlobalDataManager.IsSafeArea = false;
                        var bodyComponent = unitEntity.GetComponent<RoleBodyComponent>();
                        // A slot with no equipped item in KnapsackEquipmentItems has its nodes
                        // cleared rather than left as drawn.
                        if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(EquipmentPart.Flag, out KnapsackDataItem flagItem))
                        {
                            bodyComponent.SetFlag(flagItem.ConfigId, flagItem.ITEM_VALUE_LEVEL);
                        }
                        else
                        {
                            bodyComponent.ClearEquipmentNodes(EquipmentPart.Flag);
                        }

                        if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(EquipmentPart.Weapon, out KnapsackDataItem weaponItem))
                        {
                            bodyComponent.SetWeapon(weaponItem.ConfigId, weaponItem.ITEM_VALUE_LEVEL);
                        }
                        else
                        {
                            bodyComponent.ClearEquipmentNodes(EquipmentPart.Weapon);
                        }

                        if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(EquipmentPart.Shield, out KnapsackDataItem shieldItem))
                        {
                            bodyComponent.SetShield(shieldItem.ConfigId, shieldItem.ITEM_VALUE_LEVEL);
                        }
                        else
                        {
                            bodyComponent.ClearEquipmentNodes(EquipmentPart.Shield);
                        }
                        // The safe-area animation is updated only after all three slots are
                        // handled.
                        bodyComponent.UpdateSafeAraAnim();
                    }
                    else
                    {
                        if (unitEntity is PetEntity pet)
                        {
                            // Pets only have their animator told they are no longer safe.
                            pet.GetComponent<PetAnimatorComponent>().SetIsSafe(false);
                        }
                        else
                        {
                            // Every non-pet here is treated as a role. The weapon and the shield
                            // are redrawn, as on entering.
                            var bodyComponent = unitEntity.GetComponent<RoleBodyComponent>();
                            bodyComponent.Remote_IsSafeArea = false;
                            // A stored index of -1 skips that slot, so only recorded weapon and
                            // shield values are redrawn, with Remote_IsSafeArea now false.
                            if (bodyComponent.Remote_WeaponIndex != -1)
                            {
                                bodyComponent.SetRemoteWeapon(bodyComponent.Remote_WeaponIndex, bodyComponent.Remote_WeaponLevel);
                            }
                            if (bodyComponent.Remote_ShieldIndex != -1)
                            {
                                bodyComponent.SetRemoteShield(bodyComponent.Remote_ShieldIndex, bodyComponent.Remote_ShieldLevel);
                            }
                            // As for the local role, the animation update comes after the
                            // equipment calls.
                            bodyComponent.UpdateSafeAraAnim();
                        }
                    }
                }
                else
                {
                    // With no entity present, false is cached by UUID, replacing any true left by
                    // an earlier enter notice.
                    if (GlobalDataManager.CacheIsSafeAreas.ContainsKey(uuid))
                    {
                        GlobalDataManager.CacheIsSafeAreas[uuid] = false;
                    }
                    else
                    {
                        GlobalDataManager.CacheIsSafeAreas.Add(uuid, false);
                    }
                    // The local role's global flag is cleared even when its entity is not present
                    // on this client.
                    if (GlobalDataManager.LocalRoleUID == uuid)
                    {
                        GlobalDataManager.IsSafeArea = false;
                    }
                }
            }


        }
    }
}
