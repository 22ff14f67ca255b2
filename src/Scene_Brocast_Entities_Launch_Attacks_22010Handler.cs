/*
 * Shows an attack broadcast between two entities on this client. Both the attacker and the target
 * must be present. The attacker's type then picks the reaction. Roles turn, animate and call Hit
 * on the target. Monsters, pets and summons pass the target to their own animator's Attack.
 */
using ETModel;

using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Entities_Launch_Attacks_22010Handler : AMHandler<Scene_Brocast_Entities_Launch_Attacks_22010>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Entities_Launch_Attacks_22010 message)
        {
            UnitEntity attackerEntity = UnitEntityComponent.Instance.Get(message.AttackerUUID); //攻击者
            // If either entity is unknown locally, the broadcast is dropped without effect.
            if (attackerEntity == null)
            {
                return;
            }

            UnitEntity hurtedEntity = UnitEntityComponent.Instance.Get(message.HurtedUUID); //受击者
            if (hurtedEntity == null)
            {
                return;
            }

            if (attackerEntity is RoleEntity)
            {
                // The local role is skipped here, so only remote roles are turned toward the
                // target and given the Attack trigger.
                if (attackerEntity != UnitEntityComponent.Instance.LocalRole)
                {
                    attackerEntity.LookAt(hurtedEntity.Transfrom.position);
                    attackerEntity.GetComponent<RoleAnimatorComponent>().Trigger("Attack");
                }
                // Hit runs for every role attacker, local or remote. The other attacker types do
                // not call Hit in this handler.
                hurtedEntity.Hit(attackerEntity, true, 0);

            }
            else if (attackerEntity is MonsterEntity)
            {
                attackerEntity.GetComponent<MonsterAnimatorComponent>().Attack(hurtedEntity);
            }
            else if (attackerEntity is PetEntity)
            {
                attackerEntity.GetComponent<PetAnimatorComponent>().Attack(hurtedEntity);
            }
            else if (attackerEntity is SummonEntity)
            {
                attackerEntity.GetComponent<SummonAnimatorComponent>().Attack(hurtedEntity);
            }
        }

        public void AttackerRole()
        {

        }
    }
}
