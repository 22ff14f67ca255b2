/*
 * Drives a role's Unity Animator and any registered sub-animators from gameplay calls, keeping
 * their parameters in step. Awake loads the shared controller asset, assigns it to the entity's
 * animator and sets RoleIndex. Start then fetches the RoleBodyComponent, which SetMove and Update
 * call into. Each setter writes its parameter on the main animator and repeats it on every
 * non-null sub-animator; some setters first check that the parameter exists. Update counts idle
 * time, which SetMove(true) resets, and plays a guard idle every 8 seconds. Die plays the death
 * trigger and resets it after 5 seconds; for the local role it also shows a mask and sends a
 * resurrection message after 8 seconds.
 */
using ETModel;
using System.Collections.Generic;
using UnityEditor;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Animator layer indices read by the Is* properties; a layer counts as busy whenever its
    /// current state is not named "Empty".
    /// </summary>
    public class RoleAnimatorLayer
    {
        public const int LAYER_MOVE = 1;                                            //跑动层
        public const int LAYER_ATTACK = 2;                                          //战斗层
        public const int LAYER_SKILL = 4;                                           //技能层
        public const int LAYER_Die = 5;                                             //死亡层
    }
    public class RoleAnimatorComponent : Component, IAwake, IUpdate, IStart
    {
        /// <summary>
        /// Blocks re-entry into Die until the 5 second reset callback clears it, so repeated death
        /// calls in that window are ignored.
        /// </summary>
        public bool IsDing = false;
        public Animator animator;
        private RoleEntity unitEntity;
        private MonoReference monoReference;
        private MonoAnimatorProxy monoAnimatorProxy;
        private RoleBodyComponent roleBodyComponent;
        private const string ROLE_ANIMATOR_RES = "Role_Animator";

        private bool isMove;
        private bool isRunning;
        //静止时间
        private float idleTimer = 0f;
        private bool TestBool;
        //子动画
        private List<Animator> subAnimators = new List<Animator>();
        //动作长度比例
        private float animationScale = 1.0f;
        //静止时间限定值
        private float idleTime = 8f;
        /// <summary>
        /// A single message instance is reused for every resurrection send; its location fields are
        /// overwritten just before each send.
        /// </summary>
        Debug_Entity_Resurrection_Complete_22038 ResurrectionComplete = new Debug_Entity_Resurrection_Complete_22038();

        /// <summary>
        /// Reads live animator state, so it needs the animator that Awake assigns; calling it
        /// before Awake dereferences null.
        /// </summary>
        public bool IsMoveing
        {
            get
            {
                return !animator.GetCurrentAnimatorStateInfo(RoleAnimatorLayer.LAYER_MOVE).IsName("Empty");
            }
        }
        public bool IsAttacking
        {
            get
            {
                return !animator.GetCurrentAnimatorStateInfo(RoleAnimatorLayer.LAYER_ATTACK).IsName("Empty");
            }
        }
        public bool IsSkiling
        {
            get
            {
                return !animator.GetCurrentAnimatorStateInfo(RoleAnimatorLayer.LAYER_SKILL).IsName("Empty");
            }
        }
        public bool IsDie
        {
            get
            {
                return !animator.GetCurrentAnimatorStateInfo(RoleAnimatorLayer.LAYER_Die).IsName("Empty");
            }
        }

        /// <summary>
        /// Linear scan of the controller's parameters where both name and type must match, so a
        /// Bool sharing a trigger's name returns false; a null animator also returns false.
        /// </summary>
        private bool HasAnimatorParameter(Animator anim, string paramName, AnimatorControllerParameterType paramType)
        {
            if (anim == null) return false;
            var parameters = anim.parameters;
            foreach (var param in parameters)
            {
                if (param.name == paramName && param.type == paramType)
                    return true;
            }
            return false;
        }

        public void Awake()
        {

            //人物模型是个复杂 的UnitEntity，需要GameObject上挂载一个MonoEntity，然后为MonoEntity绑定上Unit代码才能正常工作
            unitEntity = this.GetParent<UnitEntity>() as RoleEntity;
            unitEntity = this.GetParent<UnitEntity>() as RoleEntity;

            //获取到animator并初始化
            RuntimeAnimatorController animatorController = CommonAssets.GetMonoReference(CommonAssetsKeys.Role_Animator).GetAsset<RuntimeAnimatorController>("Animator");
            monoReference = unitEntity.GameObject.GetMonoReference();
            animator = unitEntity.Animator;
            // The controller is assigned before RoleIndex is written so that the parameter exists
            // on the controller that will use it.
            animator.runtimeAnimatorController = animatorController;
            animator.SetInteger("RoleIndex", unitEntity.RoleType.GetAnimatorRoleIndex());
            monoAnimatorProxy = unitEntity.GameObject.GetComponent<MonoAnimatorProxy>();
            // Any sub-animators registered before Awake are dropped here.
            subAnimators.Clear();
            isMove = false;
            isRunning = false;
            animationScale = 0;
            SetAnimationTimeScale(1);
        }
        public void Start()
        {
            // roleBodyComponent stays null until Start runs, so SetMove(true) and Update must not
            // run before Start.
            roleBodyComponent = unitEntity.GetComponent<RoleBodyComponent>();
        }

        /// <summary>
        /// Only animators whose controller declares this trigger receive it, so an unknown name is
        /// skipped instead of reaching Unity's missing-parameter warning.
        /// </summary>
        public void Trigger(string triggerName)
        {
            if (HasAnimatorParameter(animator, triggerName, AnimatorControllerParameterType.Trigger))
            {
                animator.SetTrigger(triggerName);
            }
            // 子动画器：仅在含有对应参数时发送
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null && HasAnimatorParameter(subAnim, triggerName, AnimatorControllerParameterType.Trigger))
                {
                    subAnim.SetTrigger(triggerName);
                }
            }
        }

        /// <summary>
        /// IsDoubleHand is forced false when there is no weapon: HaveWeapon(false, true) writes
        /// HaveWeapon=false and IsDoubleHand=false. Unlike Trigger, these parameters are written
        /// without an existence check.
        /// </summary>
        public void HaveWeapon(bool hw, bool isdouble = false)
        {
            //是否持有武器
            animator.SetBool("HaveWeapon", hw);
            animator.SetBool("IsDoubleHand", isdouble && hw);
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null)
                {
                    subAnim.SetBool("HaveWeapon", hw);
                    subAnim.SetBool("IsDoubleHand", isdouble && hw);
                }
            }
        }
        /// <summary>
        /// Changes only HaveWeapon and leaves IsDoubleHand at its last value.
        /// </summary>
        public void HaveWeaponSingle(bool hw)
        {
            //是否持有武器
            animator.SetBool("HaveWeapon", hw);
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null)
                {
                    subAnim.SetBool("HaveWeapon", hw);
                }
            }
        }
        /// <summary>
        /// 设置是否拥有翅膀
        /// </summary>
        /// <param name="hw">是否拥有翅膀</param>
        public void HaveWing(bool hw)
        {
            // SetWingSpeed reads this value back from the main animator, so the wing flag should
            // be set before movement changes if wing speed is to follow.
            animator.SetBool("HaveWing", hw);
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null)
                {
                    subAnim.SetBool("HaveWing", hw);
                }
            }
        }

        /// <summary>
        /// 设置是否骑坐骑
        /// </summary>
        /// <param name="zq">骑不骑坐骑</param>
        public void HaveZuoQi(bool zq)
        {
            // The parameter is optional per controller, so each animator is checked before it is
            // written.
            if (HasAnimatorParameter(animator, "HaveZuoQi", AnimatorControllerParameterType.Bool))
            {
                animator.SetBool("HaveZuoQi", zq);
            }
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null && HasAnimatorParameter(subAnim, "HaveZuoQi", AnimatorControllerParameterType.Bool))
                {
                    subAnim.SetBool("HaveZuoQi", zq);
                }
            }
        }
        /// <summary>
        /// 设置攻速，默认100%，根据百分比修改动作播放速度
        /// </summary>
        /// <param name="speed">速度0~1</param>
        public void SetAtkSpeed(float speed)
        {
            // The value is forwarded unchanged; how it scales playback is up to the controller.
            if (HasAnimatorParameter(animator, "AtkSpeed", AnimatorControllerParameterType.Float))
            {
                animator.SetFloat("AtkSpeed", speed);
            }
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null && HasAnimatorParameter(subAnim, "AtkSpeed", AnimatorControllerParameterType.Float))
                {
                    subAnim.SetFloat("AtkSpeed", speed);
                }
            }
        }
        /// <summary>
        /// 是否开启怒气状态
        /// </summary>
        /// <param name="b"></param>
        public void SetIsNu(bool b)
        {
            if (HasAnimatorParameter(animator, "IsNu", AnimatorControllerParameterType.Bool))
            {
                animator.SetBool("IsNu", b);
            }
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null && HasAnimatorParameter(subAnim, "IsNu", AnimatorControllerParameterType.Bool))
                {
                    subAnim.SetBool("IsNu", b);
                }
            }
        }
        /// <summary>
        /// 是否开启弓箭模式
        /// </summary>
        /// <param name="b"></param>
        public void SetIsGong(bool b)
        {
            if (HasAnimatorParameter(animator, "IsGong", AnimatorControllerParameterType.Bool))
            {
                animator.SetBool("IsGong", b);
            }
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null && HasAnimatorParameter(subAnim, "IsGong", AnimatorControllerParameterType.Bool))
                {
                    subAnim.SetBool("IsGong", b);
                }
            }
        }
        /// <summary>
        /// 更新角色索引号
        /// </summary>
        public void UpdateRoleIndex()
        {
            animator.SetInteger("RoleIndex", unitEntity.RoleType.GetAnimatorRoleIndex());
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null)
                {
                    subAnim.SetInteger("RoleIndex", unitEntity.RoleType.GetAnimatorRoleIndex());
                }
            }
        }
        /// <summary>
        /// 设置移动和跑步
        /// </summary>
        /// <param name="isMove"></param>
        /// <param name="isRunn"></param>
        public void SetMove(bool isMove, bool isRunn = false)
        {
            // Every call with isMove true clears the idle timer, even when nothing else changes,
            // so continuous movement keeps the guard idle from firing.
            if (isMove)
            {
                idleTimer = 0;
            }
            // When both flags already match, the method returns early, so per-frame calls do not
            // rewrite parameters or wing speed.
            if (this.isMove == isMove && isRunning == isRunn)
            {
                return;
            }

            if (isMove)
            {
                // The guard idle is stopped only on a real change while moving, because the early
                // return above skips unchanged calls.
                roleBodyComponent.StopGuardIdleAnim();
            }
            this.isMove = isMove;
            isRunning = isRunn;

            animator?.SetBool("IsMove", isMove);
            animator?.SetBool("IsRun", isRunn);
            foreach (var subAnim in subAnimators)
            {
                if (subAnim != null)
                {
                    subAnim.SetBool("IsMove", isMove);
                    subAnim.SetBool("IsRun", isRunn);
                }
            }

            SetAnimationTimeScale(1);
            SetWingSpeed(isMove);
        }
        public void SetAnimationTimeScale(float ts)
        {
            AnimatorStateInfo aniInfo = animator.GetCurrentAnimatorStateInfo(RoleAnimatorLayer.LAYER_MOVE);
        }
        /// <summary>
        /// 设置翅膀移动速度
        /// </summary>
        /// <param name="isMove"></param>
        public void SetWingSpeed(bool isMove)
        {
            // The wing animator is the "World" child of the first child under "ChiBangParent".
            // AnimSpeed is 1.5 when moving with a weapon and 1 otherwise, e.g. moving without a
            // weapon gives 1.
            GameObject wingObj = monoReference.GetGameObject("ChiBangParent");
            if (animator.GetBool("HaveWing") && wingObj != null && wingObj.transform.childCount > 0 && wingObj.transform.GetChild(0).Find("World").GetComponent<Animator>() != null)
            {
                wingObj.transform.GetChild(0).Find("World").GetComponent<Animator>().SetFloat("AnimSpeed", (isMove && animator.GetBool("HaveWeapon")) ? 1.5f : 1f);
            }
        }
        public void AddEffectEvent(AnimationEvent_Effect effect)
        {
            // Handlers are combined with +=, and nothing here removes them, so each call adds
            // another subscriber.
            monoAnimatorProxy.Event_Effect += effect;
        }
        public void AddAtkEffectEvent(AnimationEvent_Effect atkeffect)
        {
            monoAnimatorProxy.AtkEvent_Effect += atkeffect;
        }

        public void AddSoundEvent(AnimationEvent_Sound sound)
        {
            monoAnimatorProxy.Event_Sound += sound;
        }
        public override void Dispose()
        {
            // The guard keeps a second Dispose call from reaching base.Dispose again.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
        /// <summary>
        /// 死亡
        /// </summary>
        public void Die()
        {
            if (IsDing) return;
            IsDing = true;

            if (animator != null)
            {
                // The death trigger goes to the main animator and to every non-null sub-animator
                // so all parts play it together.
                animator.SetTrigger("die");
                foreach (var subAnim in subAnimators)
                {
                    if (subAnim != null)
                        subAnim.SetTrigger("die");
                }
                //5秒后重置动画
                TimerComponent.Instance.RegisterTimeCallback(5000, () =>
                {
                    animator.SetTrigger("Reset");
                    foreach (var subAnim in subAnimators)
                    {
                        if (subAnim != null)
                            subAnim.SetTrigger("Reset");
                    }
                    IsDing = false;
                });
            }
            // Only the local player's role pauses, shows the death mask and reports resurrection;
            // other roles only animate.
            if (unitEntity.Id == GlobalDataManager.LocalRoleUID)
            {
                MainCanvasLTComponent.instance.OnPauseBtn();
                UGUIComponent.Instance.VisibleUI("DieMask");
                TimerComponent.Instance.RegisterTimeCallback(8000, () =>
                {
                    UGUIComponent.Instance.InVisibilityUI("DieMask");
                    // The role's world x/z position is mapped to an A* grid node, and the node's x
                    // and z become CurLocationX and CurLocationY.
                    AstarNode curNode = AstarComponent.Instance.GetNodeVector(unitEntity.Transfrom.position.x, unitEntity.Transfrom.position.z);
                    ResurrectionComplete.CurLocationX = curNode.x;
                    ResurrectionComplete.CurLocationY = curNode.z;
                    SessionComponent.Instance.SendMessage(ResurrectionComplete);
                });
            }
        }
        /// <summary>
        /// 设置子Animator，方便多个子模块播放同步动画
        /// </summary>
        /// <param name="anim"></param>
        /// <param name="isAdd"></param>
        public void SetSubAnimator(Animator anim, bool isAdd)
        {
            // A newly added animator gets RoleIndex right away but none of the other parameters,
            // so it keeps its own HaveWeapon, IsMove and similar values until the next setter
            // call. List.Add accepts duplicates, and Remove takes out only one instance.
            if (isAdd && anim != null)
            {
                anim.SetInteger("RoleIndex", unitEntity.RoleType.GetAnimatorRoleIndex());
                subAnimators.Add(anim);
            }
            else
            {
                if (anim != null)
                {
                    subAnimators.Remove(anim);
                }
            }
        }
        public void Update()
        {
            // Time is added every frame; with idleTime 8, a role that receives no SetMove(true)
            // for 8 seconds plays the guard idle and the count restarts from 0.
            idleTimer += Time.deltaTime;
            if (idleTimer >= idleTime)
            {
                idleTimer = 0;
                roleBodyComponent.SetGuardIdleAnim();
            }
        }

    }
}
