/*
 * Moves a unit's character each physics step in one of two modes. For the local role it reads
 * keyboard axes or joystick events, plus mouse clicks on ground that start A* paths. It steers
 * around unwalkable cells, moves through the CharacterController, times the switch to running and
 * sends a movement request when the grid cell changes. For remote roles it only glides toward
 * targets handed in through RemoteRoleMoveTo, which Update releases at most once every 0.35
 * seconds. Vector3.zero means "no target" for nextTargetPos, tempTargetPos and
 * ignoreInputTargetPos, and the click marker effect is a static object shared by all instances.
 */
using UnityEngine.EventSystems;
#region

using ETModel;
using System;
using System.Collections.Generic;
using UnityEngine;
using static ETHotfix.Utility;
using Input = UnityEngine.Input;

#endregion

namespace ETHotfix
{
    /// <summary>
    /// Start must run before FixedUpdate and Update, since both dereference unitEntity,
    /// animatorComponent and characterController, which Start looks up.
    /// </summary>
    public class RoleMoveComponent : Component , IStart, IFixedUpdate, IUpdate
    {
        #region private
        //角色动画
        private RoleAnimatorComponent animatorComponent;

        private UnitEntity unitEntity;

        private CharacterController characterController;

        /// <summary>
        /// 预定停留坐标
        /// </summary>
        public AstarNode CurGridIndex => gridIndex;

        /// <summary>
        /// 停留坐标
        /// </summary>
        private AstarNode gridIndex;

        /// <summary>
        /// Base speeds that Start copies and ScaleMoveSpeed scales into moveSpeedWalk and
        /// moveSpeedRun; the field initializers below are overwritten in Start, so the run speed
        /// begins at 9, not 10.
        /// </summary>
        private static float moveSpeedWalkInit = 7f;
        private static float moveSpeedRunInit = 9f;
        
        /// <summary>
        /// 行走速度
        /// </summary>
        private float moveSpeedWalk = 7f;

        /// <summary>
        /// 奔跑速度
        /// </summary>
        private float moveSpeedRun = 10f;

        private AstarNodeBin astarNodeBin;

        private Scene_Player_Movement_Request_22002 messageRequest;

        private bool canLookAt = true;

        /// <summary>
        /// Starts at the full delay so the first target handed to a remote role is applied on the
        /// first Update rather than 0.35 s later.
        /// </summary>
        private float otherRoleMoveTimer = otherRoleMoveDelay;

        private const float otherRoleMoveDelay = 0.35f;

        /// <summary>
        /// True while a waypoint is set; a waypoint exactly at the origin reads as not navigating
        /// because zero is the "none" marker.
        /// </summary>
        public bool IsNaving => nextTargetPos != Vector3.zero;

        /// <summary>
        /// Waypoints of the current path still to visit; the head is popped into nextTargetPos each
        /// time the role gets within range of the previous one.
        /// </summary>
        private LinkedList<AstarNode> navQueue = new LinkedList<AstarNode>();

        private SelectCircleComponent selectComponent;
        public bool IsNavigation;
        public bool IsNavTarget;
        
