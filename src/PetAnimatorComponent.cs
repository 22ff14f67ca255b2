/*
 * Drives a pet's Animator, effects and sounds from the pet's config and the skill configs. Awake
 * caches the parent pet, its Animator, the pet config and every Animator parameter name, and wires
 * the optional MonoAnimatorProxy callbacks. Most triggers and values are then set only when the
 * controller declares that parameter. A skill's attack effect spawns at once when the Animator has
 * no proxy; otherwise it waits for the proxy's effect event, which reads the skill stored by the
 * last PlaySkill. While the move flag is false, Update feeds a time-based random index to the
 * controller.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class PetAnimatorComponent : Component, IAwake
    {
        private PetEntity unitEntity;
        private Animator animator;
        private Config_Pet configP;
        MonoAnimatorProxy animProxy;
        Config_Skill currSkillConfig;
        /// <summary>
        /// Names of every parameter on the Animator's controller, filled once in Awake.
        /// HasParameter checks only this set, so a controller swapped in later is not reflected.
        /// </summary>
        public HashSet<string> Parameter = new HashSet<string>();
        public void Awake()
        {
            unitEntity = GetParent<PetEntity>();
            animator = unitEntity.Animator;
            configP = ConfigComponent.Instance.GetItem<Config_Pet>(unitEntity.ConfigIndex);
            animProxy = animator.GetComponent<MonoAnimatorProxy>();
            // object.Equals is a plain reference test that bypasses UnityEngine.Object's
            // overloaded null check. With a proxy present, its effect and attack events call back
            // into this component.
            if (!object.Equals(animProxy,null))
            {
                animProxy.Event_Effect = OnEffect;
                animProxy.AtkEvent_Effect = OnAtk;
            }
            foreach (AnimatorControllerParameter item in animator.parameters)
            {
                Parameter.Add(item.name);
            }
            // Starts with move set to false and random idle animation enabled.
            Move();
        }

        public bool HasParameter(string parameter)
        {
            try
            {
                return Parameter.Contains(parameter);
            }
            catch (Exception)
            {
                return false;
            }
        }

        void OnEffect()
        {
            // Null until PlaySkill stores a skill for a proxy-driven Animator. The stored skill
            // stays set, so later effect events reuse the last skill played.
            if (currSkillConfig == null)
                return;
            GameObject go;
            string name = currSkillConfig.AttackEffect;
            // Skill 41 loads a variant asset with the suffix _10026 when a weapon is in the
            // knapsack equipment slots.
            if (currSkillConfig.Id == 41 && GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Weapon))
            {
                name += "_10026";
            }
            go = ResourcesComponent.Instance.LoadGameObject(name.ToABExtension(), name);
            //挂点
            go.transform.position = unitEntity.Transfrom.position;
            go.transform.rotation = unitEntity.Transfrom.rotation;
        }
        /// <summary>
        /// 播放攻击时的效果
        /// </summary>
        void OnAtk()
        {
            GameObject go = ResourcesComponent.Instance.LoadGameObject("skill_xiaomonv_jian".ToABExtension(), "skill_xiaomonv_jian");
            //挂点
            go.transform.position = unitEntity.Transfrom.position;
            go.transform.rotation = unitEntity.Transfrom.rotation;
        }

        /// <summary>
        /// The argument is written directly to the move parameter, and random idle animation runs
        /// only while it is false. For example, Move(true) sets move to true and stops the random
        /// index. Nothing changes when there is no Animator.
        /// </summary>
        public void Move(bool isStop = false)
        {
            if (animator != null)
            {
                if (HasParameter("move"))
                {
                    animator.SetBool("move", isStop);
                }
                isRandomAnimation = !isStop;
            }
        }

        public void SetMoveSpeed(float num)
        {
            if (animator != null)
            {
                if (HasParameter("move_speed"))
                {
                    animator.SetFloat("move_speed", num);
                }
            }
        }

        public void SetIsSafe(bool b)
        {
            if (animator != null)
            {
                if (HasParameter("isSafe"))
                {
                    animator.SetBool( "isSafe", b);
                }
            }
        }

        public float GetMoveOneGridTime()
        {
            if (animator != null)
            {
                // Read without a parameter check. A value of 0 or below, or a missing Animator,
                // falls back to 1000, which PetMoveComponent then divides by the requested move
                // value.
                float time = animator.GetFloat("move_one_grid_time");
                if (time > 0)
                {
                    return time;
                }
            }
            return 1000;
        }

        /// <summary>
        /// 播放技能动画
        /// </summary>
        /// <param name="skillIndex"></param>
        /// <param name="hitEntity"></param>
        public void PlaySkill(int skillIndex, UnitEntity hitEntity)
        {
            Config_Skill configSkill = ConfigComponent.Instance.GetItem<Config_Skill>(skillIndex);
            if (configSkill == null)
            {
                return;
            }
            if (hitEntity != null)
            {
                unitEntity.LookAt(hitEntity.Transfrom.position);
            }
            if (animator != null)
            {
                if (HasParameter("skill"))
                {
                    animator.SetTrigger("skill");
                }
                // AnimatorTriggerIndex is used as a trigger name and fired after the generic skill
                // trigger, so the controller receives both.
                if (HasParameter(configSkill.AnimatorTriggerIndex))
                {
                    animator.SetTrigger(configSkill.AnimatorTriggerIndex);
                }
            }
            if (!string.IsNullOrEmpty(configSkill.AttackEffect))
            {
                if (object.Equals(animProxy,null))
                {
                    GameObject go = ResourcesComponent.Instance.LoadGameObject(configSkill.AttackEffect.ToABExtension(), configSkill.AttackEffect);
                    //挂点
                    go.transform.position = unitEntity.Transfrom.position;
                    go.transform.rotation = unitEntity.Transfrom.rotation;
                }
                else
                {
                    // With a proxy the effect is deferred, and OnEffect spawns it when the
                    // animation event fires.
                    currSkillConfig = configSkill;
                }
            }
            if (!string.IsNullOrEmpty(configSkill.HitEffect))
            {
                if (hitEntity != null)
                {
                    // Hit effects spawn only when there is a target, placed at the target and
                    // matching its rotation.
                    GameObject go = ResourcesComponent.Instance.LoadGameObject(configSkill.HitEffect.ToABExtension(), configSkill.HitEffect);
                    //挂点
                    go.transform.position = hitEntity.Transfrom.position;
                    go.transform.rotation = hitEntity.Transfrom.rotation;
                }
            }
            //特殊处理技能
            if (unitEntity.ConfigIndex == 1)
            {
                // Pet config index 1 also spawns this extra effect on every skill, whatever the
                // skill config holds. Its bundle name uses a literal .assetbundle suffix rather
                // than ToABExtension.
                string name = "huolong_attack02_tx";
                GameObject go = ResourcesComponent.Instance.LoadGameObject(name + ".assetbundle", name);
                //挂点
                go.transform.position = unitEntity.Transfrom.position;
                go.transform.rotation = unitEntity.Transfrom.rotation;
            }
            if (!string.IsNullOrEmpty(configSkill.Sound))
            {
                AudioOptionComponent.Instance.PlaySkill(configSkill.Sound);
            }
        }

        public void PlaySkill(int skillIndex, long hitEntityId)
        {
            // An id that resolves to no unit plays nothing at all, not even the animation.
            UnitEntity hitEntity = UnitEntityComponent.Instance.Get(hitEntityId);
            if (hitEntity == null)
            {
                return;
            }
            PlaySkill(skillIndex, hitEntity);
        }
        public void Attack(UnitEntity unitEntity)
        {
            if (unitEntity != null)
            {
                // The parameter shadows the pet field, so this.unitEntity is the pet turning
                // toward the target.
                this.unitEntity.LookAt(unitEntity.Transfrom.position);
            }
            if (animator != null)
            {
                if (HasParameter("attack"))
                {
                    animator.SetTrigger("attack");
                }
            }
            if (!string.IsNullOrEmpty(configP.Sound_Attack))
            {
                AudioOptionComponent.Instance.PlaySG(configP.Sound_Attack);
            }
        }


        public void Hit()
        {
            if (animator != null)
            {
                if (HasParameter("hit"))
                {
                    animator.SetTrigger("hit");
                }
            }
        }


        public void Die()
        {
            if (animator != null)
            {
                if (HasParameter("die"))
                {
                    animator.SetTrigger("die");
                }
            }
            if (!string.IsNullOrEmpty(configP.Sound_Die))
            {
                AudioOptionComponent.Instance.PlaySG(configP.Sound_Die);
            }
        }

        float Changgetiem;
        private bool isRandomAnimation;

        /// <summary>
        /// Time builds up only while the move flag is false, and its whole seconds modulo 10 become
        /// the random index. For example, 23.4 seconds gives 3, so the index steps through 0 to 9
        /// once per second.
        /// </summary>
        public void Update()
        {
            if (!HasParameter("random"))
            {
                return;
            }
            if (isRandomAnimation)
            {
                Changgetiem += Time.deltaTime;
                animator.SetInteger("random", (int)(Changgetiem % 10));
            }

        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // Runs once; after the base cleanup the cached parameter names are cleared and the
            // references dropped.
            base.Dispose();
            Parameter.Clear();
            animator = null;
            currSkillConfig = null;
            unitEntity = null;
            animator = null;
        }
    }
}
