/*
 * Adds the skill IDs from an entered-skills message to the target's skill list without duplicates.
 * If the entity is spawned, its OwnSkills list is updated. Otherwise the IDs go into
 * GlobalDataManager.CacheOwnSkills under the target UUID, and the list is created on first use.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Skill_Enter_The_Entity_23158Handler : AMHandler<Notify_Self_Skill_Enter_The_Entity_23158>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Skill_Enter_The_Entity_23158 message)
        {
            UnitEntity entity = UnitEntityComponent.Instance.Get(message.TargetEntityUUID);
            if (entity != null)
            {
                // Each ID is added only if absent; for example, owning [1, 2] and receiving [2, 3]
                // leaves [1, 2, 3].
                for (int i = 0; i < message.EnteredAllSkillID.count; i++)//获取到现有的技能进行遍历
                {
                    int skill = message.EnteredAllSkillID[i];
                    if (!entity.OwnSkills.Contains(skill))
                    {
                        entity.OwnSkills.Add(skill);
                    }
                }
            }
            else
            {
                for (int i = 0; i < message.EnteredAllSkillID.count; i++)//获取到现有的技能进行遍历
                {
                    int skill = message.EnteredAllSkillID[i];
                    if (GlobalDataManager.CacheOwnSkills.TryGetValue(message.TargetEntityUUID, out System.Collections.Generic.List<int> own))
                    {
                        if (!own.Contains(skill))
                        {
                            own.Add(skill);
                        }
                    }
                    else
                    {
                        // When TryGetValue fails, a new list is created starting with the current
                        // skill. Later IDs in the same message then find that list through
                        // TryGetValue.
                        if (!GlobalDataManager.CacheOwnSkills.ContainsKey(message.TargetEntityUUID))
                        {
                            GlobalDataManager.CacheOwnSkills.Add(message.TargetEntityUUID, new System.Collections.Generic.List<int> { skill });
                        }
                        else
                        {
                            GlobalDataManager.CacheOwnSkills[message.TargetEntityUUID].Add(skill);
                        }
                    }
                }
            }
        }
    }
}
