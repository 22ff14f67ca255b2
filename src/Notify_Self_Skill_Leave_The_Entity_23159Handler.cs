/*
 * Removes one skill from a spawned entity's OwnSkills. For the local role it also clears that
 * skill from the saved skill-bar layout and raises a skill-change event. A message for an entity
 * that is not spawned only produces the debug log.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Skill_Leave_The_Entity_23159Handler : AMHandler<Notify_Self_Skill_Leave_The_Entity_23159>
    {
        protected override void Run(ETModel.Session session, Notify_Self_Skill_Leave_The_Entity_23159 message)
        {
            Log.DebugRed($"Remove skill uid:{message.TargetEntityUUID}  skillIndex:{message.LeavedSkillID}");

            UnitEntity unitEntity = UnitEntityComponent.Instance.Get(message.TargetEntityUUID);
            if (unitEntity != null)
            {
                unitEntity.OwnSkills.Remove(message.LeavedSkillID);

                // 角色自身移除技能时也要进行技能栏位维护
                if (message.TargetEntityUUID == GlobalDataManager.LocalRoleUID)
                {
                    // The saved layout is read, edited and written back under the same SkillSort
                    // key; if nothing is stored, only the change event is raised.
                    LocalBinaryObject_SkillSort skillSortInfo = LocalDataComponent.Instance.ReadBinaryDataObject<LocalBinaryObject_SkillSort>(LocalBinaryDataKeys.SkillSort);
                    if (skillSortInfo != null)
                    {

                        // Every slot holding the skill in List1, List2 and Current is set to
                        // NoSkill, not just the first, so a skill placed in several slots is
                        // cleared from all of them.
                        for (int i = 0; i < skillSortInfo.List1.Length; i++)
                        {
                            if (skillSortInfo.List1[i] == message.LeavedSkillID)
                            {
                                skillSortInfo.List1[i] = (int)SkillSortIndex.NoSkill;
                            }
                        }

                        for (int i = 0; i < skillSortInfo.List2.Length; i++)
                        {
                            if (skillSortInfo.List2[i] == message.LeavedSkillID)
                            {
                                skillSortInfo.List2[i] = (int)SkillSortIndex.NoSkill;
                            }
                        }

                        for (int i = 0; i < skillSortInfo.Current.Length; i++)
                        {
                            if (skillSortInfo.Current[i] == message.LeavedSkillID)
                            {
                                skillSortInfo.Current[i] = (int)SkillSortIndex.NoSkill;
                            }
                        }
                        Log.DebugRed($"Save uid:{message.TargetEntityUUID}  baocun1:{JsonHelper.ToJson(skillSortInfo)}");

                        // Both the edited object and its LitJson text are passed to the write.
                        LocalDataComponent.Instance.WriteBinaryDataObject(LocalBinaryDataKeys.SkillSort, skillSortInfo, LitJson.JsonMapper.ToJson(skillSortInfo));
                    }
                    // The event is raised for the local role even when no saved layout existed.
                    Game.EventManager.BroadcastEvent("LOCAL_ROLE_SKILL_CHANGE");
                }
            }
        }
    }
}
