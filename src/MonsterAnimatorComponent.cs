/*
 * Plays a monster's animations, sounds and skill effects. Awake resolves the parent MonsterEntity,
 * its Config_Monster and Animator, schedules the first idle sound and hooks the attack-effect
 * callback of the object's MonoAnimatorProxy. Update plays the configured idle sound at random 5
 * to 30 second intervals while no attack is playing. PlaySkill faces the target, fires the
 * boss-specific or generic trigger, and spawns attack and hit effects. Attack, Hit and Die fire
 * single triggers, with configured sounds for Attack and Die.
 */
using System;
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    /// <summary>
    /// Expects a MonsterEntity parent with a resolvable Config_Monster, since Update, Attack and
    /// Die read that config without null checks.
    /// </summary>
    public class MonsterAnimatorComponent: Component, IAwake, IUpdate
    {
        private MonsterEntity unitEntity;
        private Animator animator;
        private Config_Monster config_Monster;
        private bool isMove;
        private MonoAnimatorProxy monoAnimatorProxy;
        
        // Sound configuration
        private static int idelSoundMinTime = 5;
        private static int idelSoundMaxTime = 30;
        /// <summary>
        /// An absolute Time.time deadline, not a countdown.
        /// </summary>
        private float idelSoundTime;

        /// <summary>
        /// Layer 1 sitting in its "Empty" state means no attack is playing. A missing animator
        /// reports attacking, which keeps idle sounds silent.
        /// </summary>
        public bool IsAttacking
        {
            get
            {
                if (this.animator == null)
                {
                    return true;
                }
                return !this.animator.GetCurrentAnimatorStateInfo(1).IsName("Empty");
            }
        }
        
        public void Awake()
        {
            this.unitEntity = this.GetParent<MonsterEntity>();
            this.config_Monster = ConfigComponent.Instance.GetItem<Config_Monster>(this.unitEntity.ConfigId);
            this.animator  = this.unitEntity.Animator;
            this.RefreshIdelSoundTime();
            this.Move(false);

            this.monoAnimatorProxy = this.unitEntity.GameObject.GetComponent<MonoAnimatorProxy>();
            // Routes the proxy's attack animation event to OnAtkEffect.
            this.AddAtkEffectEvent(OnAtkEffect);
        }

        public void AddAtkEffectEvent(AnimationEvent_Effect atkeffect)
        {
            // object.Equals performs a plain reference-null test, bypassing Unity's overloaded
            // null comparison. The assignment replaces any previously set callback.
            if (!object.Equals(monoAnimatorProxy, null))
                monoAnimatorProxy.AtkEvent_Effect = atkeffect;
        }

        // Attack effect
        void OnAtkEffect()
        {
            string atkEffectName = "elf_skill_gongjianattack";//Elf skill arrow volley
            // Config id 294 swaps the default effect name for a different one; every other monster
            // uses the default.
            if (this.unitEntity.ConfigId == 294)
            {
                atkEffectName = "wizard_skill_huoqiu_atk";
            }
            // Instantiate attack effect
            GameObject atkEffect = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(atkEffectName), atkEffectName);
            atkEffect.transform.position = unitEntity.Transfrom.position;
            atkEffect.transform.rotation = unitEntity.Transfrom.rotation;
        }

        private void RefreshIdelSoundTime()
        {
            // For example, with Time.time = 100 and a random value of 12, the next idle sound is
            // due after time 112.
            this.idelSoundTime = Time.time + Utility.Random.RandomNumber(idelSoundMinTime, idelSoundMaxTime);
        }

        public void Update()
        {
            // The deadline is rescheduled whether or not a sound played, so an ongoing attack only
            // skips that one turn.
            if (this.idelSoundTime < Time.time)
            {
                //Play idle sound if idle for too long
                if (this.IsAttacking == false && string.IsNullOrEmpty(this.config_Monster.Sound_Idel) == false)
                {
                    AudioOptionComponent.Instance.PlaySG(this.config_Monster.Sound_Idel, unitEntity.Transfrom.position);
                }
                this.RefreshIdelSoundTime();
            }
        }
        
        public void Move(bool isMove)
        {
            // Repeated calls with the same state return early and do not reset the animator's
            // "move" parameter.
            if (this.isMove == isMove)
            {
                return;
            }
            this.isMove = isMove;
            if (this.animator != null)
            {
                this.animator.SetBool("move", isMove);
            }
        }
        
        /// <summary>
        /// An unknown skill id returns before anything else, so the monster does not even turn.
        /// Bosses use the trigger named by the skill config, while ordinary monsters always use
        /// "attack".
        /// </summary>
        public void PlaySkill(int skillIndex, UnitEntity hitEntity)
        {
            Config_Skill item = ConfigComponent.Instance.GetItem<Config_Skill>(skillIndex);
            if (item == null)
            {
                return;
            }

            if (object.Equals(hitEntity, null) == false)
            {
                this.unitEntity.LookAt(hitEntity.Transfrom.position);
            }
            
            //Play skill animation
            if (this.animator != null)
            {
                if (this.unitEntity is BossEntity)
                {//If the current monster is a Boss
                    this.animator.SetTrigger(item.AnimatorTriggerIndex);
                }
                else
                {
                    this.animator.SetTrigger("attack");
                }
            }
            if (string.IsNullOrEmpty(item.AttackEffect) == false)
            {
                GameObject gameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(item.AttackEffect), item.AttackEffect);
                // The attack effect spawns half a unit above the monster's origin, facing the same
                // way.
                gameObject.transform.position = this.unitEntity.Transfrom.position + new Vector3(0, 0.5f, 0);	//Skill release point
                gameObject.transform.rotation = this.unitEntity.Transfrom.rotation;
            }
            // The hit effect needs both an effect name and a target; it appears at the target's
            // position and rotation.
            if (string.IsNullOrEmpty(item.HitEffect) == false && object.Equals(hitEntity, null) == false)
            {
                GameObject gameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(item.HitEffect), item.HitEffect);
                gameObject.transform.position = hitEntity.Transfrom.position;	//Skill target effect
                gameObject.transform.rotation = hitEntity.Transfrom.rotation;
            }
            //Play skill sound
            if (string.IsNullOrEmpty(item.Sound) == false && GameSetInfoTools.IsCloseSound)
            {
                AudioOptionComponent.Instance.PlaySkill(item.Sound, 1f);
            }
        }
        
        /// <summary>
        /// Whatever UnitEntityComponent.Get returns for the id is passed on; the other overload
        /// guards the target with reference-null checks.
        /// </summary>
        public void PlaySkill(int skillIndex, long hitEntityId)
        {
            UnitEntity unitEntity = UnitEntityComponent.Instance.Get(hitEntityId);
            this.PlaySkill(skillIndex, unitEntity);
        }
        
        /// <summary>
        /// The target must not be null, since the method looks at its position before anything
        /// else.
        /// </summary>
        public void Attack(UnitEntity unitEntity)
        {
            this.unitEntity.LookAt(unitEntity.Transfrom.position);
            if (this.animator != null)
            {
                this.animator.SetTrigger("attack");
            }
            //Play attack sound
            if (string.IsNullOrEmpty(this.config_Monster.Sound_Attack) == false)
            {
                // Unlike the idle sound, this call passes no world position.
                AudioOptionComponent.Instance.PlaySG(this.config_Monster.Sound_Attack);
            }
        }
        
        public void Hit()
        {
            if (this.animator != null)
            {
                this.animator.SetTrigger("hit");
            }
        }
        
        /// <summary>
        /// The death trigger fires before the configured death sound, which plays only when one is
        /// configured.
        /// </summary>
        public void Die()
        {
            if (this.animator != null)
            {
                this.animator.SetTrigger("die");
            }
            //Play death sound
            if (string.IsNullOrEmpty(this.config_Monster.Sound_Die) == false)
            {
                AudioOptionComponent.Instance.PlaySG(this.config_Monster.Sound_Die);
            }
        }
    }
}
