/*
 * Applies broadcast status changes to nearby role entities. A pause flag toggles move-speed
 * scaling and skill use. A separate flag for transformation effects hides fashion or re-equips
 * certain parts. Entities that are unknown or are not a RoleEntity are skipped. The visibility
 * change runs only when the flag differs from the RoleBodyComponent's stored NotDisplayed value,
 * which is then set to match.
 */
using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Entity_State_Change_23001Handler : AMHandler<Brocast_Entity_State_Change_23001>
    {
        protected override void Run(ETModel.Session session, Brocast_Entity_State_Change_23001 message)
        {
            using (IEnumerator<Struct_Entity_Status> stateEnumerator = message.EntitiesStatus.GetEnumerator())
            {
                while (stateEnumerator.MoveNext())
                {
                    Struct_Entity_Status state = stateEnumerator.Current;
                    UnitEntity unitEntity = UnitEntityComponent.Instance.Get(state.EntityUUID);
                    if (unitEntity != null)
                    {//这个时候是每个附近的标准人（与其他实体）
                        if (unitEntity is RoleEntity roleEntity)
                        {
                            // When not paused, speed is scaled by the server's
                            // MovementDeceleration and skills are re-enabled; when paused,
                            // ScaleMoveSpeed gets 100 and skills are disabled.
                            if (state.PauseSelf == false)
                            {//解除眩晕
                                roleEntity.GetComponent<RoleMoveComponent>().ScaleMoveSpeed(state.MovementDeceleration);
                                roleEntity.GetComponent<RoleSkillComponent>().SetCanSkill(true);
                            }
                            else
                            {//眩晕
                                roleEntity.GetComponent<RoleMoveComponent>().ScaleMoveSpeed(100);
                                roleEntity.GetComponent<RoleSkillComponent>().SetCanSkill(false);
                            }
                            if(roleEntity.GetComponent<RoleBodyComponent>().NotDisplayed != state.TfEffectNotDisplayed)
                            {
                                if(state.TfEffectNotDisplayed)
                                {
                                    roleEntity.GetComponent<RoleBodyComponent>().HideFashion();
                                } 
                                else
                                {
                                    // Restoring reads parts only from OtherPlayerEquipmentItems;
                                    // if there is no entry for this UUID, nothing is re-equipped.
                                    if(GlobalDataManager.OtherPlayerEquipmentItems.TryGetValue(state.EntityUUID, out Dictionary<EquipmentPart,KnapsackDataItem> pepair))
                                    {
                                        
                                        // Only the parts with enum values 10 and 11 are
                                        // re-applied, each passing the now-false flag to
                                        // SetEquipPart.
                                        if(pepair.TryGetValue((EquipmentPart)10,out KnapsackDataItem item))
                                        {
                                            roleEntity.GetComponent<RoleBodyComponent>().SetEquipPart(item.ConfigId, item.ITEM_VALUE_LEVEL, state.TfEffectNotDisplayed);
                                        }
                                        if(pepair.TryGetValue((EquipmentPart)11,out KnapsackDataItem item1))
                                        {   
                                            roleEntity.GetComponent<RoleBodyComponent>().SetEquipPart(item1.ConfigId, item1.ITEM_VALUE_LEVEL, state.TfEffectNotDisplayed);
                                        }
                                    }
                                }
                                // The new value is stored after the change, so a repeated message
                                // with the same flag does no work.
                                roleEntity.GetComponent<RoleBodyComponent>().NotDisplayed = state.TfEffectNotDisplayed;

                            }
                        }
                    }
                }
            }
        }
    }
}
