/*
 * Plays a skill that one entity uses on another, then spawns the skill's hit effects. Only a role
 * caster applies Hit to the target; monsters, pets and summons just play their animation against
 * the target entity. Hit effects are placed at each AllEffectPos grid point, at the height
 * AstarComponent gives for that point.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Use_Skill_On_Entity_Brocast_22019Handler : AMHandler<Scene_Use_Skill_On_Entity_Brocast_22019>
    {
        protected override void Run(ETModel.Session session, Scene_Use_Skill_On_Entity_Brocast_22019 message)
        {
            UnitEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID);
            UnitEntity enemy = UnitEntityComponent.Instance.Get(message.AttackedEntityUUID);
            // If either the caster or the target UUID is not tracked, the handler ends before any
            // animation or effect.
            if (entity == null)
            {
                return;
            }

            if (enemy == null)
            {
                return;
            }

            //播放玩家动作
            RoleEntity roleEntity = entity as RoleEntity;
            if (roleEntity != null)
            {
                roleEntity.GetComponent<RoleSkillComponent>().PlaySkill(message.SkillID, message.AttackedEntityUUID);
                enemy.Hit(entity, true, message.SkillID);
            }
            else if (entity is MonsterEntity)
            {
                entity.GetComponent<MonsterAnimatorComponent>().PlaySkill(message.SkillID, enemy);
            }
            else if (entity is PetEntity)
            {
                entity.GetComponent<PetAnimatorComponent>().PlaySkill(message.SkillID, enemy);
            } else if(entity is SummonEntity) {
                entity.GetComponent<SummonAnimatorComponent>().PlaySkill(message.SkillID, enemy);
            }
            //被攻击位置特效
            Config_Skill skill = ConfigComponent.Instance.GetItem<Config_Skill>(message.SkillID);
            // With no Config_Skill entry the animation still plays but no effects spawn; each
            // effect is a new instance with unit scale and zero rotation.
            if (!Equals(skill, null))
            {
                foreach (var item in message.AllEffectPos)
                {
                    GameObject fireBallHit = ResourcesComponent.Instance.LoadGameObject(skill.HitEffect.ToABExtension(), skill.HitEffect);
                    fireBallHit.transform.position = AstarComponent.Instance.GetVectory3(item.PositionX, item.PositionY);
                    fireBallHit.transform.localScale = Vector3.one;
                    fireBallHit.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
    }
}
