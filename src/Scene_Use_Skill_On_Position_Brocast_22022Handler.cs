/*
 * Plays a skill aimed at a ground position. The caster turns toward the point. Roles and bosses
 * play the skill and apply Hit to every locked entity still present, pets and summons apply the
 * same hits and then play their animation with no target entity, and other monsters only log an
 * error. Hit effects spawn at each AllEffectPos at the caster's height rather than the grid
 * height.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Use_Skill_On_Position_Brocast_22022Handler : AMHandler<Scene_Use_Skill_On_Position_Brocast_22022>
    {
        protected override void Run(ETModel.Session session, Scene_Use_Skill_On_Position_Brocast_22022 message)
        {
            UnitEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID);
            // hitPos is computed before the null check but is used only after it.
            Vector3 hitPos = AstarComponent.Instance.GetVectory3(message.Posx, message.Posy);
            if (entity == null)
            {
                return;
            }
            // Setting the target's y to the caster's height makes LookAt turn only about the
            // vertical axis, so the caster doesn't tilt when the point is higher or lower.
            hitPos.y = entity.Transfrom.position.y;
            entity.Transfrom.LookAt(hitPos);
            Config_Skill skill;
            if (entity is RoleEntity)
            {
                entity.GetComponent<RoleSkillComponent>().PlaySkill(message.SkillID, 0);
                foreach (var locked in message.LockedEntityUUID)
                {
                    UnitEntity enemy = UnitEntityComponent.Instance.Get(locked);
                    if (enemy != null)
                    {
                        enemy.Hit(entity, true, message.SkillID);
                    }
                }
            }     
            else if (entity is MonsterEntity)
            {

                // A monster that is a BossEntity plays the skill with no target entity; a plain
                // monster goes to the else branch, logs the SkillID and plays nothing, though the
                // effects below still spawn.
                BossEntity bossEntity = entity as BossEntity;
                if (bossEntity != null)
                {
                    bossEntity.GetComponent<MonsterAnimatorComponent>().PlaySkill(message.SkillID, null);
                    foreach (var locked in message.LockedEntityUUID)
                    {
                        UnitEntity enemy = UnitEntityComponent.Instance.Get(locked);
                        if (enemy != null)
                        {
                            enemy.Hit(entity, true, message.SkillID);
                        }
                    }
                }
                else
                {
                    Log.Error("Modified skill can only be used by players : " + message.SkillID.ToString());
                }
            }
            else if (entity is PetEntity || entity is SummonEntity)
            {
                // Pets and summons hit every present locked entity before their animation starts.
                UnitEntity lockedEntity = null;
                foreach (var locked in message.LockedEntityUUID)
                {
                    UnitEntity enemy = UnitEntityComponent.Instance.Get(locked);
                    if (lockedEntity == null)
                    {
                        lockedEntity = enemy;
                    }
                    if (enemy != null)
                    {
                      
                        enemy.Hit(entity, true, message.SkillID);
                    }
                }
                if (entity is PetEntity)
                {
                    entity.GetComponent<PetAnimatorComponent>().PlaySkill(message.SkillID, null);
                } else if (entity is SummonEntity) {
                    entity.GetComponent<SummonAnimatorComponent>().PlaySkill(message.SkillID, null);
                }
            }
            skill = ConfigComponent.Instance.GetItem<Config_Skill>(message.SkillID);
            if (!Equals(skill, null))
            {
                foreach (var item in message.AllEffectPos)
                {
                    GameObject fireBallHit = ResourcesComponent.Instance.LoadGameObject(skill.HitEffect.ToABExtension(), skill.HitEffect);
                    Vector3 tmp = AstarComponent.Instance.GetVectory3(item.PositionX, item.PositionY);
                    // Each effect's y is overwritten with the caster's current y; for example, a
                    // grid point at y 2 with the caster at y 5 puts the effect at y 5.
                    tmp.y = entity.Transfrom.position.y;
                    fireBallHit.transform.position = tmp;
                    fireBallHit.transform.localScale = Vector3.one;
                    fireBallHit.transform.localEulerAngles = Vector3.zero;
                }
            }
        }
    }
}