        private static string navClickEffect = "effects_nav_track";
        /// <summary>
        /// Current waypoint for the local role, or current glide target for a remote one;
        /// Vector3.zero means none.
        /// </summary>
        private Vector3 nextTargetPos = Vector3.zero;
        /// <summary>
        /// Latest target from RemoteRoleMoveTo waiting for Update to release it; later calls before
        /// the release overwrite it.
        /// </summary>
        private Vector3 tempTargetPos = Vector3.zero;
        private Vector3 lastDir = Vector3.zero;
        private Vector3 lastPos = Vector3.zero;
        /// <summary>
        /// x holds the latest yaw and y the one before it; updated only when the position changed
        /// and the yaw differs.
        /// </summary>
        private Vector2 lastEulerAngles_Y = Vector2.zero;
        /// <summary>
        /// Time.time until which a remote role that just reached a target keeps its walk animation,
        /// so back-to-back targets don't drop to idle in between.
        /// </summary>
        private float remoteDelayTimer = 0f;
        /// <summary>
        /// Downward component added to the direction while airborne, so CharacterController.Move
        /// pulls the character toward the ground.
        /// </summary>
        private static float GravityOffset =  0.2f;
        /// <summary>
        /// Seconds of continuous local movement; static, so shared among instances, though only the
        /// local-role branch touches it. Reaching runTime switches to running.
        /// </summary>
        private static float runTimer = 0f;
        private static float runTime = 2f;
        private bool isRunning;
        /// <summary>
        /// Set during the current physics step when input or a path moved the role; drives the run
        /// timer.
        /// </summary>
        private static bool isLocalOperationMoved = false;
        /// <summary>
        /// Fallback point used when input points at an unwalkable cell; while set, input is ignored
        /// and the role walks here until within 0.1 units.
        /// </summary>
        private Vector3 ignoreInputTargetPos = Vector3.zero;
        private Vector3 MoveDir = Vector3.zero;
        /// <summary>
        /// cheakDelay starts above cheakDelayCount, so the first target released in Update runs the
        /// fall check at once, then every tenth release.
        /// </summary>
        private int cheakDelayCount =10;
        private int cheakDelay=999;
        /// <summary>
        /// Time since the last accepted ground click; navigation clicks are dropped until it
        /// exceeds 0.3 s.
        /// </summary>
        private static float ActiveFalseTimer = 0;
        
        /// <summary>
        /// Running is allowed only with a shoe item in the equipment dictionary.
        /// </summary>
        public bool IsCanRun
        {
            get
            {
                return GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.shoe);
            }
        }
        Vector3 Position
        {
            get { return unitEntity.Transfrom.localPosition; }
            set { unitEntity.Transfrom.localPosition = value; }
        }
        /// <summary>
        /// Read from the animator's HaveWing parameter; false when there is no animator component.
        /// </summary>
        public bool haveWing
        {
            get { return animatorComponent != null && animatorComponent.animator.GetBool("HaveWing"); }
        }
        /// <summary>
        /// Running gives 1.5x run speed with wings, else run speed; walking gives 1.25x walk speed
        /// with wings. With the base values: 13.5, 9, 8.75 and 7.
        /// </summary>
        private float moveSpeed => isRunning ? haveWing?moveSpeedRun * 1.5f : moveSpeedRun : moveSpeedWalk * (haveWing ? 1.25f : 1f);

        /// <summary>
        /// Movement input on the camera-relative x and z axes, from keyboard axes or the joystick
        /// value event.
        /// </summary>
        private float deltax;
        private float deltay;
        /// <summary>
        /// True between joystick down and up; while set, FixedUpdate doesn't overwrite deltax and
        /// deltay from the keyboard axes.
        /// </summary>
        private bool bIsJoystick;
        private float rotate_Y;
        public LinkedList<AstarNode> NavQueue => navQueue;
        private static GameObject ClickNextPoitObj = null;

        #endregion private

