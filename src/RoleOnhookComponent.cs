/*
 * Runs the local role's on-hook auto-battle mode every frame once the ROLE_ONHOOK_START event
 * turns it on. Update first gives priority to walking to, and picking up, nearby auto-pickable
 * loot. After that, if skills or normal attacks are enabled, it picks the nearest monster within
 * the configured range and then casts a rotating skill, makes a normal attack, or navigates toward
 * it. Start caches the sibling role components, loads a marker for the hook origin and registers
 * the event handlers that start, stop and reconfigure hooking. Across frames the code shares the
 * hook origin, the current target, the last chosen skill button, an attack-speed wait timer and a
 * per-item skip table for loot that did not fit in the bag.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.Events;

namespace ETHotfix
{
    public class RoleOnHookComponent : Component, IStart, IUpdate, IAwake
    {
        /// <summary>
        /// Assigned in Awake, so it refers to the most recently awakened instance.
        /// </summary>
        public static RoleOnHookComponent instance;
        public RoleEntity roleEntity;
        /// <summary>
        /// Monster currently being fought. It is cleared when loot takes priority, when the unit
        /// leaves UnitEntityComponent.units, or when it strays outside the range around the origin.
        /// </summary>
        public UnitEntity curAttackMEntity;
        public UnitEntity teempAttackEntity;
        /// <summary>
        /// Copy of the main canvas attack skill buttons made in UpdateSkill. GetCurSkill cycles
        /// through this list.
        /// </summary>
        public List<UISkillBtnEntity> CurrentRangeSkillList = new List<UISkillBtnEntity>();
        private RoleSkillComponent skillComponent;
        private RoleAnimatorComponent animatorComponent;
        private RoleMoveComponent moveComponent;
        /// <summary>
        /// World position captured by StartOnHook or ShowEffectAction and set to Vector3.zero on
        /// stop. It is the destination when returning and the centre of the range check.
        /// </summary>
        private Vector3 startHookPos;
        private Vector3 BackPosGo => backPosGo.transform.position;
        /// <summary>
        /// Marker instance loaded once in Start. It stays hidden unless hooking with
        /// return-to-origin or in-situ mode.
        /// </summary>
        private GameObject backPosGo;
        private ETModel.AstarNode startOnhooknode;
        public bool isOnhooking = false;
        public bool IsReturen = false;
        private bool isBackPos = false;
        private bool isMoveToTarget = false;
        private float checkDis = 20;
        private float MaxcheckDis = 70;

        private float maxradius = 20;
        private int curSkill_Index = -1;
        private float curMonsterDis;
        private float curDis;
        private float nextTime = Time.time;
        private bool isNormalAttack;
        private UISkillBtnEntity curSkill;
        /// <summary>
        /// Adds Time.deltaTime each frame until it reaches the decision interval, then resets to 0
        /// when a new target search runs.
        /// </summary>
        private float curWaitUserSkillTime = 0;
        private float StopTime;//释放技能停止脱战时间
        private float WaitStopTime = 3;//释放技能停止脱战时间
        private float refreshTime = 1f;//刷新时间，筹备只检测周围群怪，不是所有群怪
        private int coinCount = 2000;
        private bool isSuccess;
        private float DateTime = 3600f;
        public float spaceTime = 5f;
        public float curSpaceTime = Time.time;
        /// <summary>
        /// Normal attack reach in grid distance. It starts at 2 and is replaced in StartOnHook by
        /// GetRoleAttackDis for the role's type.
        /// </summary>
        private float NormalAttack = 2;
        /// <summary>
        /// Cached in UpdateSkill together with the list. GetCurSkill bounds its loop by this value
        /// rather than the list's Count, so the two must be refreshed together.
        /// </summary>
        private int OnHookSkillListCount;
        private float updateTime;
        private int coin;
        private float _time;

        public bool NavTarget;
        /// <summary>
        /// Skill chosen by the last decision. Later frames read it while navigating to judge skill
        /// reach and to pick the decision interval.
        /// </summary>
        public UISkillBtnEntity skillBtnEntity;
        public float waitReurenTime;

        /// <summary>角色与道具的网格距离不超过该值时直接拾取。</summary>
        private const float HookAutoPickPickDistance = 2f;
        /// <summary>
        /// Item the role is already walking toward. Keeping it lets later frames skip re-issuing
        /// NavTarget for the same item.
        /// </summary>
        private KnapsackItemEntity hookAutoPickNavigateTarget;
        /// <summary>背包满提示冷却，避免每帧刷屏。</summary>
        private float lastHookInventoryFullHintTime;
        private const float HookInventoryFullHintCooldown = 2f;
        /// <summary>背包装不下时跳过该道具自动拾取的秒数</summary>
        private const float HookAutoPickFullBagSkipSeconds = 10f;
        /// <summary>按 uid 记录：满包时，达此时间前不再尝试该道具。</summary>
        private readonly Dictionary<long, float> hookAutoPickSkipUntilByItemUid = new Dictionary<long, float>();
        int cheackCount;
        /// <summary>
        /// Rotation cursor that persists between GetCurSkill calls, so each call resumes after the
        /// last returned skill. StartOnHook resets it to 0.
        /// </summary>
        int currentSkillIndex;
        UISkillBtnEntity tempSkillHintBtn;

        /// <summary>
        /// Attack speed from GlobalDataManager divided by 1000. For example, 800 gives 0.8 seconds
        /// between combat decisions.
        /// </summary>
        private float SpaceTime
        {
            get { return GlobalDataManager.GetAtkSpeed(roleEntity) / 1000f; }
        }

        public void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// 按挂机设置范围(5-40)统一缩放场景 common_backpos。
        /// </summary>
        private void ApplyBackPosCircleScale()
        {
            if (backPosGo == null)
            {
                return;
            }

            // Example: a range of 10 gives k = 0.5, a range of 60 clamps to 40 and gives k = 2,
            // and a range of 20 keeps the marker's own scale.
            const float originCircleVisualBaseline = 20f;
            float k = Mathf.Clamp((float)OnHookSetInfoTools.Range, 5f, 40f) / originCircleVisualBaseline;
            backPosGo.transform.localScale = new Vector3(k, k, k);
        }

        /// <summary>选择范围/中心变化等需刷新场景圈大小时可调用。</summary>
        public void RefreshBackPosCircleScale()
        {
            ApplyBackPosCircleScale();
        }

        public void Start()
        {
            // Sibling components are fetched here once, so they must already be attached to the
            // parent RoleEntity when Start runs.
            roleEntity = GetParent<RoleEntity>();
            CurrentRangeSkillList.Clear();
            backPosGo = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("common_backpos"), "common_backpos");
            // Loaded hidden. It is shown only while hooking, and Show/Hide, OnHookChange and
            // StopOnHook toggle it.
            backPosGo.SetActive(false);
            skillComponent = roleEntity.GetComponent<RoleSkillComponent>();
            animatorComponent = roleEntity.GetComponent<RoleAnimatorComponent>();
            moveComponent = roleEntity.GetComponent<RoleMoveComponent>();
            curAttackMEntity = null;
            isOnhooking = false;
            // Each handler registered here has a matching removal in Dispose.
            Game.EventManager.AddEventHandler<OnHookConfigInfo>("ROLE_ONHOOK_START", StartOnHook);
            Game.EventManager.AddEventHandler("ROLE_ONHOOK_STOP", StopOnHook);
            Game.EventManager.AddEventHandler<OnHookConfigInfo>("ROLE_ONHOOK_CHANGE", OnHookChange);
            Game.EventManager.AddEventHandler("UPDATELOCALROLE_OnHooK_SKILL", UpdateSkill);


            // Re-anchors the hook origin, marker and A* node to the role's current position, but
            // only while hooking. Calls made outside hooking do nothing.
            OnHookSetInfoTools.ShowEffectAction = () =>
            {
                if (!this.isOnhooking)
                {
                    return;
                }
                startHookPos = roleEntity.Transfrom.position;
                backPosGo.transform.position = startHookPos + new Vector3(0, 0.3f, 0);
                backPosGo.SetActive(true);
                ApplyBackPosCircleScale();
                startOnhooknode = AstarComponent.Instance.GetNodeVector(roleEntity.Transfrom.position.x, roleEntity.Transfrom.position.z);
            };
            OnHookSetInfoTools.HideEffectAction = () =>
            {
                startHookPos = Vector3.zero;
                // Uses a plain reference comparison rather than Unity's overloaded ==.
                if (!object.Equals(backPosGo, null))
                {
                    backPosGo.SetActive(false);
                }
            };
        }

        private void UpdateSkill()
        {
            // Called from StartOnHook and on the UPDATELOCALROLE_OnHooK_SKILL event. The list
            // order follows atkSkillList, and that order decides the rotation order in
            // GetCurSkill.
            CurrentRangeSkillList.Clear();

            foreach (var atkSkill in MainCanvasAttackBtnComponent.instance.atkSkillList)
            {
                CurrentRangeSkillList.Add(atkSkill);
            }
            OnHookSkillListCount = CurrentRangeSkillList.Count;
        }

        private void OnHookChange(OnHookConfigInfo configInfo)
        {
            // The marker is placed at the existing startHookPos, while the A* node is taken from
            // the role's current position.
            IsReturen = OnHookSetInfoTools.IsReturnOrigin;
            if (OnHookSetInfoTools.IsReturnOrigin)
            {
                backPosGo.transform.position = startHookPos + new Vector3(0, 0.3f, 0);
                backPosGo.SetActive(true);
                ApplyBackPosCircleScale();
                startOnhooknode = AstarComponent.Instance.GetNodeVector(roleEntity.Transfrom.position.x, roleEntity.Transfrom.position.z);
            }
            else
            {
                backPosGo.SetActive(false);
            }
        }

        /// <summary>以角色当前位置为中心、maxGridDistance 为半径（网格距离）的圆内，取最近的可自动拾取道具；半径会限制在 5～40 内。</summary>
        private KnapsackItemEntity Hook_FindNearestAutoPickableItemInRange(float maxGridDistance)
        {
            var unitComponent = UnitEntityComponent.Instance;
            // Returns no candidate when the unit registry or role is missing.
            if (unitComponent == null || roleEntity == null)
            {
                return null;
            }

            // Example: a pick-up range of 3 is searched as 5, and 50 as 40.
            maxGridDistance = Mathf.Clamp(maxGridDistance, 5f, 40f);
            Vector2Int center = Vector2Int.RoundToInt(PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position));
            KnapsackItemEntity best = null;
            float bestDist = float.MaxValue;
            float now = Time.time;
            foreach (var kvp in unitComponent.knapsackDic)
            {
                KnapsackItemEntity item = kvp.Value;
                if (item == null || item.GameObject == null || item.Config == null)
                {
                    continue;
                }

                // Expired skip entries are removed only when their item is met during this scan.
                // Entries for items that left knapsackDic remain until StopOnHook clears the
                // table.
                if (hookAutoPickSkipUntilByItemUid.TryGetValue(item.Id, out float until))
                {
                    if (now >= until)
                    {
                        hookAutoPickSkipUntilByItemUid.Remove(item.Id);
                    }
                    else
                    {
                        continue;
                    }
                }

                if (!item.IsCanAutoPick())
                {
                    continue;
                }

                Vector2 itemPos = PositionHelper.Vector3ToVector2Int(item.GameObject.transform.position);
                float d = PositionHelper.Distance(center, itemPos);
                // Items exactly at the radius are kept. Because the comparison below is strict,
                // the first item found wins a distance tie.
                if (d > maxGridDistance)
                {
                    continue;
                }

                if (d < bestDist)
                {
                    bestDist = d;
                    best = item;
                }
            }

            return best;
        }

        /// <summary>
        /// 挂机（含原地）且范围内有可自动拾取物时：优先去拾取或拾取；返回 true 表示挂机逻辑应跳过打怪分支。
        /// </summary>
        private bool TryOnHookPriorityPickup()
        {
            // Returning true means Update skips combat this frame. Returning false means no usable
            // loot was found or the bag is full, so combat proceeds.
            var unitComponent = UnitEntityComponent.Instance;
            if (unitComponent == null)
            {
                return false;
            }

            KnapsackItemEntity loot = Hook_FindNearestAutoPickableItemInRange(OnHookSetInfoTools.PickUpRange);
            // Confirms the item is still registered in knapsackDic before acting on it.
            if (loot == null || loot.GameObject == null || !unitComponent.knapsackDic.ContainsKey(loot.Id))
            {
                hookAutoPickNavigateTarget = null;
                return false;
            }

            // 优先级高于挂机打怪：去捡东西时清掉锁定，避免仍算打怪却在走位。
            curAttackMEntity = null;
            unitComponent.curAttackUnitEntity = null;

            // If the local role has no GameObject, this still returns true, so combat stays paused
            // while nothing moves.
            GameObject lr = unitComponent.LocalRole?.GameObject;
            if (lr == null)
            {
                return true;
            }

            Vector2 roleG = PositionHelper.Vector3ToVector2Int(lr.transform.position);
            Vector2 itemG = PositionHelper.Vector3ToVector2Int(loot.GameObject.transform.position);
            // Within 2 grid units the item is picked directly. Otherwise the role navigates to it
            // below.
            if (PositionHelper.Distance(roleG, itemG) <= HookAutoPickPickDistance)
            {
                // 拾取前先检查背包是否有足够空位。
                int gridNeed = loot.Config.GridX - 1;
                Vector2Int? freeCell = KnapsackTools.GetKnapsackItemUnoccupied(
                    KnapsackTools.CreateGridData(0, 0, gridNeed, loot.Config.GridY - 1, EquipmentPart.None));
                // Bag full: the hint shows at most once per 2 seconds, the item is skipped for 10
                // seconds and walking stops. Returning false lets combat run during the skip.
                if (freeCell == null)
                {
                    if (Time.time - lastHookInventoryFullHintTime >= HookInventoryFullHintCooldown)
                    {
                        lastHookInventoryFullHintTime = Time.time;
                        UGUIComponent.Instance.VisibleUI("HintCanvas", RuntimeTextLocalize.LocalizeServerTextSafe("Not enough inventory space"));
                    }
                    hookAutoPickSkipUntilByItemUid[loot.Id] = Time.time + HookAutoPickFullBagSkipSeconds;
                    hookAutoPickNavigateTarget = null;
                    if (moveComponent.IsNaving)
                    {
                        moveComponent.StopNav();
                    }
                    return false;
                }

                // After picking, this returns true, so combat resumes no earlier than the next
                // frame's loot check.
                loot.PickItem();
                hookAutoPickNavigateTarget = null;
                if (moveComponent.IsNaving)
                {
                    moveComponent.StopNav();
                }
                return true;
            }

            // The role is already walking to this same item, so it keeps the current path instead
            // of re-pathing every frame.
            if (hookAutoPickNavigateTarget != null && hookAutoPickNavigateTarget.Id == loot.Id && moveComponent.IsNaving)
            {
                return true;
            }

            hookAutoPickNavigateTarget = loot;
            // From the next frame on, the branch above holds until the role arrives within pick
            // distance or navigation stops.
            moveComponent.NavTarget(loot.GameObject.transform.position);
            return true;
        }

        public void Update()
        {
            // The gates run in this order: hooking active, mover present, loot priority, then at
            // least one of skills or attacks enabled.
            if (!isOnhooking)
            {
                return;
            }

            if (moveComponent == null)
            {
                return;
            }

            if (TryOnHookPriorityPickup())
            {
                return;
            }

            if (OnHookSetInfoTools.IsUseSkill == false && OnHookSetInfoTools.IsUseAttack == false)
            {
                return;
            }

            if (moveComponent.IsNavTarget == true)
            {
                return;
            }

            //判断是否已回到挂机点
            if (isBackPos && moveComponent.IsNaving)
            {
                // While returning to the origin, all combat waits until the role is within 2 grid
                // units. If navigation ended elsewhere, the else branch clears isBackPos instead.
                float curPosBackDis = PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(startHookPos));
                if (curPosBackDis <= 2)
                {
                    if (moveComponent.IsNaving)
                    {
                        moveComponent.StopMove();
                    }
                    isBackPos = false;
                }
                else
                {
                    return;
                }
            }
            else
            {
                isBackPos = false;
            }

            // Invokes the hookEvent of the first unmasked sub-skill button, at most one per frame.
            // The loop stops at that button even when it has no hookEvent.
            for (int i = 0, max = MainCanvasAttackBtnComponent.instance.subSkillList.Count; i < max; i++)
            {
                if (MainCanvasAttackBtnComponent.instance.subSkillList[i].IsMasking == false)
                {
                    if (MainCanvasAttackBtnComponent.instance.subSkillList[i].hookEvent != null)
                    {
                        MainCanvasAttackBtnComponent.instance.subSkillList[i].hookEvent.Invoke();
                    }
                    break;
                }
            }

            // Without a target, any walk in progress is stopped, so the navigation phase below is
            // skipped.
            if (curAttackMEntity == null)
            {
                if (moveComponent.IsNaving)
                {
                    moveComponent.StopMove();
                }
            }

            // Navigation phase: while walking toward the target, each frame checks whether it
            // vanished, left the origin range, or came within reach.
            if (moveComponent.IsNaving == true)
            {
                if (curAttackMEntity != null && !UnitEntityComponent.Instance.units.ContainsKey(curAttackMEntity.Id))
                {
                    curAttackMEntity = null;
                    if (moveComponent.IsNaving)
                    {
                        moveComponent.StopMove();
                    }
                    return;
                }

                if (curAttackMEntity != null && curAttackMEntity.GameObject != null)
                {
                    float dis = PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position));

                    if (OnHookSetInfoTools.IsReturnOrigin)
                    {
                        //判断是否超出最大区域
                        float curPosBackDis = PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(startHookPos));
                        if (curPosBackDis >= OnHookSetInfoTools.Range)
                        {
                            curAttackMEntity = null;
                            if (moveComponent.IsNaving)
                            {
                                moveComponent.StopMove();
                            }
                            moveComponent.NavTarget(startHookPos);
                            isBackPos = true;
                            return;
                        }
                    }

                    if (skillBtnEntity != null)
                    {
                        if (skillBtnEntity.currSkillRange != 0)
                        {
                            // A skill fires once the target is within half the skill's range. For
                            // example, a range of 6 fires at a distance of 3 or less, after which
                            // the button is masked.
                            if (skillBtnEntity.currSkillRange / 2 >= dis)
                            {
                                if (moveComponent.IsNaving)
                                {
                                    moveComponent.StopNav();
                                }
                                this.skillComponent.OnHookUseSkill(this.curAttackMEntity, skillBtnEntity.currSkillIndex);
                                skillBtnEntity.Mask();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A normal attack here fires without stopping navigation.
                        if (dis <= NormalAttack)
                        {
                            this.skillComponent.OnHookAttack(this.curAttackMEntity);
                        }
                    }
                    // Returning keeps a new target from being chosen while the role is still
                    // walking.
                    return;
                }
            }

            // Decisions are throttled by SpaceTime. For example, with 0.8 seconds and 60 frames
            // per second, roughly every 48th frame proceeds.
            curWaitUserSkillTime += Time.deltaTime;
            float spaceTime = SpaceTime;

            if (skillBtnEntity != null)
            {
                // These two skill indices set a fixed 0.5 second interval. The check uses the
                // skill chosen by the previous decision.
                if (skillBtnEntity.currSkillIndex == 271 ||//战士
                        skillBtnEntity.currSkillIndex == 279)//法师
                {
                    spaceTime = 0.5f;
                }
            }

            if (curWaitUserSkillTime < spaceTime)
            {
                return;
            }
            curWaitUserSkillTime = 0;

            // With return-to-origin on, the nearest monster within Range is searched relative to
            // the marker's transform. Otherwise null is passed.
            if (OnHookSetInfoTools.IsReturnOrigin)
            {
                curAttackMEntity = UnitEntityComponent.Instance.GetMinDistanceEntity(OnHookSetInfoTools.Range, this.backPosGo.transform);
            }
            else
            {
                curAttackMEntity = UnitEntityComponent.Instance.GetMinDistanceEntity(OnHookSetInfoTools.Range, null);
            }

            if (curAttackMEntity == null || curAttackMEntity.GameObject == null || !UnitEntityComponent.Instance.units.ContainsKey(curAttackMEntity.Id))
            {
                if (OnHookSetInfoTools.IsReturnOrigin)
                {
                    // With no target and return-to-origin on, the role walks back if it is more
                    // than 1 unit from the origin, measured with localPosition.
                    if (PositionHelper.Distance2D(roleEntity.Transfrom.localPosition, startHookPos) > 1f)
                    {
                        moveComponent.NavTarget(this.startHookPos);
                        isBackPos = true;
                    }
                }
                return;
            }

            if (!UnitEntityComponent.Instance.units.ContainsKey(curAttackMEntity.Id))
            {
                return;
            }
            // In-situ mode never navigates toward monsters. An out-of-range skill target is
            // dropped instead.
            if (OnHookSetInfoTools.InSituOnHook)
            {
                skillBtnEntity = GetCurSkill();
                if (OnHookSetInfoTools.IsUseSkill)
                {
                    if (skillBtnEntity == null)
                    {
                        return;
                    }
                    // Skill type 2 is cast without a distance check. Other types require a grid
                    // distance no greater than currSkillRange.
                    if (skillBtnEntity.skillType == 2)
                    {
                        this.skillComponent.OnHookUseSkill(this.curAttackMEntity, skillBtnEntity.currSkillIndex);
                    }
                    else
                    {
                        if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position)) <= skillBtnEntity.currSkillRange)
                        {
                            this.skillComponent.OnHookUseSkill(this.curAttackMEntity, skillBtnEntity.currSkillIndex);
                            return;
                        }
                        else
                        {
                            UnitEntityComponent.Instance.curAttackUnitEntity = null;
                            curAttackMEntity = null;
                            return;
                        }
                    }
                }
                else
                {
                    // In-situ mode without skills attacks only when the target is already within
                    // NormalAttack.
                    if (OnHookSetInfoTools.IsUseAttack)
                    {
                        if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position)) <= NormalAttack)
                        {
                            this.skillComponent.OnHookAttack(this.curAttackMEntity);
                            return;
                        }
                    }
                }
            }
            else
            {
                // Roaming mode: when out of reach, the role navigates toward the target, and the
                // navigation phase above handles the following frames.
                if (OnHookSetInfoTools.IsUseSkill)
                {
                    // With skills enabled but no skill buttons cached, this decision does nothing,
                    // even when normal attacks are enabled.
                    if (this.OnHookSkillListCount != 0)
                    {
                        skillBtnEntity = GetCurSkill();

                        // No skill is ready, so the code falls back to a normal attack or
                        // approaches the target if attacks are enabled.
                        if (skillBtnEntity == null)
                        {
                            if (OnHookSetInfoTools.IsUseAttack)
                            {
                                if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position)) <= NormalAttack)
                                {
                                    this.skillComponent.OnHookAttack(this.curAttackMEntity);
                                    return;
                                }
                                else
                                {
                                    moveComponent.NavTarget(this.curAttackMEntity.Transfrom.position);
                                }
                            }
                        }
                        else
                        {
                            if (skillBtnEntity.skillType == 2)
                            {
                                this.skillComponent.OnHookUseSkill(this.curAttackMEntity, skillBtnEntity.currSkillIndex);
                            }
                            else
                            {
                                if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position)) <= skillBtnEntity.currSkillRange)
                                {
                                    this.skillComponent.OnHookUseSkill(this.curAttackMEntity, skillBtnEntity.currSkillIndex);
                                    return;
                                }
                                else
                                {
                                    moveComponent.NavTarget(this.curAttackMEntity.Transfrom.position);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (OnHookSetInfoTools.IsUseAttack)
                    {
                        if (PositionHelper.Distance(PositionHelper.Vector3ToVector2Int(curAttackMEntity.Transfrom.position), PositionHelper.Vector3ToVector2Int(roleEntity.Transfrom.position)) <= NormalAttack)
                        {
                            this.skillComponent.OnHookAttack(this.curAttackMEntity);
                        }
                        else
                        {
                            moveComponent.NavTarget(this.curAttackMEntity.Transfrom.position);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Records a monster only while hooking and only when the slot is empty, so the first
        /// monster recorded stays in place. A non-monster entity yields null through the cast and
        /// leaves the slot open.
        /// </summary>
        public void SetcurAttackMonster(UnitEntity entity)
        {
            if (!this.isOnhooking)
            {
                return;
            }
            if (this.teempAttackEntity != null)
            {
                return;
            }
            this.teempAttackEntity = entity as MonsterEntity;
        }

        /// <summary>
        /// Round-robin search starting at currentSkillIndex that checks at most
        /// OnHookSkillListCount buttons. It returns the first button that CheackIsCanUserSkill
        /// accepts and moves the cursor past it. Example with 3 skills and the cursor at 2: if
        /// skill 2 is not ready but skill 0 is, it checks 2, wraps, returns skill 0 and leaves the
        /// cursor at 1. If every checked button reports not ready, it returns null.
        /// </summary>
        public UISkillBtnEntity GetCurSkill()
        {
            cheackCount = 0;
            tempSkillHintBtn = null;

            if (OnHookSkillListCount == 0)
            {
                return null;
            }

            UISkillBtnEntity result = null;

            while (result == null)
            {
                // The cursor is wrapped before indexing because the previous increment can leave
                // it equal to the count.
                currentSkillIndex = currentSkillIndex >= OnHookSkillListCount ? 0 : currentSkillIndex;
                if (++cheackCount > OnHookSkillListCount)
                {
                    break;
                }

                tempSkillHintBtn = CurrentRangeSkillList[currentSkillIndex];

                try
                {
                    if (tempSkillHintBtn.CheackIsCanUserSkill(tempSkillHintBtn.currSkillIndex))
                    {
                        currentSkillIndex++;
                        result = tempSkillHintBtn;
                        break;
                    }
                    else
                    {
                        currentSkillIndex++;
                        tempSkillHintBtn = null;
                        result = null;
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and the loop ends instead of trying the remaining
                    // buttons.
                    Log.Error(e);
                    break;
                }
            }

            return tempSkillHintBtn;
        }

        /// <summary>
        /// Resets the target and loot navigation, captures the origin at the role's position and
        /// clears the selection circle. For return-to-origin or in-situ mode it also shows and
        /// scales the marker. It then refreshes the normal attack reach, resets the skill cursor
        /// and rebuilds the skill list.
        /// </summary>
        public void StartOnHook(OnHookConfigInfo configInfo)
        {
            isMoveToTarget = false;
            curAttackMEntity = null;
            hookAutoPickNavigateTarget = null;
            isOnhooking = true;
            startHookPos = roleEntity.Transfrom.position;
            SelectCircleComponent.Instance.SelectCancel();
            if (OnHookSetInfoTools.IsReturnOrigin || OnHookSetInfoTools.InSituOnHook)
            {
                backPosGo.transform.position = startHookPos + new Vector3(0, 0.3f, 0);
                backPosGo.SetActive(true);
                ApplyBackPosCircleScale();
                startOnhooknode = AstarComponent.Instance.GetNodeVector(roleEntity.Transfrom.position.x, roleEntity.Transfrom.position.z);
            }
            IsReturen = OnHookSetInfoTools.IsReturnOrigin;
            NormalAttack = skillComponent.GetRoleAttackDis(roleEntity.RoleType);
            currentSkillIndex = 0;
            UpdateSkill();
        }

        /// <summary>
        /// Turns hooking off, clears the origin, target and loot navigation, and hides the marker
        /// for origin-based modes. Clearing the skip table means items skipped for a full bag are
        /// retried next session.
        /// </summary>
        public void StopOnHook()
        {
            isOnhooking = false;
            startHookPos = Vector3.zero;
            if (OnHookSetInfoTools.IsReturnOrigin || OnHookSetInfoTools.InSituOnHook)
            {
                if (!object.Equals(backPosGo, null))
                {
                    backPosGo.SetActive(false);
                }
            }
            isMoveToTarget = false;
            curAttackMEntity = null;
            hookAutoPickNavigateTarget = null;
            IsReturen = false;
            hookAutoPickSkipUntilByItemUid.Clear();
        }


        public override void Dispose()
        {
            // The IsDisposed guard makes repeated calls do nothing. Otherwise base disposal runs
            // and then the event handlers registered in Start are removed.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            Game.EventManager.RemoveEventHandler<OnHookConfigInfo>("ROLE_ONHOOK_START", StartOnHook);
            Game.EventManager.RemoveEventHandler("ROLE_ONHOOK_STOP", StopOnHook);
            Game.EventManager.RemoveEventHandler<OnHookConfigInfo>("ROLE_ONHOOK_START", OnHookChange);
            Game.EventManager.RemoveEventHandler("UPDATELOCALROLE_OnHooK_SKILL", UpdateSkill);
            Game.EventManager.RemoveEventHandler<OnHookConfigInfo>("ROLE_ONHOOK_CHANGE", OnHookChange);
        }
    }

}
