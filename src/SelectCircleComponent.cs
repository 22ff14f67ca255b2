/*
 * Handles left-click selection in the world: each frame it ignores clicks that land on UI, casts a
 * physics ray from the mouse, and sends the first relevant hit to a monster, NPC or player
 * handler. SelectObject does the selecting: it records the target in
 * GlobalDataManager.currSelectEntity, refreshes the target's overhead canvas and moves one shared
 * circle object under the target. SelectCancel moves the circle back and clears that field.
 * SelectEvent applies the player and monster rules to a hit that a caller passes in. Awake must
 * run first, because it loads the circle and caches the local role's transform, which the other
 * methods use.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Singleton-style component; Instance points at whichever one was woken last.
    /// </summary>
    public class SelectCircleComponent : Component, IAwake,IUpdate
    {
        /// <summary>
        /// Set only in Awake, so it stays null until a component has woken, and a later Awake
        /// overwrites it.
        /// </summary>
        public static SelectCircleComponent Instance { get; private set; }

        /// <summary>
        /// One circle instance serves every selection; it is reparented, never duplicated.
        /// </summary>
        private GameObject circleGo;
        /// <summary>
        /// Cached in Awake; SelectCancel parks the circle under this transform's parent.
        /// </summary>
        Transform localRoleTrans;
        public void Update()
        {
            // Any UI element under the pointer ends the frame here, before the mouse button is
            // even checked.
            if (IsClickUI())
            {
                return;
            }
            if (Input.GetMouseButtonDown(0) && !UIUtils.IsPointerOverGameObject())
            {
                RaycastHit[] hits;
                //首先获得从屏幕点击位置发出的射线  
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                //然后检测这条射线上的物体，返回一个包含了这些碰撞信息的数组  
                hits = Physics.RaycastAll(ray);
                // Hits are walked in array order. The first one that reaches the Monster, NPC or
                // Role branch ends the frame with return, so one click acts on at most one unit. A
                // hit that matches none of them is passed over and the loop moves on.
                foreach (var item in hits)
                {
                    // Ground and trigger volumes are skipped so that a unit behind them can still
                    // be picked.
                    if (item.collider.CompareTag("Ground") || item.collider.gameObject.name ==
                        "Trigger")
                    {

                        continue;
                    }
                    // Monster and Role tags are checked on the collider's parent, while NPC is
                    // checked on the collider itself, which stands at the unit's root.
                    if (item.collider.transform.parent != null && item.collider.transform.parent.CompareTag("Monster"))
                    {
                        GameObject unitGo = item.collider.transform.parent.gameObject;
                        var _entity = UnitEntityComponent.Instance.Get<MonsterEntity>(unitGo);

                        SelectObject(_entity);
                        return;
                    }
                    else if (item.collider.CompareTag("NPC"))
                    {
                        // An open knapsack blocks NPC dialogs, and the return also stops the
                        // remaining hits from being tried.
                        if (GlobalDataManager.knapsackState != KnapsackState.Closed)
                        {
                            return;
                        }
                        GameObject unitGo = item.collider.transform.gameObject;
                        var _entity = UnitEntityComponent.Instance.Get<NPCEntity>(unitGo);
                        // Opening the NPC dialog leaves the current selection unchanged.
                        _entity.GetComponent<NPCEntityComponent>().Open();

                        return;
                    }
                    else if (item.collider.transform.parent != null && item.collider.transform.parent.CompareTag("Role"))
                    {
                        GameObject unitGo = item.collider.transform.parent.gameObject;
                        RoleEntity _entity = UnitEntityComponent.Instance.Get<RoleEntity>(unitGo);
                        // BattleModel picks the rule. Mode 1 selects any player. Mode 2 selects
                        // players missing from otherStatusInTeam, or players in it whose alliance
                        // is non-zero and differs from the local one. Any other value falls
                        // through to the stall and profile handling below.
                        if (GlobalDataManager.BattleModel == 1)
                        {
                            SelectObject(_entity);
                            return;
                        }
                        else if (GlobalDataManager.BattleModel == 2)
                        {
                            if (!GlobalDataManager.otherStatusInTeam.ContainsKey(_entity.Id))
                            {
                                SelectObject(_entity);
                                return;
                            }
                            else
                            {
                                var _otherAlliance = _entity.GetComponent<RoleWarAllianceComponent>();
                                var _localAlliance = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleWarAllianceComponent>();
                                // Alliance 0 counts as none. For example, 3 against a local 5
                                // selects, while 3 against 3, or 0 against 5, does not.
                                if (_otherAlliance.Info.AllianceId != 0 && _otherAlliance.Info.AllianceId != _localAlliance.Info.AllianceId)
                                {
                                    SelectObject(_entity);
                                    return;
                                }
                            }
                            // In mode 2, a team member who can't be selected still ends the click,
                            // and no panel opens.
                            return;
                        }
                        // A player with an open stall gets the stall view instead of the profile
                        // panel.
                        if (_entity.GetComponent<UnitEntityTopStallUpComponent>().IsStallUp)
                        {
                            // Throttle example: with a wait of 2 and the last open at 10.0, a
                            // click at 11.5 gives 1.5 and is ignored, while a click at 12.1 sends
                            // the request.
                            if (Time.time - GlobalDataManager.OpenOtherStallTime > GlobalDataManager.OpenOtherStallWaitTime)
                            {
                                SelectObject(_entity);
								Request_Show_Other_Player_Stall_24042 request_show_other_player_stall = new Request_Show_Other_Player_Stall_24042 { TargetPlayerUUID = _entity.Id };
                                SessionComponent.Instance.SendMessage(request_show_other_player_stall);
                                // The time is stamped only after a request is sent, so ignored
                                // clicks don't extend the wait.
                                GlobalDataManager.OpenOtherStallTime = Time.time;
                            }
                        }
                        else
                        {
                            if (GlobalDataManager.knapsackState != KnapsackState.Closed)
                            {
                                return;
                            }
                            SelectObject(_entity);
                            // Opens the profile canvas and passes it the clicked player's id.
                            UGUIComponent.Instance.VisibleUI("SelectOtherPlayerCanvas", _entity.Id);

                        }
                        return;
                    }

                }

            }
        }
        /// <summary>
        /// Raycasts the current EventSystem at the mouse position and returns true if any UI
        /// element is hit. With no EventSystem it returns false, so world clicks still go through.
        /// </summary>
        protected virtual bool IsClickUI()
        {
            if (EventSystem.current != null)
            {
                var pointer = new PointerEventData(EventSystem.current)
                {
                    position = new Vector2(Input.mousePosition.x, Input.mousePosition.y)
                };
                var hits = new System.Collections.Generic.List<RaycastResult>();
                EventSystem.current.RaycastAll(pointer, hits);
                return hits.Count > 0;
            }
            return false;
        }
        /// <summary>
        /// Applies Update's monster and player rules to a hit from a caller. Here the Role tag is
        /// tested on the collider itself, and a player without a stall opens the profile canvas
        /// with no knapsack check.
        /// </summary>
        public void SelectEvent(RaycastHit hit)
        {
            if (hit.collider.transform.parent != null && hit.collider.transform.parent.CompareTag("Monster"))
            {
                GameObject unitGo = hit.collider.transform.parent.gameObject;
                var _entity = UnitEntityComponent.Instance.Get<MonsterEntity>(unitGo);

                SelectObject(_entity);
            }
            else if (hit.collider.transform.CompareTag("Role"))
            {
                GameObject unitGo = hit.collider.transform.gameObject;
                RoleEntity _entity = UnitEntityComponent.Instance.Get<RoleEntity>(unitGo);
                if (GlobalDataManager.BattleModel == 1)
                {
                    SelectObject(_entity);
                    return;
                }
                else if (GlobalDataManager.BattleModel == 2)
                {
                    if (!GlobalDataManager.otherStatusInTeam.ContainsKey(_entity.Id))
                    {
                        SelectObject(_entity);
                        return;
                    }
                    else
                    {
                        var _otherAlliance = _entity.GetComponent<RoleWarAllianceComponent>();
                        var _localAlliance = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleWarAllianceComponent>();
                        // With the null-conditional, a missing alliance component gives null,
                        // which compares unequal to both 0 and the local id, so that player is
                        // selected.
                        if (_otherAlliance?.Info.AllianceId != 0 && _otherAlliance?.Info.AllianceId != _localAlliance.Info.AllianceId)
                        {
                            SelectObject(_entity);
                            return;
                        }
                    }
                    return;
                }
                if (_entity.GetComponent<UnitEntityTopStallUpComponent>().IsStallUp)
                {
                    if (Time.time - GlobalDataManager.OpenOtherStallTime > GlobalDataManager.OpenOtherStallWaitTime)
                    {
                        SelectObject(_entity);
						Request_Show_Other_Player_Stall_24042 request_show_other_player_stall = new Request_Show_Other_Player_Stall_24042 { TargetPlayerUUID = _entity.Id };
                        SessionComponent.Instance.SendMessage(request_show_other_player_stall);
                        GlobalDataManager.OpenOtherStallTime = Time.time;
                    }
                }
                else
                {
                    SelectObject(_entity);
                    UGUIComponent.Instance.VisibleUI("SelectOtherPlayerCanvas", _entity.Id);
                }
            }
        }

        /// <summary>
        /// 选择对像单位实体
        /// </summary>
        /// <param name="selEntity"></param>
        public void SelectObject(UnitEntity selEntity)
        {
            // Only MonsterEntity and RoleEntity are handled; any other UnitEntity does nothing. A
            // unit whose GameObject or transform is gone is skipped, and the previous selection
            // stays in place.
            if (selEntity is MonsterEntity)//怪物
            {
                MonsterEntity entity = selEntity as MonsterEntity;
                if (Object.Equals(entity.GameObject, null) || entity.Transfrom == null)
                {
                    return;
                }

                // Selecting a monster only replaces the current entity; the health bar toggling
                // further down applies to players alone.
                GlobalDataManager.currSelectEntity = selEntity;

                UnitEnityTopCanvasComponent canvasComponent = selEntity.GetComponent<UnitEnityTopCanvasComponent>();
                if (canvasComponent != null)
                {
                    canvasComponent.OnPropertyChange();
                }

                // Passing worldPositionStays false keeps the local values, so the circle sits 0.5
                // units above the unit's origin and moves with it.
                circleGo.transform.SetParent(entity.Transfrom, false);
                circleGo.transform.localPosition = new Vector3(0, 0.5f, 0);
                circleGo.SetActive(true);
            }
            if (selEntity is RoleEntity)//玩家
            {
                RoleEntity entity = selEntity as RoleEntity;
                if (Object.Equals(entity.GameObject, null) || entity.Transfrom == null)
                {
                    return;
                }

                // The previous selection's bar is hidden first. Reselecting the same player hides
                // the bar and then shows it again below.
                if (GlobalDataManager.currSelectEntity != null)
                {
                    //如果选择了之前的玩家则隐藏其血条
                    GlobalDataManager.currSelectEntity.GetComponent<UnitEnityTopCanvasComponent>()?.HideOrShowsldHeamlStand(false);
                }

                GlobalDataManager.currSelectEntity = selEntity;

                UnitEnityTopCanvasComponent canvasComponent = selEntity.GetComponent<UnitEnityTopCanvasComponent>();
                if (canvasComponent != null)
                {
                    canvasComponent.OnPropertyChange();
                }
                // The bar is shown only outside safe areas and only when a battle mode is set.
                if (!GlobalDataManager.IsSafeArea && GlobalDataManager.BattleModel != 0)
                {
                    entity.GetComponent<UnitEnityTopCanvasComponent>()?.HideOrShowsldHeamlStand(true);
                }

                circleGo.transform.SetParent(entity.Transfrom, false);
                circleGo.transform.localPosition = new Vector3(0, 0.5f, 0);
                circleGo.SetActive(true);
            }

        }

        /// <summary>
        /// Moves the circle off the deselected unit back under the local role's parent, hides a
        /// selected player's bar and clears the selection. Any exception, such as one from a
        /// destroyed transform, is logged instead of thrown.
        /// </summary>
        public void SelectCancel()
        {
            try
            {
                circleGo.transform.SetParent(localRoleTrans.parent, false);
                if (GlobalDataManager.currSelectEntity is RoleEntity)
                {
                    (GlobalDataManager.currSelectEntity as RoleEntity).GetComponent<UnitEnityTopCanvasComponent>()?.HideOrShowsldHeamlStand(false);

                }
                GlobalDataManager.currSelectEntity = null;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
        }

        public override void Dispose()
        {
            // This guard makes repeated Dispose calls do nothing.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

        /// <summary>
        /// Must run after the local role exists, because its transform is read here.
        /// </summary>
        public void Awake()
        {
            Instance = this;
            ETModel.ResourcesComponent resourcesComponent = ETModel.ResourcesComponent.Instance;
            // Loaded once from the selectCircle bundle and kept hidden until the first selection.
            circleGo =resourcesComponent.LoadGameObject(ETModel.AssetBundleHelper.ToABExtension("selectCircle"),"selectCircle");
            circleGo.SetActive(false);
            localRoleTrans = UnitEntityComponent.Instance.LocalRole.Transfrom;
        }
    }
}