        /// <summary>
        /// Resets path, timer and speed state, so a started component begins idle at base speeds.
        /// </summary>
        public  void Start()
        {
            navQueue.Clear();
            nextTargetPos = Vector3.zero;
            remoteDelayTimer = 0f;
            lastDir = Vector3.zero;
            isRunning = false;
            unitEntity = this.GetParent<UnitEntity>();
            animatorComponent = unitEntity.GetComponent<RoleAnimatorComponent>();
            characterController = (CharacterController)unitEntity.GameObject.GetComponent<CharacterController>();

            characterController.enabled = false;
            characterController.enabled = true;

            // Lets the direct transform writes in this class (snaps and teleports) reach physics
            // before the next CharacterController.Move.
            Physics.autoSyncTransforms = true;
            moveSpeedWalk = moveSpeedWalkInit;
            moveSpeedRun = moveSpeedRunInit;

            // Only the local role subscribes to joystick events, reports its starting cell to the
            // server with direction 0 and prepares the click marker.
            if (UnitEntityComponent.Instance.LocalRole == unitEntity)
            {
                CameraComponent.Instance.MainCamera.farClipPlane = 150;
                astarNodeBin = new AstarNodeBin();
                ETModel.Game.EventManager.AddEventHandler("UI_JOYSTICK_DOWN", OnJoysticDown);
                ETModel.Game.EventManager.AddEventHandler("UI_JOYSTICK_UP", OnJoysticUp);
                ETModel.Game.EventManager.AddEventHandler<Vector2>("UI_JOYSTICK_VALUE", OnJoysticMove);

                // gridIndex holds the last cell reported to the server; FixedUpdate compares
                // against it to decide when to send again.
                gridIndex = AstarComponent.Instance.GetNodeVector(unitEntity.Transfrom.position.x, unitEntity.Transfrom.position.z);
                messageRequest = new Scene_Player_Movement_Request_22002();
                messageRequest.SelfPosition = new Struct_Position_In_Scene {Direction = 0, PositionX = gridIndex.x, PositionY = gridIndex.z};
                SessionComponent.Instance.SendMessage(messageRequest);
                // Reuses an existing marker object found by name before loading a new one; a
                // loaded one persists across scene loads and starts hidden.
                if (ClickNextPoitObj == null)
                {
                    if (GameObject.Find("effects_nav_track") != null)
                    {
                        ClickNextPoitObj = GameObject.Find("effects_nav_track");
                    }
                    else
                    {
                        ClickNextPoitObj = GameObject.Instantiate(ResourcesComponent.Instance.LoadGameObject(navClickEffect.ToABExtension(), navClickEffect));
                        ClickNextPoitObj.name = "effects_nav_track";
                        GameObject.DontDestroyOnLoad(ClickNextPoitObj);
                        ClickNextPoitObj.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Percent slowdown from the base speeds: decelerationValue 30 gives scale (100 - 30) / 100
        /// = 0.7, so walk 4.9 and run 6.3; 0 restores the bases and 100 stops the role.
        /// </summary>
        public void ScaleMoveSpeed(int decelerationValue)
        {
            var scale = (100 - decelerationValue) / 100f;
            moveSpeedWalk = moveSpeedWalkInit * scale;
            moveSpeedRun = moveSpeedRunInit * scale;
        }
        
        public void FixedUpdate()
        {
            // Skills and attacks freeze movement for local and remote roles alike; this return
            // also skips cell reporting for the step.
            if (animatorComponent.IsSkiling||animatorComponent.IsAttacking)
            {
                animatorComponent.SetMove(false, false);
                return;
            }

            //客户端摇杆优先
            if (UnitEntityComponent.Instance.LocalRole == unitEntity)
            {
                //主角寻路
                AstarNav();

                // AstarNav runs first, so a click this step may start a path that the branches
                // below follow. Keyboard axes are read only when no joystick is held and movement
                // is allowed.
                if (!bIsJoystick && GlobalDataManager.RoleCanMove)
                {
                    deltax = Input.GetAxis("Horizontal");
                    deltay = Input.GetAxis("Vertical");
                }

                // Set below only by the input branch and the path branch, not by the fallback
                // branch, so walking to a fallback point resets the run timer.
                isLocalOperationMoved = false;
                // When movement is locked, this return also skips the run timer, cell reporting
                // and move events.
                if (!GlobalDataManager.RoleCanMove)
                {
                    animatorComponent.SetMove(false, false);
                    return;
                }


                // The fallback takes priority over fresh input. The direction is normalized after
                // the gravity offset is added, so the downward part shares the unit length.
                // Arriving within 0.1 units clears the fallback and returns before reporting for
                // this step.
                if (ignoreInputTargetPos != Vector3.zero)
                {
                    var dir = ignoreInputTargetPos - unitEntity.Transfrom.position;
                    dir.y = 0;
                    if (dir.magnitude > 0.1f)
                    {
                        if (!characterController.isGrounded)
                        {
                            dir.y -= GravityOffset;
                        }
                        unitEntity.LookAt(ignoreInputTargetPos);
                        dir = dir.normalized;

                        characterController.Move(moveSpeed*Time.fixedDeltaTime*dir);
                        lastDir = new Vector3(dir.x, 0, dir.z);
                    }
                    else
                    {
                        ignoreInputTargetPos = Vector3.zero;
                        return;
                    }
                }
                else if (deltax != 0.0f || deltay != 0.0f)
                {
                    // Any manual input calls OnPauseBtn and cancels an active path before moving.
                    MainCanvasLTComponent.instance.OnPauseBtn();
                    
                    isLocalOperationMoved = true;
                    //是寻路状态则回退到走路状态
                    if (nextTargetPos != Vector3.zero)
                    {
                        StopNav();
                    }

                    // An expired card blocks manual movement with a hint; the path was already
                    // cancelled above.
                    if (GlobalDataManager.isExpire)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Thẻ game đã hết hạn, vui lòng mua thẻ mới");
                        return;
                    }

                   
                    // Mounts whose asset name contains this key get SetMove(false, ...) instead of
                    // the walking state.
                    if (GlobalDataManager.currZuoJiAssetName.Contains("Zuoqi_feixingqi"))
                    {
                        animatorComponent.SetMove(false, isRunning);
                    }
                    else
                    {
                        animatorComponent.SetMove(true, isRunning);
                    }

                    // Input is rotated by the camera's yaw. MoveDir isn't normalized before Move,
                    // so input magnitude scales the step: a joystick at (0.5, 0) moves at half
                    // speed.
                    MoveDir = new Vector3(deltax, 0, deltay);
                    rotate_Y = CameraComponent.Instance.MainCamera.transform.eulerAngles.y;
                    MoveDir = Quaternion.Euler(0, rotate_Y, 0) * MoveDir;
                    //寻找下一个可行走位置
                    var target = unitEntity.Transfrom.position + MoveDir.normalized*2;

                    // Walkability is probed 2 units ahead along the input. If blocked, A* suggests
                    // a reachable cell between the last reported cell and the probe; the role then
                    // walks there through ignoreInputTargetPos at its current height, or stays put
                    // if there is none.
                    if (!AstarComponent.Instance.IsWalkable(target.x, target.z))
                    {
                        var canMoveNode = AstarComponent.Instance.GetCanMoveAstarNode(gridIndex, AstarComponent.Instance.GetNodeVector(target.x, target.z));
                        if (canMoveNode == null)
                        {
                            return;
                        }
                        else
                        {
                            var pos = canMoveNode.ToVector3();
                            pos.y = unitEntity.Transfrom.position.y;
                            ignoreInputTargetPos = pos;
                            return;
                        }
                    }

                    unitEntity.LookAt(target);
                    characterController.Move(moveSpeed * Time.fixedDeltaTime * MoveDir);
                    lastDir = MoveDir;
                }
                else if (nextTargetPos == Vector3.zero)
                {
                    animatorComponent.SetMove(false, false);
                }
                else
                {
                    isLocalOperationMoved = true;
                    // A waypoint counts as reached within 1 unit, height included; then the next
                    // one is popped, or the path ends through StopNav.
                    if ((unitEntity.Transfrom.position - nextTargetPos).magnitude < 1f)
                    {
                        if (navQueue.Count <= 0)
                        {
                            StopNav();
                        }
                        else
                        {
                            AstarNode nodes = navQueue.First.Value;
                            navQueue.RemoveFirst();
                            nextTargetPos = AstarComponent.Instance.GetVectory3(nodes.x, nodes.z);
                        }
                    }
                    else
                    {
                        if (GlobalDataManager.currZuoJiAssetName.Contains("Zuoqi_feixingqi"))
                        {
                            animatorComponent.SetMove(false, isRunning);
                        }
                        else
                        {
                            animatorComponent.SetMove(true, false);
                        }
                        
                        // Flattened so direction and facing stay horizontal; LookAtLerp turns
                        // gradually here, unlike the instant LookAt used for input.
                        nextTargetPos.y = unitEntity.Transfrom.position.y;
                        unitEntity.LookAtLerp(nextTargetPos);
                        Vector3 dir = (nextTargetPos - unitEntity.Transfrom.position).normalized;

                        if (!characterController.isGrounded)
                        {
                            dir.y -= GravityOffset;
                        }

                        characterController.Move(moveSpeed * Time.fixedDeltaTime * dir);
                    }
                }

                // isRunning is recomputed every step, while moveSpeed above already used the
                // previous step's value. With shoes outside a safe area, 2 s of continuous
                // movement (100 steps at the default 0.02 s) turns running on; any step without
                // movement resets the timer.
                isRunning = false;
                if (!isLocalOperationMoved)
                {
                    runTimer = 0;
                }
                else if (IsCanRun && !GlobalDataManager.IsSafeArea)
                {
                    runTimer += Time.fixedDeltaTime;
                    if (runTimer >= runTime)
                    {
                        isRunning = true;
                    }
                }
                else
                {
                    runTimer = 0;
                }
                // Reports the new cell with the yaw truncated to int. If IsDing blocks the send,
                // gridIndex isn't updated, so the send is retried each step until allowed.
                var curGridIndex = AstarComponent.Instance.GetNodeVector(unitEntity.Transfrom.position.x, unitEntity.Transfrom.position.z);
                if (curGridIndex != null && !gridIndex.Compare(curGridIndex)){
                    if (!animatorComponent.IsDing)
                    {
                        messageRequest.SelfPosition.Set(curGridIndex.x, curGridIndex.z, (int) unitEntity.Transfrom.eulerAngles.y);
                        SessionComponent.Instance.SendMessage(messageRequest);
                        gridIndex = curGridIndex; 
                    }
                }                
                // Move events fire on any position change; the grid event carries curGridIndex,
                // which may be null.
                if (lastPos != unitEntity.Transfrom.position)
                {
                    Game.EventManager.BroadCastEvent("LOCALROLE_GRIDCHANGE", curGridIndex);
                    Game.EventManager.BroadCastEvent("LOCALROLE_MOVE_IN_DETAIL", unitEntity.Transfrom.position);
                    lastPos = unitEntity.Transfrom.position;
                    if (lastEulerAngles_Y.x != unitEntity.Transfrom.eulerAngles.y)
                    {
                        lastEulerAngles_Y.y = lastEulerAngles_Y.x;
                        lastEulerAngles_Y.x = unitEntity.Transfrom.eulerAngles.y;
                    }
                }
            }
            else //远程角色 仅寻路
            {
                // Remote role: after arriving, the walk animation continues until remoteDelayTimer
                // passes (0.2 s) and turns idle only if no new target came in.
                if (nextTargetPos == Vector3.zero)
                {
                    if (remoteDelayTimer < Time.time)
                    {
                        animatorComponent.SetMove(false, false);
                        return; 
                    }
                }
                else
                {
                    var distance = (unitEntity.Transfrom.position - nextTargetPos).magnitude;
                    
                    // Within 0.3 units, height included, the role snaps onto the target and clears
                    // it.
                    if (distance < 0.3f)
                    {
                        unitEntity.Transfrom.position = nextTargetPos;
                        nextTargetPos = Vector3.zero;
                        remoteDelayTimer = Time.time + 0.2f;
                        return;
                    }
                    else
                    {
                        animatorComponent.SetMove(true, isRunning);
                        nextTargetPos.y = unitEntity.Transfrom.position.y;
                        // Targets at least 9 units away are reached by teleporting instead of
                        // walking.
                        if (Vector3.Distance(nextTargetPos, unitEntity.Transfrom.position) >= 3 * 3)
                        {
                            unitEntity.Transfrom.position = nextTargetPos; 
                            return;
                        }
                        
                        Vector3 dir = (nextTargetPos - unitEntity.Transfrom.position).normalized;
                        if (!characterController.isGrounded)
                        {
                            dir.y -= GravityOffset;
                        }
                        // Remote roles move at 80% of the computed speed.
                        characterController.Move(moveSpeed * Time.fixedDeltaTime *dir * 0.8f);

                        // Faces each new target once; Update re-arms canLookAt when it releases
                        // the next target.
                        if (canLookAt)
                        {
                            canLookAt = false;
                            unitEntity.LookAt(nextTargetPos);
                        }
                    }
                }
            }
        }

        public void Update()
        {
            // Hides the shared click marker once its particles, children included, have finished.
            if (ClickNextPoitObj != null && ClickNextPoitObj.activeSelf)
            {
                var ps = ClickNextPoitObj.GetComponentInChildren<ParticleSystem>();
                if (ps != null)
                {
                    if (!ps.IsAlive(true))
                    {
                        ClickNextPoitObj.SetActive(false);
                    }
                }
            }

            // Releases at most one pending remote target per 0.35 s; the timer keeps running while
            // nothing is pending, so a target arriving after a quiet spell applies on the next
            // Update.
            otherRoleMoveTimer += Time.deltaTime;
            if (otherRoleMoveDelay <= otherRoleMoveTimer)
            {
                if (tempTargetPos != Vector3.zero)
                {
                    // On the first release and every tenth after it, a role below y = -5 is put
                    // back on the ground through StopNav's ground snap; the released target still
                    // applies right after.
                    cheakDelay++;
                    if (cheakDelay >= cheakDelayCount)
                    {
                        cheakDelay = 0;
                        if (unitEntity.Transfrom.position.y < -5)
                        {
                            StopNav();
                        }
                    }

                    canLookAt = true;
                    nextTargetPos = tempTargetPos;
                    tempTargetPos = Vector3.zero;
                    otherRoleMoveTimer = 0;
                }
            }
        }
        /// <summary>
        /// Only stores the latest target for Update to apply; a target exactly at Vector3.zero
        /// counts as no target.
        /// </summary>
        public void RemoteRoleMoveTo(Vector3 targetPos)
        {
            tempTargetPos = targetPos;
        }
        /// <summary>
        /// Spawns a temporary sphere at a position with its collider disabled, so click raycasts
        /// pass through it, and destroys it after 5 s.
        /// </summary>
        public void CreateSphere(Vector3 spherePos, float scale)
        {
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            obj.GetComponent<SphereCollider>().enabled = false;
            obj.transform.position = spherePos;
            obj.transform.localScale = new Vector3(scale, scale, scale);
            GameObject.Destroy(obj, 5.0f);
        }
        #region 寻路
        /// <summary>
        /// Handles a left click for the local role: UI hits are ignored, Monster, NPC or Role hits
        /// go to selection, and the highest Ground hit starts a path. Exceptions are logged and not
        /// rethrown, so FixedUpdate carries on.
        /// </summary>
        private void AstarNav()
        {
            try
            {
                if (Equals(selectComponent, null))
                {
                    selectComponent =UnitEntityComponent.Instance.LocalRole.GetComponent<SelectCircleComponent>();
                }
                // Called from FixedUpdate, where Time.deltaTime returns the fixed step.
                ActiveFalseTimer += Time.deltaTime; 
                if (GlobalDataManager.RoleCanMove &&Input.GetMouseButtonDown(0))
                {
                    //如果是UGUI上的按钮,点了就不处理 
                    if (EventSystem.current == null)
                    {
                        return;
                    }
                    else
                    {
                        if (Camera.main == null)
                        {
                            return;
                        }
                        else
                        {
                            PointerEventData eventData = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
                            eventData.pressPosition = Input.mousePosition;
                            eventData.position = Input.mousePosition;
                            List<RaycastResult> list = new List<RaycastResult>();
                            UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventData, list);
                            // Any UI element under the pointer means the click belongs to the UI.
                            if (list.Count <= 0)
                            {
                                //寻路
                                Vector3 canNav = Vector3.zero;
                                // RaycastAll results aren't sorted by distance, so the selection
                                // check takes the first tagged hit in array order.
                                RaycastHit[] rays = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), 1000);
                                var hitHeight = float.NegativeInfinity;
                                var isHit = false;
                                for (int i = 0; i < rays.Length; i++)
                                {
                                    if (rays[i].collider.CompareTag("Monster") || rays[i].collider.CompareTag("NPC") || rays[i].collider.CompareTag("Role"))
                                    {
                                        if (selectComponent != null)
                                        {
                                            selectComponent.SelectEvent(rays[i]);
                                        }
                                        return;
                                    }
                                }
                                // Selection isn't throttled, but ground clicks within 0.3 s of the
                                // last accepted one are dropped.
                                if (ActiveFalseTimer <= 0.3f)
                                {
                                    return;
                                }
                                // Picks the highest Ground point: hits at y = 0 and y = 3 give the
                                // y = 3 point.
                                for (int i = 0; i < rays.Length; i++)
                                {
                                    if (rays[i].collider.CompareTag("Ground") && hitHeight < rays[i].point.y)
                                    {
                                        isHit = true;
                                        canNav = rays[i].point;
                                        hitHeight = rays[i].point.y;
                                    }
                                }
                                if (isHit)
                                {
                                    if (ClickNextPoitObj == null)
                                    {
                                        if (GameObject.Find("effects_nav_track") != null)
                                        {
                                            ClickNextPoitObj = GameObject.Find("effects_nav_track");
                                        }
                                        else
                                        {
                                            ClickNextPoitObj = GameObject.Instantiate(ResourcesComponent.Instance.LoadGameObject(navClickEffect.ToABExtension(), navClickEffect));
                                            ClickNextPoitObj.name = "effects_nav_track";
                                            GameObject.DontDestroyOnLoad(ClickNextPoitObj);
                                            ClickNextPoitObj.SetActive(false);
                                        }
                                    }
                                    if (ClickNextPoitObj != null)
                                    {
                                        // Clearing and replaying the particles restarts the marker
                                        // effect on each accepted click.
                                        ClickNextPoitObj.transform.position = canNav;
                                        ClickNextPoitObj.SetActive(true);
                                        ParticleSystem ps = ClickNextPoitObj.GetComponentInChildren<ParticleSystem>();
                                        if (ps != null)
                                        {
                                            ps.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
                                            ps.Play(true);
                                        }
                                    }
                                    ActiveFalseTimer = 0f;
                                    MainCanvasLTComponent.instance.OnPauseBtn();
                                    NavTarget(canNav);

                                    // Raises the event name Start subscribed OnJoysticDown to,
                                    // which clears the input deltas.
                                    ETModel.Game.EventManager.BroadcastEvent("UI_JOYSTICK_DOWN");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("AstarNav exception: " + e.Message + "\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// The path starts from the local role's position; the result arrives in AstarNavCallback,
        /// and IsNavTarget stays true until then.
        /// </summary>
        public void NavTarget(Vector3 targetPos)
        {
            IsNavTarget = true;
            AstarComponent.Instance.FindPath(UnitEntityComponent.Instance.LocalRole.Transfrom.position, targetPos, AstarNavCallback);
        }

        public void NavTarget(AstarNode targetPos)
        {
            // Only the cell's x and z are converted here, through a Vector2, so the target's
            // y is 0.
            var pos2 = AstarComponent.Instance.GetVectory2(targetPos.x, targetPos.z);
            var pos = new Vector3(pos2.x, 0, pos2.y);
            AstarComponent.Instance.FindPath(UnitEntityComponent.Instance.LocalRole.Transfrom.position, pos, AstarNavCallback);
        }

        /// <summary>
        /// Replaces any current path: StopNav clears the old one and snaps to ground, then the new
        /// nodes are queued. An empty result leaves the role stopped.
        /// </summary>
        private void AstarNavCallback(List<AstarNode> nodes)
        {            
            IsNavTarget = false;
            StopNav();
            navQueue.Clear();
            
            foreach (var n in nodes)
            {
                navQueue.AddLast(n);
            }

            if (navQueue.Count > 0)
            {
                StartNav();
            }
        }

        /// <summary>
        /// Pops the first node as the first waypoint; IsNavigation stays true until StopNav.
        /// </summary>
        private void StartNav()
        {
            IsNavigation = true;
            if (navQueue.Count <= 0)
            {
                StopNav();
                return;
            }

            AstarNode node = navQueue.First.Value;
            navQueue.RemoveFirst();
            nextTargetPos = AstarComponent.Instance.GetVectory3(node.x, node.z);
        }
        /// <summary>
        /// Ends a path. The ground snap runs on every call, including the start of each new path in
        /// AstarNavCallback. With a controller center y of 1 the height passed is 2.34 - 1 = 1.34.
        /// </summary>
        public void StopNav()
        {
            navQueue.Clear();
            nextTargetPos = Vector3.zero;
            animatorComponent.SetMove(false, false);

            //寻路结束让角色坐下到正常高度
            float thehighy = 2.34f - characterController.center.y;
            unitEntity.Transfrom.position = Coordinate.GetGroundPoint(unitEntity.Transfrom.position.x, unitEntity.Transfrom.position.z, thehighy);
            IsNavigation = false;
            IsNavTarget = false;
        }
        /// <summary>
        /// Also drops any fallback target and zeroes input until the next axis read or joystick
        /// event.
        /// </summary>
        public void  StopMove()
        {
            StopNav();
            ignoreInputTargetPos = Vector3.zero;
            deltax = 0;
            deltay = 0;
        }
        #endregion 寻路

        /// <summary>
        /// Joystic按下
        /// </summary>
        private void OnJoysticDown()
        {
            bIsJoystick = true;
            deltax = 0;
            deltay = 0;
        }
        /// <summary>
        /// Joystic移动
        /// </summary>
        /// <param name="vector2"></param>
        private void OnJoysticMove(Vector2 vector2)
        {
            deltax = vector2.x;
            deltay = vector2.y;
        }
        /// <summary>
        /// Joystic弹起
        /// </summary>
        private void OnJoysticUp()
        {
            bIsJoystick = false;
            deltax = 0;
            deltay = 0;
            // When the siege status and current id match this unit, releasing the joystick resets
            // its facing to a yaw of 90 degrees.
            if (GlobalDataManager.SiegeCityStates.statusid == 3&& GlobalDataManager.SiegeCityStates.curid == unitEntity.Id)
            {
                unitEntity.GameObject.transform.localRotation = Quaternion.Euler(0,90,0);
            }
        }
        public Vector2Int GetVaildInputDelta()
        {
            return Vector2Int.zero;
        }
        /// <summary>
        /// Base dispose runs first, then the handlers are unregistered for every instance, local or
        /// not. Because the marker is static, any instance's disposal destroys it; the next local
        /// Start or ground click recreates it.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            ETModel.Game.EventManager.RemoveEventHandler("UI_JOYSTICK_DOWN", OnJoysticDown);
            ETModel.Game.EventManager.RemoveEventHandler("UI_JOYSTICK_UP", OnJoysticUp);
            ETModel.Game.EventManager.RemoveEventHandler<Vector2>("UI_JOYSTICK_VALUE", OnJoysticMove);
            if (ClickNextPoitObj != null)
            {
                GameObject.Destroy(ClickNextPoitObj);
                ClickNextPoitObj = null;
            }
        }
    }
}
