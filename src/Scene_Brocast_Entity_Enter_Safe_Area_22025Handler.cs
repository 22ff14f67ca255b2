/*
 * Applies server notices that entities entered a safe area. For the local role it sets IsSafeArea
 * and redraws flag, weapon and shield from the equipped items. For remote pets and roles it
 * updates their own safe state. For UUIDs with no entity on this client it stores the state in
 * CacheIsSafeAreas.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Entity_Enter_Safe_Area_22025Handler : AMHandler<Scene_Brocast_Entity_Enter_Safe_Area_22025>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Entity_Enter_Safe_Area_22025 message)
        {
            foreach (long uuid in message.EnteredEntityUUID)
            {
                UnitEntity unitEntity = UnitEntityComponent.Instance.Get(uuid);
                if (unitEntity != null)
                {
                    if (unitEntity == UnitEntityComponent.Instance.LocalRole)
                    {
                        GlobalDataManager.IsSafeArea = true;
                        var bodyComponent = unitEntity.GetComponent<RoleBodyComponent>();
                        // Flag, weapon and shield are each set again from KnapsackEquipmentItems
                        // after IsSafeArea changes. A slot with no equipped item has its nodes
                        // cleared instead.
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
                        // The animation update comes last, after IsSafeArea and all three slots
                        // are set.
                        bodyComponent.UpdateSafeAraAnim();
                    }
                    else
                    {
                        // Remote entities that are neither pets nor roles are not changed.
                        if (unitEntity is PetEntity pet)
                        {
                            // Pets only toggle their animator's safe state.
                            pet.GetComponent<PetAnimatorComponent>().SetIsSafe(true);
                        }
                        else if (unitEntity is RoleEntity)
                        {
                            var bodyComponent = unitEntity.GetComponent<RoleBodyComponent>();
                            // Remote_IsSafeArea is set before the weapon and shield are redrawn. A
                            // stored index of -1 leaves that slot untouched.
                            bodyComponent.Remote_IsSafeArea = true;
                            if (bodyComponent.Remote_WeaponIndex != -1)
                            {
                                bodyComponent.SetRemoteWeapon(bodyComponent.Remote_WeaponIndex, bodyComponent.Remote_WeaponLevel);
                            }
                            if (bodyComponent.Remote_ShieldIndex != -1)
                            {
                                bodyComponent.SetRemoteShield(bodyComponent.Remote_ShieldIndex, bodyComponent.Remote_ShieldLevel);
                            }
                            bodyComponent.UpdateSafeAraAnim();
                        }
                    }
                }
                else
                {
                    // With no entity on this client, the state is stored by UUID in
                    // CacheIsSafeAreas, overwriting any earlier value.
                    if (GlobalDataManager.CacheIsSafeAreas.ContainsKey(uuid))
                    {
                        GlobalDataManager.CacheIsSafeAreas[uuid] = true;
                    }
                    else
                    {
                        GlobalDataManager.CacheIsSafeAreas.Add(uuid, true);
                    }
                    // IsSafeArea is still set when the UUID is the local role's, even before its
                    // entity exists.
                    if (GlobalDataManager.LocalRoleUID == uuid)
                    {
                        GlobalDataManager.IsSafeArea = true;
                    }
                }
            }
        }
    }
}
