/*
 * Opens an interaction window for the NPC that owns this component once the local player stands
 * close enough. Open runs the dispatch directly. Click first raycasts a fresh left click through
 * the scene and runs the same dispatch only when a hit collider tagged NPC belongs to this NPC.
 * Both read the NPC's config row by the entity's config id and pick a window by config type or
 * config id. Whatever was picked, they then check whether this NPC hands out the local role's next
 * career-change task. The parent entity is captured in Awake, so Open and Click rely on Awake
 * having run.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using Button = UnityEngine.UI.Button;

namespace ETHotfix
{
    public class NPCEntityComponent : Component, IAwake
    {
        /// <summary>
        /// Owning NPC, set in Awake and cleared in Dispose. Both entry points read its config id,
        /// world position and id.
        /// </summary>
        private NPCEntity entity;
        public void Awake()
        {
            entity = GetParent<NPCEntity>();
        }

        public void Open()
        {
            var configNpc = ConfigComponent.Instance.GetItem<Config_NPC>(entity.ConfigId);
            // The role's position is rebuilt at the NPC's own height, so only horizontal
            // separation counts. Interaction is allowed up to and including 9 units.
            if (PositionHelper.Distance2D(new Vector3(UnitEntityComponent.Instance.LocalRole.Transfrom.position.x,entity.GameObject.transform.position.y, UnitEntityComponent.Instance.LocalRole.Transfrom.position.z), entity.GameObject.transform.position )<=9f)
            {
                // Fires every listener on the main canvas pause button before any window opens,
                // even when no branch below matches this NPC.
                MainCanvasLTComponent.instance.PauseBtn.onClick.Invoke();
                // Branches are tested in order, and most type checks come before the id checks. An
                // NPC of type 1, 3 or 4 takes its type's window even if its id also appears
                // further down. Type 2 is tested after id 10048, so that id takes the reduction
                // window even with type 2.
                if (configNpc.TypeId == 1 || configNpc.TypeId == 3)
                {
                    List<KnapsackDataItem> items;
                    // When no item list is stored under this NPC's entity id, TryGetValue leaves
                    // items null, and null is passed to the shop refresh.
                    GlobalDataManager.ShopKnapsackItems.TryGetValue(entity.Id, out items);
                    UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                    UGUIComponent.Instance.VisibleUI(UIType.NPCShopCanvas);
                    // The shop canvas is fetched only after VisibleUI, and its component gets the
                    // item list together with the owning NPC.
                    UGUIComponent.Instance.GetUI(UIType.NPCShopCanvas).GetComponent<NPCShopCanvasComponent>().RefreshShopData(items,entity);
                }
                else if (configNpc.TypeId == 4)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.NPCGemMergeChoseCanvas);
                }
                else if (configNpc.Id == 10048)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.NPCReductionCanvas);
                    UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                }
                else if (configNpc.TypeId == 2)
                {
                    UI wareHouseUI = UGUIComponent.Instance.GetUI(UIType.WareHouseCanvas);
                    // Opens only when the warehouse UI has not been created yet or its panel is
                    // hidden, so interacting again while it is open changes nothing.
                    if (wareHouseUI == null || !wareHouseUI.Panel.activeSelf)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                        UGUIComponent.Instance.VisibleUI(UIType.WareHouseCanvas);
                        // After a null first lookup, the UI is fetched again after VisibleUI so
                        // the refresh has an instance. The shared warehouse item list is then
                        // shown for this NPC.
                        if (wareHouseUI == null) wareHouseUI = UGUIComponent.Instance.GetUI(UIType.WareHouseCanvas);
                        wareHouseUI.GetComponent<WareHouseCanvasComponent>().RefreshHouseData(GlobalDataManager.WareHouseItems,entity);
                    }
                }
                else if (configNpc.TypeId == 0&& configNpc.Id == 10025)
                {
                    // Id 10025 opens the buff window only when its type is also 0.
                    UGUIComponent.Instance.VisibleUI(UIType.NPCGetBuff);
                }
                else if (configNpc.Id == 10014)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.NPCGemCombinCanvas);
                }
                else if (configNpc.Id == 10006)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.NPCXunShouShiCanvas);
                }
                else if (configNpc.Id == 10040) //装备炼化
                {
                    // Reuses the gem merge window for this id: it sets the title, turns the
                    // exchange toggle on and refreshes the data. It then clears the method list
                    // before adding a single ZhuangBeiDuiHuanJiFen method, so methods from an
                    // earlier opening do not remain.
                    UGUIComponent.Instance.VisibleUI(UIType.NPCGemMergeCanvas);
                    UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                    var component = UGUIComponent.Instance.GetUI(UIType.NPCGemMergeCanvas).GetComponent<NPCGemMergeCanvasComponent>();
                    component.SetTitle("Equipment recycling");
                    component.ShowDuihuan(true);
                    component.RefreshNPCMergeData();
                    component.ClearMethod();
                    component.AddMethod(new ZhuangBeiDuiHuanJiFen());
                }
                else if (configNpc.Id == 10042)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.TopUpGiftPackCanvas);
                }
                else if (configNpc.Id == 10024)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.NPCSellMedicineCanvas);
                }
                else if (configNpc.Id == 10026)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                    UGUIComponent.Instance.VisibleUI(UIType.InlayCanvas);
                }
                else if (configNpc.Id == 10020)
                {
                    // Inside a dungeon, this NPC hands off to the role's dungeon component with
                    // its own id. Outside one, the dungeon canvas opens with the argument "enter".
                    if (UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().InDungeon())
                    {
                        UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().ShowNpcWin(10020);
                    }
                    else
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.NPCFuBenCanvas, "enter");
                    }
                }
                else if (configNpc.Id == 10045 || configNpc.Id == 10046 || configNpc.Id == 10047)
                {
                    //打开对话专用ui
                    MainCanvasCenterDownPartComponent.instance.FinishTreasure_MapTimer();
                    // Ids 10045 to 10047 first end the treasure map timer on the main canvas. They
                    // then open the dialogue canvas with both the config id and this NPC's entity
                    // id.
                    UGUIComponent.Instance.VisibleUI(UIType.DialogueCanvas, configNpc.Id, entity.Id);
                }
                else if (configNpc.Id == 10051)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                    UGUIComponent.Instance.VisibleUI(UIType.PetXuFeiCanvas);
                }
                else if (configNpc.Id == 10052)
                {
                    UGUIComponent.Instance.VisibleUI(UIType.TopUpGiftPackCanvas);
                }
                else if (configNpc.Id == 10028)
                {
                    RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
                    if (localRole != null)
                    {
                        RoleWarAllianceComponent roleWarAllianceComponent = localRole.GetComponent<RoleWarAllianceComponent>();
                        // An alliance id of 0 opens the creation window; any other id shows the
                        // role's own alliance. Nothing happens when there is no local role.
                        if (roleWarAllianceComponent.Info.AllianceId == 0)
                        {
                            roleWarAllianceComponent.ShowCreateWin();
                        }
                        else
                        {
                            roleWarAllianceComponent.ShowOwnAlliance();
                        }
                    }
                }

                //完成职业转换状态
                Config_CareerChangingTask configChangeCareerTask = ConfigComponent.Instance.GetItem<Config_CareerChangingTask>(GlobalDataManager.currCompleteCareerChangeID);
                // This check runs after the window dispatch for every NPC in range, including ones
                // no branch matched. CommonDateExtend is asked for the next career task from the
                // role type and the last completed task, and only a positive result is acted on.
                RoleEntity role = UnitEntityComponent.Instance.LocalRole;
                int nextTaskId = CommonDateExtend.GetNextCareerTask(role.RoleType, configChangeCareerTask);
                if (nextTaskId > 0)
                {
                    Config_CareerChangingTask configNextCareerTask = ConfigComponent.Instance.GetItem<Config_CareerChangingTask>(nextTaskId);
                    // Only the NPC named by the next task reacts, and its level gate is inclusive.
                    // For example, RequireMinLevel 50 opens the career window at level 50 and
                    // shows a hint naming the required level at level 49.
                    if (configNpc.Id == configNextCareerTask.NPCId)
                    {
                        if (configNextCareerTask.RequireMinLevel <= role.Property.ENTITY_PROP_LEVEL)
                        {
                            UGUIComponent.Instance.VisibleUI(UIType.CareerChangeCanvas, nextTaskId);
                        }
                        else
                        {
                            UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,
                                "Level too low (" + configNextCareerTask.RequireMinLevel + ") — cannot accept the quest");
                        }
                    }

                }

            }
            else
            {
                // Out of range, the interaction is only logged; no window opens and no career
                // check runs.
                Log.Info("Distance too short, no window will pop up.");
            }
           
        }

        /// <summary>
        /// Acts only on the frame the left mouse button goes down, and only when the pointer is not
        /// over a UI element, so clicks on windows never reach NPCs.
        /// </summary>
        public void Click()
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
                {
                    // RaycastAll returns every collider along the ray, not only the nearest, so an
                    // NPC behind another object can still be picked.
                    RaycastHit[] objects = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition));
                    for (int i = 0; i < objects.Length; i++)
                    {
                        if (objects[i].collider.CompareTag("NPC"))
                        {
                            // Every NPC's component runs this same loop, and only the one whose
                            // GameObject was hit goes on.
                            if (objects[i].collider.gameObject == entity.GameObject)
                            {
                                var configNpc = ConfigComponent.Instance.GetItem<Config_NPC>(entity.ConfigId);
                                // Same inclusive 9-unit horizontal rule as Open, computed with
                                // Vector3.Distance after moving the role to the NPC's height. For
                                // example, a role 6 units east and 7 north is about 9.22 away and
                                // gets no window.
                                if (Vector3.Distance(new Vector3(UnitEntityComponent.Instance.LocalRole.Transfrom.position.x, entity.GameObject.transform.position.y, UnitEntityComponent.Instance.LocalRole.Transfrom.position.z), entity.GameObject.transform.position) <= 9f)
                                {
                                    MainCanvasLTComponent.instance.PauseBtn.onClick.Invoke();
                                    if (configNpc.TypeId == 1 || configNpc.TypeId == 3)
                                    {
                                        // Same as in Open: with no stored list for this NPC, items
                                        // stays null and is passed on as null.
                                        GlobalDataManager.ShopKnapsackItems.TryGetValue(entity.Id, out List<KnapsackDataItem> items);
                                        UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCShopCanvas);
                                        UGUIComponent.Instance.GetUI(UIType.NPCShopCanvas).GetComponent<NPCShopCanvasComponent>().RefreshShopData(items,entity);
                                    }
                                    else if (configNpc.TypeId == 4)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCGemMergeChoseCanvas);
                                    }
                                    else if (configNpc.Id == 10048)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCReductionCanvas);
                                        UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                                    }
                                    else if (configNpc.TypeId == 2)
                                    {
                                        UI wareHouseUI = UGUIComponent.Instance.GetUI(UIType.WareHouseCanvas);
                                        if (wareHouseUI == null || !wareHouseUI.Panel.activeSelf)
                                        {
                                            UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                                            UGUIComponent.Instance.VisibleUI(UIType.WareHouseCanvas);
                                            if (wareHouseUI == null) wareHouseUI = UGUIComponent.Instance.GetUI(UIType.WareHouseCanvas);
                                            wareHouseUI.GetComponent<WareHouseCanvasComponent>().RefreshHouseData(GlobalDataManager.WareHouseItems,entity);
                                        }
                                    }
                                    else if (configNpc.TypeId == 0 && configNpc.Id == 10025)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCGetBuff);
                                    }
                                    else if (configNpc.Id == 10014)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCGemCombinCanvas);
                                    }
                                    else if (configNpc.Id == 10006)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCXunShouShiCanvas);
                                    }
                                    else if (configNpc.Id == 10040) //装备炼化
                                    {
                                        // Unlike Open, a click on id 10040 opens the
                                        // JiaZuNPCCanvas rather than the configured gem merge
                                        // window.
                                        UGUIComponent.Instance.VisibleUI(UIType.JiaZuNPCCanvas);
                                    }
                                    else if (configNpc.Id == 10042)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.TopUpGiftPackCanvas);
                                    }
                                    else if (configNpc.Id == 10024)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.NPCSellMedicineCanvas);
                                    }
                                    else if (configNpc.Id == 10026)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                                        UGUIComponent.Instance.VisibleUI(UIType.InlayCanvas);
                                    }
                                    else if (configNpc.Id == 10020)
                                    {
                                        if (UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().InDungeon())
                                        {
                                            UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().ShowNpcWin(10020);
                                        }
                                        else
                                        {
                                            UGUIComponent.Instance.VisibleUI(UIType.NPCFuBenCanvas, "enter");
                                        }
                                    }
                                    else if (configNpc.Id == 10045 || configNpc.Id == 10046 || configNpc.Id == 10047)
                                    {
                                        //打开对话专用ui
                                        MainCanvasCenterDownPartComponent.instance.FinishTreasure_MapTimer();
                                        UGUIComponent.Instance.VisibleUI(UIType.DialogueCanvas, configNpc.Id, entity.Id);
                                    }
                                    else if (configNpc.Id == 10051)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
                                        UGUIComponent.Instance.VisibleUI(UIType.PetXuFeiCanvas);
                                    }
                                    else if (configNpc.Id == 10052)
                                    {
                                        UGUIComponent.Instance.VisibleUI(UIType.TopUpGiftPackCanvas);
                                    }
                                    else if (configNpc.Id == 10028)
                                    {
                                        RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
                                        if (localRole != null)
                                        {
                                            RoleWarAllianceComponent roleWarAllianceComponent = localRole.GetComponent<RoleWarAllianceComponent>();
                                            if (roleWarAllianceComponent.Info.AllianceId == 0)
                                            {
                                                roleWarAllianceComponent.ShowCreateWin();
                                            }
                                            else
                                            {
                                                roleWarAllianceComponent.ShowOwnAlliance();
                                            }
                                        }
                                    }

                                    //完成职业转换状态
                                    var configChangeCareerTask = ConfigComponent.Instance
                                        .GetItem<Config_CareerChangingTask>(GlobalDataManager
                                            .currCompleteCareerChangeID);
                                    // Career-change check matching Open's, except that the hint
                                    // text is built by interpolation.
                                    RoleEntity role = UnitEntityComponent.Instance.LocalRole;
                                    int nextTaskId =
                                        CommonDateExtend.GetNextCareerTask(role.RoleType, configChangeCareerTask);
                                    if (nextTaskId > 0)
                                    {
                                        Config_CareerChangingTask configNextCareerTask =
                                            ConfigComponent.Instance.GetItem<Config_CareerChangingTask>(nextTaskId);
                                        if (configNpc.Id == configNextCareerTask.NPCId)
                                        {
                                            if (configNextCareerTask.RequireMinLevel <=
                                                role.Property.ENTITY_PROP_LEVEL)
                                            {
                                                UGUIComponent.Instance.VisibleUI(UIType.CareerChangeCanvas,
                                                    nextTaskId);
                                            }
                                            else
                                            {
                                                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas,
                                                    $"Level is below {configNextCareerTask.RequireMinLevel}, unable to accept the quest");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Log.Info("Distance too short, no popup window");
                                }
                                // Stops scanning once this NPC's collider is found, whether or not
                                // the role was in range, so the dispatch runs at most once per
                                // click.
                                break;
                            }
                        }
                    }
                }
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Repeated disposal returns early. The entity reference is dropped after the base
            // cleanup.
            entity = null;
        }
    }
}
