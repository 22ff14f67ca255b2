using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A role's attacks and skills. The local role attacks or casts on the selected target when the attack
    /// or a skill button is pressed (and when auto-battle asks): it plays its own move at once and tells
    /// the server; the moves of other roles come from the server's broadcasts (PlaySkill).
    /// </summary>
    public class RoleSkillComponent : Component, IAwake
    {
        private RoleEntity role;
        private bool canSkill = true;
        private bool isLocal;

        public void Awake()
        {
            this.role = this.GetParent<RoleEntity>();
            this.isLocal = this.role == UnitEntityComponent.Instance.LocalRole;
            if (this.isLocal)
            {
                Game.EventManager.AddEventHandler("UI_ATTACKBTN", this.OnAttackBtn);
                Game.EventManager.AddEventHandler<int>("UI_SKILLBTN", this.OnSkillBtn);
            }
        }

        private void OnAttackBtn()
        {
            if (GlobalDataManager.currSelectEntity != null)
            {
                this.OnHookAttack(GlobalDataManager.currSelectEntity);
            }
        }

        private void OnSkillBtn(int skillId)
        {
            if (GlobalDataManager.currSelectEntity != null)
            {
                this.OnHookUseSkill(GlobalDataManager.currSelectEntity, skillId);
            }
        }

        /// <summary>A normal attack on the target.</summary>
        public void OnHookAttack(UnitEntity target)
        {
            if (this.role.IsDie || target == null)
            {
                return;
            }
            this.role.LookAt(target.Transfrom.position);
            this.role.GetComponent<RoleAnimatorComponent>()?.Trigger("Attack");
            SessionComponent.Instance.SendMessage(new Player_Hit_Entity_Request_22008 { EntityUUID = target.Id, Timestamp = TimeHelper.ClientNow() });
        }

        /// <summary>Casts a skill on the target; the server's broadcast plays it.</summary>
        public void OnHookUseSkill(UnitEntity target, int skillId)
        {
            if (!this.canSkill || this.role.IsDie || target == null || skillId == 0)
            {
                return;
            }
            SessionComponent.Instance.SendMessage(new Scene_Use_Skill_On_Entity_Request_22017 { EntityUUID = target.Id, SkillID = skillId, Timestamp = TimeHelper.ClientNow() });
        }

        /// <summary>Turns the role to the target, if it is known here, and plays the skill's animation.</summary>
        public void PlaySkill(int skillId, long targetId)
        {
            UnitEntity target = UnitEntityComponent.Instance.Get(targetId);
            if (target != null)
            {
                this.role.LookAt(target.Transfrom.position);
            }
            Config_Skill config = ConfigComponent.Instance.GetItem<Config_Skill>(skillId);
            if (config != null)
            {
                this.role.GetComponent<RoleAnimatorComponent>()?.Trigger(config.AnimatorTriggerIndex);
            }
        }

        /// <summary>Whether the role may cast skills (a state such as silence forbids it).</summary>
        public void SetCanSkill(bool can)
        {
            this.canSkill = can;
        }

        /// <summary>How far (in grid cells) the normal attack of a class reaches: the elf shoots, the others strike.</summary>
        public float GetRoleAttackDis(RoleType roleType)
        {
            return roleType == RoleType.CLASS_ELF ? 6 : 2;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            if (this.isLocal)
            {
                Game.EventManager.RemoveEventHandler("UI_ATTACKBTN", this.OnAttackBtn);
                Game.EventManager.RemoveEventHandler<int>("UI_SKILLBTN", this.OnSkillBtn);
            }
        }
    }
}
