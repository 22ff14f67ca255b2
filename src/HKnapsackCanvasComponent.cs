/*
 * Drives an inventory window with an 8 by 8 backpack grid and a row of equipment slots, and keeps
 * the on-screen item models in step with the item data in GlobalDataManager and with server
 * requests. Awake binds the widgets, builds the grid cells from child objects named by their
 * coordinates, and wires pointer and drag events for every cell. Pointer-enter and pointer-exit
 * keep curChooseArea up to date as the drop target while originArea holds the dragged item's
 * source cells. On drag end the code either moves, merges, discards, equips or unequips the item,
 * or snaps it back. Refresh calls rebuild the models from the data, and an organize button repacks
 * every item and asks the server to accept the new layout.
 */
using ETModel;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    /// <summary>
    /// Runs as a UI component on a UI entity: Awake binds the widgets once, Update polls
    /// hold-to-use, dragging and auto-repair every frame, and OnVisible and OnInVisibility rebuild
    /// or clear the item models whenever the panel is shown or hidden.
    /// </summary>
    public class HKnapsackCanvasComponent : Component, IAwake, IUpdate,IUGUIStatus
    {
        #region Prop
       
        #region Transform
        /// <summary>
        /// Parent object of the equipment slot cells. LoadGrids parses each child's name as a
        /// number and casts it through byte to an EquipmentPart, so the children must be named with
        /// numbers only.
        /// </summary>
        private GameObject Grids1;//上方装备背包格子父物体
        /// <summary>
        /// Parent object of the backpack cells. LoadGrids expects each child to be named "x_y", for
        /// example "3_5", and uses that to fill Grids[3][5].
        /// </summary>
        public GameObject Grids2;//背包格子父物体
        private Transform transform;
        #endregion

        #region Static
        /// <summary>
        /// 背包格子x长度
        /// </summary>
        public const int LEGNTH_X = 8;
        /// <summary>
        /// 背包格子y长度
        /// </summary>
        public const int LEGNTH_Y = 8;

        private const string UnitEnityTopItemCanvas = "UnitEnityTopItemCanvas";
        #endregion
    
        #region 背包格子数据
        /// <summary>
        /// 背包格子
        /// </summary>
        KnapsackGrid[][] Grids = new KnapsackGrid[LEGNTH_X][];
        /// <summary>
        /// 装备格子
        /// </summary>
        Dictionary<EquipmentPart, KnapsackGrid> EquipmentParts = new Dictionary<EquipmentPart, KnapsackGrid>();
        #endregion

        #region  物品对象

        /// <summary>
        /// Template for the stack-count label. It is loaded once in Awake and kept inactive, and
        /// AddKnapsackItem clones it under an item model when the item's quantity is above 1. Its
        /// name is also how an existing clone is found again on a later call.
        /// </summary>
        GameObject topItemCountGo; 
        /// <summary>
        /// True only between a successful OnBeginDrag and the matching OnEndDrag. While it is set,
        /// Update moves curDropObj with the mouse, and both OnEndDrag overloads return early when
        /// it is not set.
        /// </summary>
        private bool isDroping = false;//是否正在拖拽
        /// <summary>
        /// The item model being dragged. It is also the object that ResetGridObj moves back, so it
        /// must be set before ResetGridObj is called.
        /// </summary>
        private GameObject curDropObj = null;//拖拽物体

        /// <summary>
        /// The drop target while a drag is in progress. Pointer enter and exit handlers write its
        /// cells or its EquipmentPart, and OnEndDrag reads them. A Point1 of (-1,-1) marks the
        /// trash bin, and EquipmentPart.None means the target is a backpack cell.
        /// </summary>
        public KnapsackGridData curChooseArea = new KnapsackGridData();//选中时的区域
        /// <summary>
        /// The dragged item's source cells, UID and slot, taken from the grid data in OnBeginDrag.
        /// ContainGridObj ignores cells that carry this UID, so an item can be dropped onto cells
        /// that it partly covers already.
        /// </summary>
        public KnapsackGridData originArea = new KnapsackGridData();//拖动前区域
        #endregion

        private GameObject delImage;//垃圾桶对象
        private GameObject dianjiImage;//长按对象
        private Image filledImage;//长按底图


        private Text coinText;//金钱数值
        private Text rText;//R文本

        /// <summary>
        /// The item whose hold-to-use timer is running. StartUseItem sets it, StopUseItem clears
        /// it, and Update sends the use request once the time is up.
        /// </summary>
        private KnapsackDataItem useItem;//当前使用的物品
        /// <summary>
        /// Time.time at which the held item will be used, which StartUseItem sets to the press time
        /// plus useItemTimer.
        /// </summary>
        private float useTimer;//使用的计时器
        /// <summary>
        /// Hold time in seconds that must pass before a pressed item is used. The same value is the
        /// denominator of the progress fill in Update.
        /// </summary>
        private float useItemTimer = 3;//使用时间
        /// <summary>
        /// Set when a drag starts or when a hold-to-use fires, and cleared on pointer down. Both
        /// click handlers return early while it is set, so the click that ends a drag or a hold
        /// does not also open the item tooltip.
        /// </summary>
        private bool isDroped;//是否扔下东西


        /// <summary>
        /// Snapshot of every backpack item that CacheItem takes before organizing, used to put the
        /// old layout back if organizing fails.
        /// </summary>
        public List<KnapsackDataItem> cacheItems = new List<KnapsackDataItem>();

        public float curWaitClearTime = 0f;

        #region Reanme
        public GameObject RenamePanel;
        public InputField nameInputField;
        public Button SureBtn;
        public Button NoBtn;
        private string newName;
        private long itemID;
        #endregion
        /// <summary>
        /// Auto-repair interval in seconds: AutoRepair adds Time.deltaTime to curTime and runs a
        /// repair check once curTime passes this value.
        /// </summary>
        private float WaitTime = 60f;
        private float curTime = 0f;
        #endregion

        /// <summary>
        /// Allocates one column of LEGNTH_Y cells for each x. The cells themselves stay null until
        /// LoadGrids fills them from Grids2's children. Loops such as OnVisible and
        /// GetToAddKnapsackItem dereference every cell, so Grids2 must have a child for each of the
        /// 64 coordinates.
        /// </summary>
        public HKnapsackCanvasComponent()
        {
            for (int i = 0; i < Grids.Length; i++)
            {
                Grids[i] = new KnapsackGrid[LEGNTH_Y];
            }
        }

        /// <summary>
        /// The order of these steps matters. The widget fields must be bound before LoadGrids
        /// registers events on them, and LoadGrids must fill Grids before any event handler or
        /// refresh reads a cell.
        /// </summary>
        public void Awake()
        {
            transform = this.GetParent<UI>().Panel.transform;
            MonoReference mono = this.GetParent<UI>().Panel.GetMonoReference();
            Grids1 = mono.GetGameObject("Grids1");
            Grids2 = mono.GetGameObject("Grids2");
            delImage = mono.GetImage("DelImage").gameObject;
            dianjiImage = mono.GetImage("dianji").gameObject;
            filledImage = mono.GetImage("filled");
            coinText = mono.GetText("CoinText");
            rText = mono.GetText("RText");

            // These handlers are attached here and never detached in this class. A coin event
            // updates the label, an item-change event rebuilds the backpack models, and an
            // equipment property change may trigger an auto-repair.
            Game.EventManager.AddEventHandler<long>("KNAPSACK_COIN_CHANGE", OnCoinChanged);
            Game.EventManager.AddEventHandler("KNAPSACK_ITEM_CHANGE", RefreshKanpsackItems);
            Game.EventManager.AddEventHandler("KNAPSACK_EQUIPMENT_PROP_CHANGE", OnKnapsackEquipmentPropChange);

            // Builds every KnapsackGrid and attaches the pointer and drag handlers. The refresh
            // methods depend on it, because they index Grids and EquipmentParts directly.
            LoadGrids();

            mono.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            mono.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            mono.GetButton("RepairBtn").onClick.AddSingleListener(OnRepairBtn);
            mono.GetButton("StallBtn").onClick.AddListener(OnStallUpBtn);
            mono.GetButton("CacheBtn").onClick.AddListener(OnAutoMgrBack);

            // Seeds the coin label with the current value. Later changes arrive through the
            // KNAPSACK_COIN_CHANGE event.
            coinText.text = GlobalDataManager.KnapsackCoin.ToString();

            // Loads the stack-count label template once. AddKnapsackItem clones it per item and
            // finds existing clones by this object's name.
            topItemCountGo = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UnitEnityTopItemCanvas), UnitEnityTopItemCanvas);
            topItemCountGo.SetActive(false);

            // Must run after the fields above are set. StartUseItem can call ShowReName, which
            // uses the controls that InitRename binds.
            InitRename();
        }

        /// <summary>
        /// 金钱变化
        /// </summary>
        /// <param name="coin"></param>
        private void OnCoinChanged(long coin)
        {
            coinText.text = coin.ToString();
        }

        /// <summary>
        /// 关闭背包
        /// </summary>
        private void OnCloseBtn()
        {
            // keepOpen is set only by the KS_GiveGoods branch. A true value skips hiding the
            // backpack but still lets ClearAll run below. Other branches that refuse to close use
            // return instead, which skips ClearAll too.
            bool keepOpen = false;
            // Each knapsackState stands for a companion panel opened next to the backpack. The
            // matching branch closes that panel, or refuses and shows a hint while that panel
            // still holds items or a prompt.
            if (GlobalDataManager.knapsackState == KnapsackState.KS_Gem_Merge)
            {
                if (UGUIComponent.Instance.GetUI("NPCGemMergeCanvas").GetComponent<NPCGemMergeCanvasComponent>().MergePanelHave())
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please return the item to your inventory before closing" });
                    return;
                }
                UGUIComponent.Instance.InVisibilityUI("NPCGemMergeCanvas");
                GlobalDataManager.RoleCanMove = true;
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Ware_House)
            {
                UGUIComponent.Instance.InVisibilityUI("WareHouseCanvas");
                UGUIComponent.Instance.GetUI("WareHouseCanvas").GetComponent<WareHouseCanvasComponent>().currShopNpc = null;
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Shop)
            {
                UGUIComponent.Instance.InVisibilityUI("NPCShopCanvas");
                UGUIComponent.Instance.GetUI("NPCShopCanvas").GetComponent<NPCShopCanvasComponent>().currShopNpc = null;
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Stallup)
            {
                UGUIComponent.Instance.InVisibilityUI("StallUpCanvas");
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Stallup_OtherPlayer)
            {
                UGUIComponent.Instance.InVisibilityUI("StallUpOtherPlayerCanvas");
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_GiveCoin)
            {
                UGUIComponent.Instance.InVisibilityUI("SelectOtherPlayerCanvas");
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_GiveGoods)
            {
                if (GlobalDataManager.CacheSpaceItems.Count > 0)
                {
                    keepOpen = true;
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please retrieve the item you intend to gift first" });
                }
                else
                {
                    UGUIComponent.Instance.InVisibilityUI("SelectOtherPlayerCanvas");
                }
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Consignment)
            {
                if (UGUIComponent.Instance.GetUI("ConsignmentCanvas_1").GetComponent<ConsignmentCanvasComponent>().PanelHave())
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Close the prompt window before closing" });
                    return;
                }
                UGUIComponent.Instance.InVisibilityUI("ConsignmentCanvas_1");
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Reduction)
            {
                if (UGUIComponent.Instance.GetUI("NPCReductionCanvas").GetComponent<NPCReductionCanvasComponent>().MergePanelHave())
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Close the prompt window before closing" });
                    return;
                }
                UGUIComponent.Instance.InVisibilityUI("NPCReductionCanvas");
                GlobalDataManager.RoleCanMove = true;
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Inlay)
            {
                // Here the panel is hidden only when IsHavaItem returns true. A false result shows
                // the hint and returns before the backpack is closed. The KS_XUfei and KS_Exchange
                // branches below follow the same pattern.
                if (UGUIComponent.Instance.GetUI("InlayCanvas").GetComponent<InlayCanvasComponent>().IsHavaItem())
                {
                    UGUIComponent.Instance.InVisibilityUI("InlayCanvas");
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please remove the items from the panel before closing" });
                    return;
                }
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_XUfei)
            {
                if (UGUIComponent.Instance.GetUI("PetXuFeiCanvas").GetComponent<PetXuFeiCanvasComponent>().IsHavaItem())
                {
                    UGUIComponent.Instance.InVisibilityUI("PetXuFeiCanvas");
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please remove the items from the panel before closing" });
                    return;
                }
            }
            else if (GlobalDataManager.knapsackState == KnapsackState.KS_Exchange)
            {
                if (UGUIComponent.Instance.GetUI("ExchangeCanvas").GetComponent<ExchangeCanvasComponent>().IsHaveItem())
                {
                    SessionComponent.Instance.SendMessage(new Request_Close_Trade_24218());
                    UGUIComponent.Instance.InVisibilityUI("ExchangeCanvas");
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please remove the items from the panel before closing" });
                    return;
                }
            }

            // Resetting knapsackState to KS_Null makes later drags, trash drops and stall requests
            // behave as they do with no companion panel open.
            if (!keepOpen)
            {
                GlobalDataManager.knapsackState = KnapsackState.KS_Null;
                UGUIComponent.Instance.InVisibilityUI("KnapsackCanvas");
            }
            // Recycles every item model in both panels. OnVisible rebuilds them from the data the
            // next time the window opens.
            ClearAll();
            if (GlobalDataManager.IsClearKnapsack)
            {
                GlobalDataManager.IsClearKnapsack = false;
            }
        }

        /// <summary>
        /// 装备属性变化时自动修理耐久低的装备
        /// </summary>
        private void OnKnapsackEquipmentPropChange()
        {
            // Auto-repair applies only when the auto-repair option is on. If
            // RoleOnHookComponent.instance is null, the null-conditional gives null, which does
            // not equal false, so in that case only the option flag decides.
            if (RoleOnHookComponent.instance?.isOnhooking == false || !OnHookSetInfoTools.IsAutoRepair)
            {
                return;
            }
            // Runs after any equipment property change and sends one repair request per equipped
            // item that passes the check below, priced with the role's repair discount.
            Dictionary<EquipmentPart, KnapsackDataItem> dic = GlobalDataManager.KnapsackEquipmentItems;
            // Running minimum of durability ratios over the items visited so far. It only falls,
            // so once an item drives it to 0.8 or lower, each item visited afterwards is also sent
            // for repair when gold allows.
            float minRate = 1f;
            foreach (KeyValuePair<EquipmentPart, KnapsackDataItem> pairs in dic)
            {
                // An item with negative durability or a non-positive maximum cannot give a ratio,
                // so it forces minRate to 0 and counts as needing repair.
                if (pairs.Value.ITEM_VALUE_DUR >= 0 && pairs.Value.ITEM_VALUE_DUR_MAX > 0)
                {
                    float rate = pairs.Value.ITEM_VALUE_DUR / pairs.Value.ITEM_VALUE_DUR_MAX;
                    if (rate < minRate)
                    {
                        minRate = rate;
                    }
                }
                else
                {
                    minRate = 0f;
                }
                // The repair is requested when the ratio is not above 0.8 and gold exceeds the
                // discounted cost. For example, a repair cost of 1000 with a 20 percent reduction
                // gives 1000 * (1 - 20 * 0.01) = 800, so the role needs more than 800 gold.
                if (!(minRate > 0.8f) && UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD > pairs.Value.ITEM_VALUE_REPAIR_MONEY * (1f - UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_REDUCED_REPAIR_COSTS_BFB * 0.01f))
                {
                    SessionComponent.Instance.SendMessage(new Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109() { RepairedItemUUID = pairs.Value.UUID });
                }
            }
        }
    

        /// <summary>
        /// 刷新背包物品信息
        /// </summary>
        public void RefreshKanpsackItems()
        {
            // Parameterless overload so the method group can be registered as an event handler
            // with no arguments. It always performs a full rebuild.
            RefreshKanpsackItems(false);
        }

        /// <summary>
        /// 刷新背包物品信息
        /// </summary>
        /// <param name="justClear"></param>
        public void RefreshKanpsackItems(bool justClear = false)
        {
            // Recycles every backpack model first. GetToAddKnapsackItem then finds no UID left on
            // the grid, so it returns every item in KnapsackItems.
            ClearBottonPanel();
            // The owned-mount list is rebuilt from scratch on each refresh. With justClear it
            // stays empty, and the mount toggle is then left as it was because the method returns
            // before updating it.
            GlobalDataManager.OwnMounts.Clear();
            if (justClear == true)
            {
                return;
            }
            // Items come back in the enumeration order of KnapsackItems. Each one is placed at its
            // stored PosInBackpackX and PosInBackpackY, with no check for overlap.
            var items = GetToAddKnapsackItem();

            for (int i = 0, length = items.Count; i < length; i++)
            {
                AddKnapsackItem(items[i]);
                // An item counts as an owned mount when its ConfigId appears in AllMounts. The
                // list records the item's Id, not its ConfigId.
                if (GlobalDataManager.AllMounts.Contains( items[i].ConfigId))
                {
                    GlobalDataManager.OwnMounts.Add(items[i].Id);
                }
            }


            // The mount toggle on the main HUD is shown only while at least one mount is owned.
            // The null check covers the case where that HUD component has no instance.
            if (MainCanvasCenterDownPartComponent.instance != null)
            {
                MainCanvasCenterDownPartComponent.instance.TogMouts.SetActive(GlobalDataManager.OwnMounts.Count != 0 );
            }
        }

        ///刷新装备信息
        public void RefreshEquipItems()
        {
            // Clears the slots first so that GetToAddEquipItem returns every equipped item. They
            // are then added with isAddEquip true, which builds the model without sending a put-on
            // request.
            ClearTopPanel();
            var items = GetToAddEquipItem();
            foreach (var item in items)
            {
                var part = item.Key;
                AddKnapsackItem(item.Value, true, part);
            }
        }

        #region Visible
   
        /// <summary>
        /// Re-activates the item models and rebuilds both panels from the global data. While an
        /// organize run holds IsClearKnapsack, nothing is rebuilt, so a layout still waiting for
        /// the server reply is left alone.
        /// </summary>
        public void OnVisible()
        {
            // IsClearKnapsack is set by OnAutoMgrBack and cleared five seconds later by a timer,
            // or by closing or hiding the window.
            if (GlobalDataManager.IsClearKnapsack)
            {
                return;
            }
            // Cells with no item have a null GridObj and are skipped. Every cell itself must
            // exist, or this loop throws.
            foreach (var gridArea in Grids)
            {
                foreach (var grid in gridArea)
                {
                    if (grid.GridObj != null)
                    {
                        grid.GridObj.SetActive(true);
                    }
                }
            }
            foreach (var grid in EquipmentParts.Values)
            {
                if (grid.GridObj != null)
                {
                    grid.GridObj.SetActive(true);
                }
            }

                
            // RefreshKanpsackItems clears the backpack cells itself, while RefreshEquipItems
            // clears the slots, so the models re-activated above are recycled and rebuilt here.
            RefreshKanpsackItems();
            RefreshEquipItems();
        }



        /// <summary>
        /// Variant called with arguments. A first argument whose text is "Init" skips the rebuild.
        /// Unlike the parameterless variant, it does not check IsClearKnapsack.
        /// </summary>
        public void OnVisible(object[] data)
        {
            if (data.Length > 0 && data[0].ToString() == "Init")
            {
                return;
            }
            foreach (var gridArea in Grids)
            {
                foreach (var grid in gridArea)
                {
                    if (grid.GridObj != null)
                    {
                        grid.GridObj.SetActive(true);
                    }
                }
            }
            foreach (var grid in EquipmentParts.Values)
            {
                if (grid.GridObj != null)
                {
                    grid.GridObj.SetActive(true);
                }
            }

            

                

                
            RefreshKanpsackItems();
            RefreshEquipItems();
        }
        #endregion

        #region Class Logic

        /// <summary>
        /// 自动拾取物品
        /// </summary>
        /// <param name="index"></param>
        /// <param name="go"></param>
        public UnityEngine.Vector2Int? GetKnapsackAutoItemIndex(KnapsackGridData index,GameObject go)
        {
            #region 检查背包是否有空位置
            /**************************检查背包是否有空位置***************************/
            for (int j = 0; j < LEGNTH_Y; j++)
            {
                // Searches row by row, y in the outer loop and x in the inner, and returns the
                // first fitting top-left cell. For a single-cell item this is the first free cell
                // in reading order.
                for (int i = 0; i < LEGNTH_X; i++)
                {
                    // Here index.Point2 is read as the extent of the item, not as an absolute
                    // cell. For a 2 by 3 item with Point2 (1,2), a start of (0,0) tests cells x
                    // 0..1 and y 0..2.
                    if(index.IsSinglePoint == true)
                    {
                        if (!Grids[i][j].IsOccupy)
                        {
                            return new UnityEngine.Vector2Int(i, j);
                        }
                    }
                    else
                    {
                        // The bounds test comes before ContainGridObj because GetAreaGrids returns
                        // an empty list, which would count as free, for any area that leaves the 8
                        // by 8 grid. Cells that carry originArea's UID are treated as free by
                        // ContainGridObj.
                        if (i + index.Point2.x < LEGNTH_X && j + index.Point2.y < LEGNTH_Y && !ContainGridObj(i, j, i + index.Point2.x, j + index.Point2.y))
                        {
                            // For an area item only Point1 is written back into the caller's
                            // index; Point2 keeps its extent value. The single-cell branch writes
                            // nothing and only returns the coordinates.
                            index.Point1 = new Vector2Int(i, j);
                            return new UnityEngine.Vector2Int(i, j);
                        }
                    }

                }

            }
            /**************************检查背包是否有空位置***************************/
            #endregion
            return null;
        }

        /// <summary>
        /// Runs every frame. The steps do not depend on each other: auto-repair timing, the
        /// hold-to-use timer and its progress fill, and moving the dragged model with the mouse.
        /// </summary>
        public void Update()
        {
            // AutoRepair reads RoleOnHookComponent.instance directly, so that instance must exist
            // whenever this panel updates.
            AutoRepair();
            if (useItem != null)
            {
                // Holding past the deadline sends one use request and clears useItem, so the
                // request fires only once per press. isDroped is set so the release that follows
                // does not open the tooltip.
                if (Time.time > useTimer)
                {
                    //发送使用物品请求
                    Request_Player_Use_Item_In_The_Backpack_23105 request = new Request_Player_Use_Item_In_The_Backpack_23105();
                    request.ItemUuidUsed = useItem.UUID;
                    SessionComponent.Instance.SendMessage(request);

                    useItem = null;

                    isDroped = true;
                    dianjiImage.SetActive(false);
                    filledImage.fillAmount = 0;
                }
                else
                {
                    // The progress ring is shown only for item types 21 to 24. Other items held
                    // long enough are still used, but with no visible countdown.
                    if(useItem.ITEM_VALUE_TYPE == 21 ||
                        useItem.ITEM_VALUE_TYPE == 22 ||
                        useItem.ITEM_VALUE_TYPE == 23 ||
                        useItem.ITEM_VALUE_TYPE == 24)
                    {
                        dianjiImage.SetActive(true);
                        // Fraction of the hold time that has passed. With useItemTimer 3 and a
                        // press at time 10, useTimer is 13. At time 11.5 the remaining time is
                        // 1.5, so the fill is (3 - 1.5) / 3 = 0.5.
                        filledImage.fillAmount = (useItemTimer - (useTimer - Time.time)) / useItemTimer;
                    }
                }
            }
            else
            {
                if (dianjiImage.activeSelf)
                {
                    dianjiImage.SetActive(false);
                    filledImage.fillAmount = 0;
                }
            }

            //拖动的UI
            if (isDroping && curDropObj != null )
            {
                // Turns the mouse position into world space through the UI camera and flattens z
                // to 0, so the model stays on the UI plane.
                Vector3 temp = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                temp.z = 0;
                // Spins the model about its local y axis by one degree per frame while it is
                // dragged. The else branch below, and OnEndDrag, set the y angle back to 0.
                curDropObj.transform.Rotate(Vector3.down);
                curDropObj.transform.position = temp;
            }
            else if(curDropObj != null)
            {
                // After a drop, curDropObj may still be set if an OnEndDrag path returned without
                // clearing it. Its y angle is then straightened once more here.
                if (curDropObj.transform.localEulerAngles.y != 0)
                {
                    curDropObj.transform.localEulerAngles = new Vector3(curDropObj.transform.localEulerAngles.x, 0, curDropObj.transform.localEulerAngles.z);
                }
            }
        }
        #endregion

        #region UI功能逻辑

        /// <summary>
        /// Direct lookup with no bounds check. x and y must both lie in 0..7.
        /// </summary>
        public KnapsackGrid GetGrid(int x,int y)
        {
            return Grids[x][y];
        }

        /// <summary>
        /// 初始化对象信息
        /// </summary>
        private void LoadGrids()
        {
            // Child names give the coordinates, so cell order in the hierarchy does not matter. A
            // name that is not "x_y" with integers in 0..7 makes int.Parse or the array index
            // throw.
            for (int i = 0; i < Grids2.transform.childCount; i++)
            {
                GameObject go = Grids2.transform.GetChild(i).gameObject;
                string[] indexStrs = go.name.Split('_');
                int x = int.Parse(indexStrs[0]);
                int y = int.Parse(indexStrs[1]);
                KnapsackGrid grid = new KnapsackGrid()
                {
                    GridObj = null,
                    Image = go.GetComponent<Image>(),
                    IsOccupy = false,
                };
                Grids[x][y] = grid;
                RegisterEvent(x, y, go);
            }

            EquipmentParts.Clear();
            for (int i = 0; i < Grids1.transform.childCount; i++)
            {
                GameObject go = Grids1.transform.GetChild(i).gameObject;
                // The child name is parsed as an integer and narrowed to a byte before the cast. A
                // name such as "3" maps to the EquipmentPart whose value is 3.
                EquipmentPart index = (EquipmentPart)(byte)int.Parse(go.name);
                KnapsackGrid grid = new KnapsackGrid()
                {
                    GridObj = null,
                    Image = go.GetComponent<Image>(),
                    IsOccupy = false
                };
                EquipmentParts.Add(index, grid);
                RegisterEvent(index, go);
            }

            //垃圾桶格子
            RegisterEvent(-1, -1, delImage);

        }

        /// <summary>
        /// 放置物体到指定格子
        /// </summary>
        public void AddKnapsackItem(KnapsackGridData index, GameObject go)
        {
            // Places a model into backpack cells and marks them occupied. Every covered cell
            // stores the same model and the same grid data, which is how later lookups from any
            // cell find the whole item.
            go.transform.rotation = Quaternion.identity;
            // A single cell takes the model at the cell's own position. An area takes it at the
            // centre of its corner cells, set after all covered cells are filled.
            if (index.IsSinglePoint)
            {
                Grids[index.Point1.x][index.Point1.y].GridObj = go;
                Grids[index.Point1.x][index.Point1.y].IsOccupy = true;
                var grid = Grids[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;

                grid.Data.EquipmentPart = index.EquipmentPart;

                // A stack-count label is shown only for quantities above 1. For other items, any
                // label left from an earlier call is hidden instead of destroyed, so the model can
                // be reused with its child intact.
                if (index.itemData != null && index.itemData.ITEM_VALUE_QUANTITY > 1)
                {
                    GameObject quntityUI = null;
                    // An existing label is found by matching the template's name, so a recycled
                    // model that already carries a label reuses it instead of getting a second
                    // one.
                    for (int i = 0; i < go.transform.childCount; i++)
                    {
                        if (go.transform.GetChild(i).name == topItemCountGo.name)
                        {
                            quntityUI = go.transform.GetChild(i).gameObject;
                            break;
                        }
                    }
                    // A new label sits just in front of the model at local z -0.5 and copies the
                    // template's scale, because reparenting with SetParent keeps world scale by
                    // default.
                    if (quntityUI == null)
                    {
                        quntityUI = UnityEngine.Object.Instantiate(topItemCountGo);
                        quntityUI.name = topItemCountGo.name;
                        quntityUI.transform.SetParent(go.transform);
                        quntityUI.transform.localPosition = new Vector3(0, 0, -0.5f);
                        quntityUI.transform.localScale = topItemCountGo.transform.localScale;
                    }
                    quntityUI.gameObject.SetActive(true);
                    quntityUI.GetComponentInChildren<Text>().text = index.itemData.ITEM_VALUE_QUANTITY.ToString();
                }
                else
                {
                    for (int i = 0; i < go.transform.childCount; i++)
                    {
                        if (go.transform.GetChild(i).name == topItemCountGo.name)
                        {
                            go.transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                // Point1 is the top-left cell and Point2 the bottom-right cell, both inclusive. An
                // area that GetAreaGrids rejects as out of range marks no cells, but the model is
                // still moved.
                int startX = index.Point1.x;
                int starY = index.Point1.y;
                int endX = index.Point2.x;
                int endY = index.Point2.y;
                List< KnapsackGrid> grids = GetAreaGrids(startX, starY, endX, endY);
                foreach (var grid in grids)
                {
                    grid.IsOccupy = true;
                    grid.GridObj = go;
                    grid.Data.EquipmentPart = index.EquipmentPart;

                    grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
                    grid.Data.UID = index.UID;
                }
                // GetCenterPos returns Vector3.zero when a corner lookup throws, so a bad area
                // puts the model at the world origin.
                go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y);
            }
        }

        /// <summary>
        /// 移除格子上的物品
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItem(KnapsackGridData index,bool isRecycle =false)
        {
            // Frees the cells of an item and, when asked, recycles its model. The grid objects
            // stay in Grids; only their content is reset.
            GameObject gameObj = null;
            if (index.IsSinglePoint)
            {
                gameObj = Grids[index.Point1.x][index.Point1.y].GridObj;
                Grids[index.Point1.x][index.Point1.y].GridObj = null;
                Grids[index.Point1.x][index.Point1.y].IsOccupy = false;
                Grids[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                Grids[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                int startX = index.Point1.x;
                int starY = index.Point1.y;
                int endX = index.Point2.x;
                int endY = index.Point2.y; 
                var grids = GetAreaGrids(startX, starY, endX, endY);
                // Every covered cell holds the same model, so any non-null one is the object to
                // recycle. All cells are cleared whether or not they held it.
                foreach (var grid in grids)
                {
                    if(grid.GridObj != null)
                    {
                        gameObj = grid.GridObj;
                    }
                    grid.GridObj = null;
                    grid.IsOccupy = false;
                    grid.Data.EquipmentPart = EquipmentPart.None;
                    grid.Data.UID = 0;
                }
            }
            // With isRecycle false the caller keeps ownership of the model, for example when it is
            // being moved to a new cell or an equipment slot.
            if(gameObj != null & isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(gameObj);
            }

        }

        /// <summary>
        /// 放置物体到指定格子
        /// </summary>
        public void AddEquipItem(EquipmentPart part, KnapsackGridData index, GameObject go,long itemUId,bool isInit)
        {
            // Places a model into an equipment slot. With isInit false this is a player action:
            // the item is recorded as equipped locally and a put-on request is sent. With isInit
            // true it only shows data that is already known.
            go.transform.rotation = Quaternion.identity;
            long uId = itemUId;

            // The dictionary indexer throws if no slot object was built for this part in
            // LoadGrids.
            var grid = EquipmentParts[part];
            grid.Data.EquipmentPart = part;
            grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
            grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
            grid.Data.UID = uId;
            grid.GridObj = go;
            grid.IsOccupy = true;

            go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);

            // The equipped entry is a new object created with the same UUID, copying only ConfigId
            // and level from the backpack entry. Dictionary.Add throws if the part already has an
            // entry, which OnEndDrag avoids by refusing occupied slots.
            if (!isInit)
            {
                KnapsackDataItem tempItem = ObjectFactory.CreateWithId<KnapsackDataItem>(uId);
                KnapsackDataItem temp;
                GlobalDataManager.KnapsackItems.TryGetValue(uId, out temp);
                tempItem.UUID = uId;
                tempItem.ConfigId = temp.ConfigId;
                tempItem.ITEM_VALUE_LEVEL = temp.ITEM_VALUE_LEVEL;
                GlobalDataManager.KnapsackEquipmentItems.Add(part, tempItem);
                GlobalDataManager.KnapsackEquipmentItemsList.Add(tempItem);

                // Slot ids go over the wire as the byte value of EquipmentPart, the same numbering
                // that LoadGrids reads from slot object names.
                Request_Entity_Put_On_Items_23100 request = new Request_Entity_Put_On_Items_23100();
                request.EntityUUID = UnitEntityComponent.Instance.LocalRole.Id;
                request.ItemUUID = uId;
                request.SlotID = ((byte)part);
                SessionComponent.Instance.SendMessage(request);
            }

        }

        /// <summary>
        /// 移除格子上的物品
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItem(EquipmentPart part, KnapsackGridData index, bool isRecycle = false)
        {
            // Clears an equipment slot. index is not read, so ResetGrid can pass null. The slot's
            // EquipmentPart in its data is left as it was.
            GameObject gameObj = null;
            var grid = EquipmentParts[part];
            gameObj = grid.GridObj;
            grid.GridObj = null;
            grid.IsOccupy = false;
            grid.Data.UID = 0;

            if (gameObj != null & isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(gameObj);
            }

        }

        /// <summary>
        /// 某个区域有物体没有 不判断自己拖拽的物体
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <returns></returns>
        public bool ContainGridObj(int startX, int startY, int endX, int endY)
        {
            // Returns true when any covered cell is held by an item other than the one being
            // dragged. An area outside the grid yields no cells and so reports false.
            var grids = GetAreaGrids(startX, startY, endX, endY);
            foreach (var grid in grids)
            {
                if (grid.IsOccupy)
                {
                    // Cells that carry originArea's UID do not block, so an item can be moved by
                    // one cell into space it partly covers already.
                    if(originArea.UID != grid.Data.UID)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 某个区域有物体沒有
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <returns></returns>
        public bool ContainCacheGridObj(int startX, int startY, int endX, int endY)
        {
            // Same scan as ContainGridObj but with no exception for the dragged item, so any
            // occupied cell blocks.
            var grids = GetAreaGrids(startX, startY, endX, endY);
            foreach (var grid in grids)
            {
                if (grid.IsOccupy)
                {
                 
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取指定区域的中心坐标
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <returns></returns>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY)
        {
            try
            {
                // The centre is taken from the positions of the two corner cells' images. A corner
                // outside 0..7 throws and is handled by the catch.
                var startImage = Grids[startX][startY].Image.transform;
                var endImage = Grids[endX][endY].Image.transform;

                // Moving half the distance along the direction from start to end lands on the
                // midpoint (start + end) / 2. For corners at (0,0) and (2,4) that is (1,2).
                Vector3 centerRay = endImage.position - startImage.position;
                float distance = Vector3.Distance(startImage.position, endImage.position) / 2;
                Vector3 centerPos = startImage.position + centerRay.normalized * distance;

                centerPos.z = 0;
                return centerPos;
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("startX:{0}  startY:{1}  endX:{2}  endy:{3}  \n {4}", startX, startY, endX, endY, ex.ToString()));
            }
            return Vector3.zero;
        }

        /// <summary>
        /// 获取指定范围内的区域
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <returns></returns>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY)
        {
            // Collects the cells of an inclusive rectangle, column by column. Any coordinate
            // outside the grid gives an empty list, and callers read that as no cells.
            List<KnapsackGrid> grids = new List<KnapsackGrid>();
            // When start is greater than end on an axis, the loops below do not run and the list
            // is empty as well.
            if (startX >= HKnapsackCanvasComponent.LEGNTH_X || endX >= HKnapsackCanvasComponent.LEGNTH_X ||
                startY >= HKnapsackCanvasComponent.LEGNTH_Y || endY >= HKnapsackCanvasComponent.LEGNTH_Y ||
                startX < 0 || endX < 0 ||
                startY < 0 || endY < 0)
            {
                return grids;
            }
            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    try
                    {
                        grids.Add(Grids[i][j]);
                    }
                    catch (Exception e)
                    {
                        Log.Error(string.Format("i:{0}  j:{1} : {2}", i, j, e));
                        return new List<KnapsackGrid>();
                    }
                }
            }
            return grids;
        }

        /// <summary>
        /// 复位格子中的物体
        /// </summary>
        /// <param name="data"></param>
        public void ResetGridObj(KnapsackGridData data,bool isKnapsack = false)
        {
            // Snaps curDropObj back to the given cells when the data has no slot, when its slot
            // value is 255, or when isKnapsack is true. Otherwise it goes to the image of the
            // equipment slot named in the data.
            if ((data.EquipmentPart == EquipmentPart.None)|| (data.EquipmentPart == (EquipmentPart)255) || isKnapsack)
            {
                if (data.IsSinglePoint == true)
                {
                    Vector3 temNow = Grids[data.Point1.x][data.Point2.y].Image.transform.position;
                    temNow.z = 0;
                    curDropObj.transform.position = temNow;
                }
                else
                {
                    Vector3 curCenterPos = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y);
                    curDropObj.transform.position = curCenterPos;
                }
            }
            else
            {
                // Backpack items also carry the slot from their config, set in AddKnapsackItem.
                // Calls without isKnapsack true for such an item therefore move the model to that
                // equipment slot's position.
                Vector3 temNow = EquipmentParts[data.EquipmentPart].Image.transform.position;
                temNow.z = 0;
                curDropObj.transform.position = temNow;
            }
            
        }

        /// <summary>
        /// 注册对象事件
        /// </summary>
        /// <param name="go"></param>
        public void RegisterEvent(EquipmentPart part, GameObject go)
        {
            // Each closure captures this slot's part, so one handler set per slot routes every
            // event to the same-named method with that part.
            UGUITriggerProxy proxy = go.GetComponent<UGUITriggerProxy>();
            proxy.OnBeginDragEvent += () =>
            {
                OnBeginDrag(part);
            };
            proxy.OnEndDragEvent += () =>
            {
                OnEndDrag(part);
            };

            proxy.OnPointerEnterEvent += () =>
            {
                OnPointerEnter(part);
            };

            proxy.OnPointerExitEvent += () =>
            {
                OnPointerExit(part);
            };

            proxy.OnPointerClickEvent += () =>
            {
                OnPointerClickEvent(part);
            };

            proxy.OnPointerDownEvent += () =>
            {
                OnPointerDownEvent(part);
            };
        }

        /// <summary>
        /// A new press clears isDroped so that the click which follows can open the tooltip.
        /// </summary>
        public void OnPointerDownEvent(EquipmentPart part)
        {
            isDroped = false;
        }

        /// <summary>
        /// Shows the tooltip for the equipped item in this slot, placed at the slot, or at the
        /// centre of the stored area when the slot data is not a single point.
        /// </summary>
        public void OnPointerClickEvent(EquipmentPart part)
        {
            // Skipped when the press turned into a drag, because OnBeginDrag set isDroped.
            if (isDroped)
            {
                return;
            }
            var grid = EquipmentParts[part];
            if (!grid.IsOccupy)
            {
                return;
            }
            KnapsackDataItem itemData;
            if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(part, out itemData))
            {
                Vector3 tem = Vector3.zero;
                //显示UI位置
                var data = grid.Data;
                if (data.IsSinglePoint == true)
                {
                    tem = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                }
                else
                {
                    var grids = GetAreaGrids(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y);
                    tem = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y);
                }
                //显示UI
                KnapsackIntroduceCanvasComponent component = UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").GetComponent<KnapsackIntroduceCanvasComponent>();
                component.ShowKnapsackIntro(itemData, tem, KnapsackIntroduceShowPriceEnum.None, true);
            }
        }

        /// <summary>
        /// 成功启动拖拽
        /// </summary>
        /// <param name="go"></param>
        public void OnBeginDrag(EquipmentPart part)
        {
            // Starts dragging an equipped item. Empty slots do nothing, so OnEndDrag then returns
            // early because isDroping stays false.
            var grid = EquipmentParts[part];
            if (!grid.IsOccupy)
            {
                return;
            }

            // Set first so the click that follows a drag does not open the tooltip.
            isDroped = true;
            //备份原始数据
            originArea = grid.Data;
            curDropObj = grid.GridObj;

            isDroping = true;
        }

        /// <summary>
        /// 拖拽结束
        /// </summary>
        /// <param name="go"></param>
        public void OnEndDrag(EquipmentPart part)
        {
            // The part argument is where the drag started. The target comes from curChooseArea,
            // which pointer enter and exit on other cells keep updated while dragging.
            if(!isDroping)
            {
                return;
            }
            var grid = EquipmentParts[part];
            // Carries the dragged item's UID into the target data so that AddKnapsackItem stamps
            // the new cells with it.
            curChooseArea.UID = originArea.UID;


            // Only a drop on a backpack cell unequips. A drop on any equipment slot, this one
            // included, snaps the model back to its slot.
            if (curChooseArea.EquipmentPart == EquipmentPart.None)
            {
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y))
                {
                    ResetGridObj(originArea);
                }
                else if (curChooseArea.Point1.x == -1 || curChooseArea.Point1.y == -1)
                {
                    ResetGridObj(originArea);
                }
                else
                {
                    // The take-off request is sent before the local grids change, and the model is
                    // moved at once without waiting for a reply. Only Point1 of the target is sent
                    // as the backpack position.
                    Request_Entity_Take_Off_Items_23102 request = new Request_Entity_Take_Off_Items_23102();
                    request.EntityUUID = UnitEntityComponent.Instance.LocalRole.Id;
                    request.SlotID = ((byte)part);
                    request.PosInBackpackX = curChooseArea.Point1.x;
                    request.PosInBackpackY = curChooseArea.Point1.y;
                    SessionComponent.Instance.SendMessage(request);
                    // Frees the slot but keeps the model, which the next line places into the
                    // backpack cells.
                    RemoveItem(part, originArea,false);
                    curChooseArea.EquipmentPart = originArea.EquipmentPart;
                    AddKnapsackItem(curChooseArea, curDropObj);
                }
            }
            else
            {
                // Uses this slot's own data, so the model goes back to this slot's image because
                // that data names this slot.
                ResetGridObj(grid.Data,false);
            }


          
            // Clears the drag state on every path of this method; Update then stops moving the
            // model.
            isDroping = false;
            //复位Y轴旋转
            curDropObj.transform.localEulerAngles = new Vector3(curDropObj.transform.localEulerAngles.x, 0, curDropObj.transform.localEulerAngles.z);
            curDropObj = null;
        }

        /// <summary>
        /// 拖拽进入格子中
        /// </summary>
        /// <param name="go"></param>
        public void OnPointerEnter(EquipmentPart part)
        {
            // Hovering a slot makes it the drop target. OnEndDrag(x, y) reads this to choose the
            // equip path.
            curChooseArea.EquipmentPart = part;

            var grid = EquipmentParts[part];
            grid.ReadyColor();
        }

        /// <summary>
        /// 拖拽离开格子
        /// </summary>
        /// <param name="go"></param>
        public void OnPointerExit(EquipmentPart part)
        {
            // Leaving a slot points the target back at the drag source, so a drop with no new
            // target becomes a no-op move.
            curChooseArea.EquipmentPart = EquipmentPart.None;
            curChooseArea.Point1 = originArea.Point1;
            curChooseArea.Point2 = originArea.Point2;

            var grid = EquipmentParts[part];
            grid.ResetColor();
        }

        /// <summary>
        /// 注册对象事件
        /// </summary>
        /// <param name="go"></param>
        public void RegisterEvent(int x, int y, GameObject go)
        {
            // Each closure captures its cell's coordinates. The trash bin is registered as
            // (-1,-1), and several handlers check for that value.
            UGUITriggerProxy proxy = go.GetComponent<UGUITriggerProxy>();
            proxy.OnBeginDragEvent += () =>
            {
                OnBeginDrag(x, y);
            };
            proxy.OnEndDragEvent += () =>
            {
                OnEndDrag(x, y);
            };

            proxy.OnPointerEnterEvent += () =>
            {
                OnPointerEnter(x, y);
            };

            proxy.OnPointerExitEvent += () =>
            {
                OnPointerExit(x, y);
            };

            proxy.OnPointerClickEvent += () =>
            {
                OnPointerClickEvent(x, y);
            };

            proxy.OnPointerDownEvent += () =>
            {
                OnPointerDownEvent(x, y);
            };
            proxy.OnPointerUpEvent += () =>
            {
                OnPointerUpEvent(x, y);
            };
        }

        /// <summary>
        /// Shows the tooltip for the backpack item in this cell, at the cell or at the centre of
        /// the item's area. Empty cells, UIDs not found in KnapsackItems, and clicks after a drag
        /// or hold do nothing.
        /// </summary>
        public void OnPointerClickEvent(int x, int y)
        {
            if (isDroped)
            {
                return;
            }
            try
            {
                var grid = Grids[x][y];
                if (!grid.IsOccupy)
                {
                    return;
                }
                else
                {
                    // Cells store only the UID, so the item data is looked up in KnapsackItems
                    // each time.
                    if (GlobalDataManager.KnapsackItems.TryGetValue(grid.Data.UID, out KnapsackDataItem data))
                    {
                        Vector3 tem = Vector3.zero;
                        //显示UI位置
                        var data1 = grid.Data;
                        if (data1.IsSinglePoint == true)
                        {
                            tem = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                        }
                        else
                        {
                            var grids = GetAreaGrids(data1.Point1.x, data1.Point1.y, data1.Point2.x, data1.Point2.y);
                            tem = GetCenterPos(data1.Point1.x, data1.Point1.y, data1.Point2.x, data1.Point2.y);
                        }
                        //显示UI
                        KnapsackIntroduceCanvasComponent component = UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").GetComponent<KnapsackIntroduceCanvasComponent>();
                        component.ShowKnapsackIntro(data, tem, KnapsackIntroduceShowPriceEnum.None, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 按下格子
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void OnPointerDownEvent(int x, int y)
        {
            // The trash bin has no grid cell, so its press must return before the Grids lookup
            // below.
            try
            {
                if (x == -1 && y == -1)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // Outside the try, so an index outside the grid throws to the caller.
            var grid = Grids[x][y];
            if (!grid.IsOccupy)
            {
                return;
            }


            // Cleared only for occupied cells, so a press on an empty cell leaves the flag from
            // the previous gesture.
            isDroped = false;

            if (GlobalDataManager.KnapsackItems.TryGetValue(grid.Data.UID, out KnapsackDataItem itemData))
            {

                
                // Items that have an equipment slot value of 0 or more are worn, not used, so no
                // hold-to-use timer starts for them.
                if (itemData.ITEM_VALUE_SLOT >= 0)
                {
                    return;
                }

                // Starts the hold timer. Releasing before useItemTimer runs out calls StopUseItem
                // and cancels the use.
                StartUseItem(itemData);
            }
        }

        /// <summary>
        /// 抬起
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void OnPointerUpEvent(int x, int y)
        {
            // Any release cancels a pending use, even if it happens on a different cell from the
            // press.
            StopUseItem();
        }

        /// <summary>
        /// 开始使用物品
        /// </summary>
        public void StartUseItem(KnapsackDataItem item)
        {
            // Sets the deadline that Update compares with Time.time.
            useTimer = Time.time + useItemTimer;
            useItem = item;
            // This config id also opens the rename panel with the item's Id, in addition to
            // starting the hold timer.
            if (item.ConfigId == 24220)
            {
                ShowReName(item.Id);
            }
        }
        /// <summary>
        /// 停止使用物品
        /// </summary>
        public void StopUseItem()
        {
            // Clearing useItem is enough to stop Update from sending the request. The zero timer
            // is reset for tidiness.
            useItem = null;
            useTimer = 0;


        }

        /// <summary>
        /// 成功启动拖拽
        /// </summary>
        /// <param name="go"></param>
        public void OnBeginDrag(int x, int y)
        {
            // Starts dragging the item in this cell. Any press on a multi-cell item reaches the
            // same data, because every covered cell stores the item's full area and UID.
            try
            {
                var grid = Grids[x][y];
                if (!grid.IsOccupy)
                {
                    return;
                }
                isDroped = true;
                // A drag cancels a pending hold-to-use, so dragging never uses the item.
                StopUseItem();

                //备份原始数据
                originArea = grid.Data;
                // The target starts as the source cells, so a drop before entering any other cell
                // resolves to the item's own place.
                curChooseArea.Point1 = originArea.Point1;
                curChooseArea.Point2 = originArea.Point2;
                curDropObj = Grids[x][y].GridObj;
                isDroping = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 拖拽结束
        /// </summary>
        /// <param name="go"></param>
        public void OnEndDrag(int x, int y)
        {
            // Resolves a backpack drag in order: companion panels that lock the layout, a drop on
            // the trash bin, a move or merge within the backpack, or an equip into a slot.
            if (!isDroping)
            {
                return;
            }

            //商会和仓库背包仓库不做任何其他操作
            if (GlobalDataManager.knapsackState == KnapsackState.KS_Consignment 
                || GlobalDataManager.knapsackState == KnapsackState.KS_Ware_House
                || GlobalDataManager.knapsackState == KnapsackState.KS_Inlay
                || GlobalDataManager.knapsackState == KnapsackState.KS_XUfei
                )
            {
                // In these panel states a drag only shows a preview. The model always returns to
                // its source and no request is sent.
                ResetGridObj(originArea, true);
                isDroping = false;
                curDropObj = null;
                return;
            }

            // Discarding is allowed only with no companion panel open. Dropping on the trash in
            // another state falls through to the move path with a (-1,-1) target.
            if (curChooseArea.IsDelPoint == true && GlobalDataManager.knapsackState == KnapsackState.KS_Null)
            {
                //删除物品
                KnapsackDataItem knapsackDataNow = GlobalDataManager.KnapsackItems[originArea.UID];
                // Items that cannot be discarded get one message, chosen in order: in use, then
                // bound, then a general refusal. The model then snaps back.
                if (knapsackDataNow == null || !knapsackDataNow.CanDiscard())
                {
                    if (knapsackDataNow.IsUsing())
                    {
                        Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", "<color=" + CommonDateExtend.GetHexText(GlobalDataManager.RedColor) + ">You cannot drop an item that is currently equipped.</color>");
                    }
                    else if (knapsackDataNow.IsBind())
                    {
                        Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", "<color=" + CommonDateExtend.GetHexText(GlobalDataManager.RedColor) + ">You cannot drop a bound item</color>");
                    }
                    else
                    {
                        Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", "<color=" + CommonDateExtend.GetHexText(GlobalDataManager.RedColor) + ">You cannot drop this item</color>");
                    }

                    ResetGridObj(originArea, true);
                    isDroping = false;
                    curDropObj = null;
                    return;
                }

                //发送删除物品请求
                SendDiscardKnasackItemMessage(originArea.UID);
                // The model is recycled at once and the cells are freed without waiting for the
                // server to confirm the discard.
                ResourcesComponent.Instance.RecycleGameObject(curDropObj);

                //移除原格子物体
                RemoveItem(originArea);
                isDroping = false;
                curDropObj = null;

                return;
            }

            // Stamps the target with the dragged item's UID before the grid is updated or requests
            // are built from it.
            curChooseArea.UID = originArea.UID;


            // EquipmentPart.None in the target means the drop landed on a backpack cell, not on an
            // equipment slot.
            if (curChooseArea.EquipmentPart == EquipmentPart.None)
            {
                //不是装备格子
                curChooseArea.EquipmentPart = originArea.EquipmentPart;
                // Single-cell items compare only the target cell. Area items go through
                // ContainGridObj on the whole target area.
                if (originArea.IsSinglePoint == true)
                {
                    // An empty target cell is a plain move. The old cell is freed before the new
                    // one is filled, so a drop back onto the same cell ends up occupied again.
                    if (Grids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy == false)
                    {
                        RemoveItem(originArea);
                        AddKnapsackItem(curChooseArea, curDropObj);
                        //发送打包命令
                        SendMoveKnapsackItemMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                    }
                    else
                    {
                        // The target cell holds another item. Its UID selects the item that the
                        // dragged item may be merged into.
                        long itemUID = Grids[curChooseArea.Point1.x][curChooseArea.Point1.y].Data.UID;
                        GlobalDataManager.KnapsackItems.TryGetValue(curChooseArea.UID, out KnapsackDataItem itemNome);//获取当前拖拽的物体信息
                        GlobalDataManager.KnapsackItems.TryGetValue(itemUID, out KnapsackDataItem targetItem);
                        // A consumable that CanMergeAndRemove accepts is used up on the target.
                        // Its model is recycled and its cell freed before the server confirms.
                        if (CanMergeAndRemove(itemNome, targetItem))
                        {
                            ResourcesComponent.Instance.RecycleGameObject(curDropObj);
                            RemoveItem(originArea, false);
                            curDropObj = null;
                            isDroping = false;
                            SendMergeSingleItemsMessage(curChooseArea.UID, itemUID);
                        }
                        else if (itemNome.UUID != targetItem.UUID && itemNome.ConfigId == targetItem.ConfigId && itemNome.ITEM_VALUE_STACK > 0)
                        {
                            // Same config and stackable: the model returns to its cell and the
                            // server is asked to merge the two stacks. A later item-change event
                            // redraws the result.
                            ResetGridObj(originArea);
                            curDropObj = null;
                            isDroping = false;
                            SendMergeSingleItemsMessage(curChooseArea.UID, itemUID);
                        }
                        else
                        {
                            // Any other occupied target cannot take the item, so it snaps back.
                            ResetGridObj(originArea, true);
                        }
                    }
                }
                else if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y))
                {
                    // Only the item at the target's top-left cell is checked as a merge partner,
                    // even when the area covers several items.
                    var grid = Grids[curChooseArea.Point1.x][curChooseArea.Point1.y];
                    long itemUID = grid.Data.UID;
                    // Returns with isDroping still true and the model wherever the mouse left it.
                    // Update keeps moving it until the next drag ends.
                    if (!GlobalDataManager.KnapsackItems.TryGetValue(curChooseArea.UID, out KnapsackDataItem itemNome))//获取当前拖拽的物体信息
                    {
                        return;
                    }
                    if (GlobalDataManager.KnapsackItems.TryGetValue(itemUID, out var targetItem))
                    {
                        // An area item is used up on a target only when the target's slot value is
                        // 13 and CanMergeAndRemove accepts the pair.
                        if (targetItem.ITEM_VALUE_SLOT == 13 && CanMergeAndRemove(itemNome, targetItem))
                        {
                            //合并钻石或者魂石 发网络包
                            ResourcesComponent.Instance.RecycleGameObject(curDropObj);
                            RemoveItem(originArea, false);
                            curDropObj = null;
                            isDroping = false;
                            SendMergeSingleItemsMessage(curChooseArea.UID, itemUID);
                            isDroping = false;
                            curDropObj = null;
                            return;
                        }
                        // Area items with the same config can also be stacked through the server.
                        // The model snaps back and waits for the refresh.
                        if (itemNome.UUID != targetItem.UUID && itemNome.ConfigId == targetItem.ConfigId && itemNome.ITEM_VALUE_STACK > 0)
                        {
                            ResetGridObj(originArea);
                            curDropObj = null;
                            isDroping = false;
                            SendMergeSingleItemsMessage(curChooseArea.UID, itemUID);
                            return;
                        }
                    }
                    // Blocked with no merge possible, so the item goes back to its source area.
                    ResetGridObj(originArea, true);
                }
                else
                {
                    // Free area: the move is applied locally first, then sent with only the new
                    // top-left cell.
                    RemoveItem(originArea);
                    AddKnapsackItem(curChooseArea, curDropObj);
                    //发送打包命令
                    SendMoveKnapsackItemMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
            }
            else
            {
                //穿装备操作
                RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
                // Besides a drop onto a slot of the same part, the only cross-slot drops allowed
                // are LeftRing items onto RightRing and Weapon items onto Shield.
                var isInMounts = originArea.EquipmentPart == EquipmentPart.LeftRing && curChooseArea.EquipmentPart == EquipmentPart.RightRing;

                bool isShield = originArea.EquipmentPart == EquipmentPart.Weapon && curChooseArea.EquipmentPart == EquipmentPart.Shield;

                // A drop on any other slot snaps back with no message.
                if (curChooseArea.EquipmentPart != originArea.EquipmentPart && !isInMounts && !isShield)
                {
                    ResetGridObj(originArea, true);
                }
                else
                {
                    // An occupied slot is never swapped. The player must take the old item off
                    // first.
                    if (EquipmentParts[curChooseArea.EquipmentPart].IsOccupy)//若当前装备有装的东西 则替回背包中
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Slot already occupied. Please remove the current item first" });
                        ResetGridObj(originArea, true);

                    }
                    else
                    {

                        // Indexer access: KnapsackItems must contain the dragged UID here, or this
                        // line throws.
                        KnapsackDataItem itemNome = GlobalDataManager.KnapsackItems[originArea.UID];
                        Config_Equipment itemNomeStatic = ConfigComponent.Instance.GetItem<Config_Equipment>(itemNome.ConfigId);

                        // At most one ring whose config name contains either listed text may be
                        // worn. A second one is refused only when the other ring slot already
                        // holds such a ring.
                        if (originArea.EquipmentPart == EquipmentPart.LeftRing || originArea.EquipmentPart == EquipmentPart.RightRing)
                        {
                            if (itemNomeStatic.Name.Contains("Ring of Transformation") || itemNomeStatic.Name.Contains("Budge Dragon"))
                            {
                                // The ring already worn is read from RightRing2 when that key
                                // exists, otherwise from LeftRing2.
                                if (EquipmentParts[EquipmentPart.RightRing2].isOccupy || EquipmentParts[EquipmentPart.LeftRing2].isOccupy)
                                {
                                    KnapsackDataItem data = null;
                                    if (GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.RightRing2))
                                    {
                                        data = GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.RightRing2];
                                    }
                                    else
                                    {
                                        data = GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.LeftRing2];
                                    }
                                    var temp = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
                                    if (temp.Name.Contains("Ring of Transformation") || temp.Name.Contains("Budge Dragon"))
                                    {
                                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "You can only equip one Ring of Transformation." });
                                        ResetGridObj(originArea, true);
                                        isDroping = false;
                                        curDropObj = null;
                                        return;
                                    }
                                }

                            }
                        }

                        // part starts as the hovered slot. The dual-wield checks below may change
                        // it to Weapon.
                        var part = curChooseArea.EquipmentPart;
                        KnapsackDataItem knapsackData = GlobalDataManager.KnapsackItems[originArea.UID];
                        if (knapsackData == null)
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Item does not exist" });
                            ResetGridObj(originArea, true);
                            isDroping = false;
                            curDropObj = null;
                            return;
                        }
                        Config_Equipment knapsackConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(knapsackData.ConfigId);
                        if (knapsackConfig == null)
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Item does not exist" });
                            ResetGridObj(originArea, true);
                            isDroping = false;
                            curDropObj = null;
                            return;
                        }

                        // Class restriction from the equipment config: a refused item snaps back
                        // with a hint.
                        if (!knapsackConfig.IsCanUse(localRole.RoleType))
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "You cannot equip this item" });
                            ResetGridObj(originArea, true);
                            isDroping = false;
                            curDropObj = null;
                            return;
                        }

                        // The item's level requirement is compared with the role's level, and a
                        // higher requirement refuses the equip.
                        if (knapsackData.ITEM_VALUE_LVI > localRole.Property.ENTITY_PROP_LEVEL)
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Level too low" });
                            ResetGridObj(originArea, true);
                            isDroping = false;
                            curDropObj = null;
                            return;
                        }

                        //双持处理
                        if (GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Weapon))
                        {
                            // A worn weapon whose config has IsDoubleOwn set to 1 blocks any drop
                            // on the shield slot.
                            var config = ConfigComponent.Instance.GetItem<Config_Equipment>(GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Weapon].ConfigId);
                            if (config != null)
                            {
                                if (config.IsDoubleOwn == 1)
                                {
                                    if (curChooseArea.EquipmentPart == EquipmentPart.Shield)
                                    {
                                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Cannot equip a shield with a two-handed weapon" });
                                        ResetGridObj(originArea, true);
                                        isDroping = false;
                                        curDropObj = null;
                                        return;
                                    }
                                }
                            }
                            
                        }
                        // The reverse rule: an item with IsDoubleOwn 1 cannot be equipped while
                        // the shield slot is filled.
                        if (GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Shield) && knapsackConfig.IsDoubleOwn == 1)
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please unequip the shield first" });
                            ResetGridObj(originArea, true);
                            isDroping = false;
                            curDropObj = null;
                            return;
                        }
                        //单双手判断
                        if (isShield && GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Weapon) == false)
                        {
                            // A weapon dropped on the shield slot while no weapon is worn is
                            // equipped as the main weapon.
                            part = EquipmentPart.Weapon;
                        }
                        else if (isShield && GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Weapon) == true)
                        {
                            //判断能否双持
                            bool isCanDouble = true;
                            // A second weapon in the shield slot is allowed only for these two
                            // role types, only when it is not an IsDoubleOwn item, and only for
                            // types 1, 2 and 9, with type 9 limited to CLASS_MAGUMSA.
                            if (localRole.RoleType != RoleType.CLASS_KNIGHT && localRole.RoleType != RoleType.CLASS_MAGUMSA)
                            {
                                isCanDouble = false;
                            }
                            else if (knapsackConfig.IsDoubleOwn == 1)
                            {
                                isCanDouble = false;
                            }
                            else if (knapsackData.ITEM_VALUE_TYPE != 1 && knapsackData.ITEM_VALUE_TYPE != 9 && knapsackData.ITEM_VALUE_TYPE != 2)
                            {
                                isCanDouble = false;
                            }
                            else if (knapsackData.ITEM_VALUE_TYPE == 9 && localRole.RoleType != RoleType.CLASS_MAGUMSA)
                            {
                                isCanDouble = false;
                            }
                            if (!isCanDouble)
                            {
                                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "You cannot dual wield" });
                                ResetGridObj(originArea, true);
                                isDroping = false;
                                curDropObj = null;
                                return;
                            }
                            // The weapon already worn must pass the same type rules, checked
                            // against its server item config.
                            KnapsackDataItem willEquipItems = GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Weapon];
                            var willEquipCfg = ConfigComponent.Instance.GetItem<Config_Server_ItemInfo>(willEquipItems.ConfigId);
                            if (willEquipCfg.Type != 1 && willEquipCfg.Type != 9 && willEquipCfg.Type != 2)
                            {
                                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "This weapon cannot be dual-wielded" });
                                ResetGridObj(originArea, true);
                                isDroping = false;
                                curDropObj = null;
                                return;
                            }
                            else if (willEquipCfg.Type == 9 && localRole.RoleType != RoleType.CLASS_MAGUMSA)
                            {
                                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Your class cannot dual-wield staves" });
                                ResetGridObj(originArea, true);
                                isDroping = false;
                                curDropObj = null;
                                return;
                            }
                        }
                        //精灵只能使用对应的弹药
                        if (localRole.RoleType == RoleType.CLASS_ELF)
                        {
                            // For CLASS_ELF the weapon and the item in the shield slot must pair
                            // by type: shield-slot type 7 needs weapon type 5, and type 8 needs
                            // type 6. Both drop directions are checked.
                            if (originArea.EquipmentPart == EquipmentPart.Weapon && GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Shield))
                            {
                                if (GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Shield].ITEM_VALUE_TYPE == 7)
                                {
                                    if (knapsackData.ITEM_VALUE_TYPE != 5)// 不是弓
                                    {
                                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Your class cannot dual-wield staves." });
                                        ResetGridObj(originArea, true);
                                        isDroping = false;
                                        curDropObj = null;
                                        return;
                                    }
                                }
                                else if (GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Shield].ITEM_VALUE_TYPE == 8) // 十字弩
                                {
                                    if (knapsackData.ITEM_VALUE_TYPE != 6)//不是十字弩
                                    {
                                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "You must equip bolts" });
                                        ResetGridObj(originArea, true);
                                        isDroping = false;
                                        curDropObj = null;
                                        return;
                                    }
                                }
                            }
                            else if (originArea.EquipmentPart == EquipmentPart.Shield && GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Weapon))
                            {
                                // Dropping ammunition into the shield slot while a weapon is worn
                                // checks the same pairing from the other side.
                                if (knapsackData.ITEM_VALUE_TYPE == 7)
                                {
                                    if (GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Weapon].ITEM_VALUE_TYPE != 5)
                                    {
                                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Arrows can only be equipped with a bow" });
                                        ResetGridObj(originArea, true);
                                        isDroping = false;
                                        curDropObj = null;
                                        return;
                                    }
                                }
                                else if (knapsackData.ITEM_VALUE_TYPE == 8)
                                {
                                    if (GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Weapon].ITEM_VALUE_TYPE != 6)
                                    {
                                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Arrows can only be equipped with a bow" });
                                        ResetGridObj(originArea, true);
                                        isDroping = false;
                                        curDropObj = null;
                                        return;
                                    }
                                }
                            }
                        }

                        // The slot is filled and the put-on request sent before the backpack cells
                        // are freed. RemoveItem keeps the model because it now belongs to the
                        // slot.
                        AddEquipItem(part, originArea, curDropObj, curChooseArea.UID, false);
                        // The source cells are cleared but the backpack entry stays in
                        // KnapsackItems, so the item remains in the data until a server update
                        // removes it.
                        RemoveItem(originArea);
                    }
                }
            }

            isDroping = false;
            curDropObj = null;
        }

        /// <summary>
        /// 复位格子
        /// </summary>
        /// <param name="part"></param>
        public void ResetGrid(EquipmentPart part,long uid)
        {
            // Acts only if the slot still shows this uid, so a stale reset for an item that was
            // already replaced does nothing.
            if(EquipmentParts[part].Data.UID == uid)
            {
                if (GlobalDataManager.KnapsackEquipmentItems.TryGetValue(part, out KnapsackDataItem knapsackData))
                {
                    // Removes the item from the equipped list by InstanceId. The
                    // KnapsackEquipmentItems dictionary entry is not touched here.
                    for (int i = 0; i < GlobalDataManager.KnapsackEquipmentItemsList.Count; i++)
                    {
                        if (GlobalDataManager.KnapsackEquipmentItemsList[i].InstanceId == knapsackData.InstanceId)
                        {
                            GlobalDataManager.KnapsackEquipmentItemsList.RemoveAt(i);
                            break;
                        }
                    }
                }
                // The slot model is recycled, and the backpack is rebuilt so that the item shows
                // up there again if it is in KnapsackItems.
                RemoveItem(part, null,true);
                RefreshKanpsackItems();
            }


        }

        /// <summary>
        /// 拖拽进入格子中
        /// </summary>
        /// <param name="go"></param>
        public void OnPointerEnter(int x, int y)
        {
            // Hovering a backpack cell resets the slot target, so OnEndDrag takes the backpack
            // path.
            curChooseArea.EquipmentPart = EquipmentPart.None;
            //是否是鼠标拖拽
            if (x == -1)
            {
                // The trash bin counts as a target only with no companion panel open. In other
                // states the target stays as it was.
                if(GlobalDataManager.knapsackState == KnapsackState.KS_Null)
                {
                    curChooseArea.SetSinglePoint(new Vector2Int(-1, -1));
                }
                return;
            }

            // A single-cell item targets exactly the hovered cell and highlights it.
            if (originArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                Grids[x][y].ReadyColor();
            }
            else
            {
                // For an area item the hovered cell is shifted by half the item's size, so the
                // cursor sits near the item's middle instead of its top-left corner.
                var center = GetCenterGrid();

                x += center.x;
                y += center.y;

                // Moves the source area by the same offset. With source (2,2)-(3,4) and centre
                // offset (0,-1), hovering (5,5) gives start (5,4), offset (3,2), and end
                // (3,4)+(3,2) = (6,6), keeping the 2 by 3 size.
                Vector2Int moveMsg = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int endOffSet = originArea.Point2 + moveMsg;

                // An empty list means the moved area leaves the grid. The target then keeps its
                // last value, which OnPointerExit resets to the source area.
                var grids = GetAreaGrids(x, y, endOffSet.x, endOffSet.y);
                if (grids.Count <= 0)
                {
                    return;
                }
                foreach (var grid in grids)
                {
                    grid.ReadyColor();
                }

                // Only a valid area is saved as the target, so OnEndDrag never gets an area
                // outside the grid from here.
                curChooseArea.Point1 = new Vector2Int(x, y);
                curChooseArea.Point2 = new Vector2Int(endOffSet.x, endOffSet.y);
            }
            curChooseArea.EquipmentPart = EquipmentPart.None;
        }
        /// <summary>
        /// 获取拖拽物体的中心占用格子
        /// </summary>
        /// <returns></returns>
        private Vector2Int GetCenterGrid()
        {
            // Point1 minus Point2 is zero or negative on each axis. For source (2,2)-(3,4) it is
            // (-1,-2).
            Vector2Int centerOffset = originArea.Point1 - originArea.Point2;
            // Halves each axis and truncates toward zero: (-1,-2) becomes (int)(-0.5) = 0 and
            // (int)(-1) = -1, so the offset is (0,-1).
            centerOffset = new Vector2Int((int)(centerOffset.x / 2f), (int)(centerOffset.y / 2f));
            return centerOffset;
        }

        /// <summary>
        /// 拖拽离开格子
        /// </summary>
        /// <param name="go"></param>
        public void OnPointerExit(int x, int y)
        {
            // Leaving a cell sends the target back to the source area, so the drop resolves to the
            // origin unless another enter follows.
            curChooseArea.EquipmentPart = EquipmentPart.None;
            curChooseArea.Point1 = originArea.Point1;
            curChooseArea.Point2 = originArea.Point2;
            //是否是鼠标拖拽
            if (x == -1)
            {
                return;
            }

            // Applies the same centre shift as OnPointerEnter, so exactly the cells that were
            // highlighted get their colour reset.
            if (originArea.IsSinglePoint)
            {
                Grids[x][y].ResetColor();
            }
            else
            {
                var center = GetCenterGrid();

                x += center.x;
                y += center.y;

                Vector2Int moveMsg = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int endOffSet = originArea.Point2 + moveMsg;

                var grids = GetAreaGrids(x, y, endOffSet.x, endOffSet.y);
                foreach (var grid in grids)
                {
                    grid.ResetColor();
                }
            }
        }
        #endregion

        #region 我的物品装备栏初始化
        /// <summary>
        /// Hiding the window recycles all models, gives back movement unless the role is running a
        /// stall, and ends any organize lock.
        /// </summary>
        public void OnInVisibility()
        {
            ClearAll();
            if (!GlobalDataManager.IsLocalRoleStallUp)
            {
                GlobalDataManager.RoleCanMove = true;
            }

            if (GlobalDataManager.IsClearKnapsack)
            {
                GlobalDataManager.IsClearKnapsack = false;
            }
        }

        /// <summary>
        /// 根据物品数据创建物体并放入背包或装备栏
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isAddEquip"></param>
        /// <param name="part"></param>
        public void AddKnapsackItem(KnapsackDataItem data, bool isAddEquip = false, EquipmentPart part = EquipmentPart.None)
        {
            // Builds the model for one item and places it in the backpack or in a slot. An item
            // with no equipment config is logged and skipped, so it stays in the data but is not
            // drawn.
            Config_Equipment itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
            if (itemConfig == null)
            {
                Log.Error("Invalid item in inventory:" + data.ConfigId.ToString() + ":" + KnapsackItemHelper.GetItemName(data));
                return;
            }
            // Falls back to a fixed default model when no model exists for this config and level,
            // so every item still has an object that can be dragged.
            GameObject itemObj = ResComponentHelper.LoadMyEquipObject(itemConfig, data.ITEM_VALUE_LEVEL);
            if (itemObj == null)
            {
                itemObj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("Weapon_BoRenJian"), "Weapon_BoRenJian");
            }
            UnityEngineExtend.SubUI(itemObj);

            // The area spans the config's size from the stored position. A 2 by 3 item at (3,1)
            // covers (3,1) to (3+2-1, 1+3-1) = (4,3).
            KnapsackGridData index = KnapsackTools.CreateGridData(data.PosInBackpackX, data.PosInBackpackY, data.PosInBackpackX + itemConfig.GridX - 1, data.PosInBackpackY + itemConfig.GridY - 1, EquipmentPart.None);
            index.UID = data.UUID;
            // A backpack item keeps its config slot in the grid data, while a slot item uses the
            // part it was added under.
            index.EquipmentPart = part != EquipmentPart.None ? part : (EquipmentPart)itemConfig.Slot;
            index.itemData = data;
            // Slot items are added with isInit true, so showing existing equipment never sends a
            // put-on request.
            if (isAddEquip)
            {
                AddEquipItem(part, index, itemObj, data.UUID, true);
                return;
            }
            AddKnapsackItem(index, itemObj);
        }


        /// <summary>
        /// 获取需要添加的物品
        /// </summary>
        /// <returns></returns>
        public List<KnapsackDataItem> GetToAddKnapsackItem()
        {
            // Returns the items in KnapsackItems whose UID is not on any cell. Empty cells add UID
            // 0 to the list, so an item keyed 0 would also be left out.
            var result = new List<KnapsackDataItem>();

            List<long> uidList = new List<long>();
            foreach (var gridArea in Grids)
            {
                foreach (var grid in gridArea)
                {
                    if (uidList.Contains(grid.Data.UID) == false)
                    {
                        uidList.Add(grid.Data.UID);
                    }
                    
                }
            }

            foreach (var item in GlobalDataManager.KnapsackItems)
            {
                if (!uidList.Contains(item.Key))
                {
                    result.Add(item.Value);
                }
                    
            }
            return result;
        }
        #endregion







        #region 我的物品装备栏初始化
        /// <summary>
        /// Organize button. It snapshots the layout, clears the cells, computes a packed layout,
        /// and on local failure redraws the snapshot at its old positions.
        /// </summary>
        private void OnAutoMgrBack()
        {
            try
            {
                // One organize run at a time. A press while locked still schedules the unlock
                // timer in the finally block.
                if (GlobalDataManager.IsClearKnapsack)
                {
                    return;
                }

                // While this flag is set, OnVisible skips rebuilding, so the packed layout is not
                // redrawn over the pending request.
                GlobalDataManager.IsClearKnapsack = true;
                CacheItem();
                ClearBottonPanel();
                // A false result means a local placement failed before any request was sent. Items
                // already placed have their old position in tempPosInBackpackX and
                // tempPosInBackpackY, which the loop below restores.
                if (Cache2Back() == false)
                {
                    ClearBottonPanel();

                    for (int i = 0, length = cacheItems.Count; i < length; i++)
                    {
                        Log.Debug("11111");
                        Debug.Log("Backpack item id" + cacheItems[i].Id.ToString() + "::::" + KnapsackItemHelper.GetItemName(cacheItems[i]));
                        // -1 marks items that Cache2Back never reached, and those keep their
                        // current position.
                        if (cacheItems[i].tempPosInBackpackX != -1 && cacheItems[i].tempPosInBackpackY != -1)
                        {
                            cacheItems[i].PosInBackpackX = cacheItems[i].tempPosInBackpackX;
                            cacheItems[i].PosInBackpackY = cacheItems[i].tempPosInBackpackY;
                        }
                        AddKnapsackItem(cacheItems[i]);
                    }
                }
            }
            finally
            {
                // Each press, successful or not, releases the lock five seconds later. A press
                // during the lock adds another timer.
                TimerComponent.Instance.RegisterTimeCallback(5000, () =>
                {
                    GlobalDataManager.IsClearKnapsack = false;
                });
            }
        }


        /// <summary>
        /// Replaces cacheItems with a new list of the current entries and marks each entry as not
        /// yet moved with -1.
        /// </summary>
        private void CacheItem()
        {
            cacheItems.Clear();
            // The list holds the same entry objects as KnapsackItems, so writing their positions
            // later changes the global data too.
            cacheItems = GlobalDataManager.KnapsackItems.Values.ToList();

            foreach (var item in cacheItems)
            {
                item.tempPosInBackpackX = -1;
                item.tempPosInBackpackY = -1;
            }
        }

        /// <summary>
        /// Orders the items that are not drawn on the grid for repacking. Called after
        /// ClearBottonPanel, that means every backpack item.
        /// </summary>
        private List<KnapsackDataItem> CleanUpKnapsackItems()
        {
            List<KnapsackDataItem> result = new List<KnapsackDataItem>();

            //判空
            bool IsExit(KnapsackDataItem item)
            {
                bool isExit = false;
                foreach (var knapsack in result)
                {
                    if (item.Id == knapsack.Id)
                    {
                        isExit = true;
                        break;
                    }
                }
                return isExit;
            }

            // Four groups are packed in this order: type 0 items, items with unequal width and
            // height, larger square items, and 1 by 1 items.
            List<KnapsackDataItem> potion = new List<KnapsackDataItem>();
            List<KnapsackDataItem> other132 = new List<KnapsackDataItem>();
            List<KnapsackDataItem> other111 = new List<KnapsackDataItem>();
            List<KnapsackDataItem> other1 = new List<KnapsackDataItem>();
            List<long> gridList = new List<long>();          
            result.Clear();
            potion.Clear();
            other132.Clear();
            other111.Clear();
            other1.Clear();
            gridList.Clear();

            // Collects the UIDs still on cells, which after clearing is only the 0 of empty cells.
            foreach (var gridArea in Grids)
            {
                foreach (var grid in gridArea)
                {
                    if (gridList.Contains(grid.Data.UID) == false)
                    {
                        gridList.Add(grid.Data.UID);
                    }
                }
            }

            // Requires an equipment config for every item that is not type 0, because eqInfo is
            // read without a null check.
            foreach (var item in GlobalDataManager.KnapsackItems)
            {
                if (!gridList.Contains(item.Key))
                {
                    var eqInfo = ConfigComponent.Instance.GetItem<Config_Equipment>(item.Value.ConfigId);
                    // Type 0 goes first no matter its size. Other items are grouped by whether
                    // GridX equals GridY, and 1 by 1 is split out from larger squares.
                    if (item.Value.ITEM_VALUE_TYPE == 0)
                    {
                        potion.Add(item.Value);
                    }
                    else if (eqInfo.GridX == eqInfo.GridY)
                    {
                        if (eqInfo.GridX == 1 && eqInfo.GridY == 1)
                        {
                            other1.Add(item.Value);
                        }
                        else
                        {
                            other111.Add(item.Value);
                        }
                    }
                    else
                    {
                        other132.Add(item.Value);
                    }

                }
            }
            #region 优化顺序(使得存储数值最小化)
            {
                // IsExit drops duplicates by Id, so an item appears at most once even if it
                // qualified for more than one group.
                for (int i = 0; i < potion.Count; i++)
                {
                    if (!IsExit(potion[i])) result.Add(potion[i]);
                }
                for (int i = 0; i < other132.Count; i++)
                {
                    if (!IsExit(other132[i])) result.Add(other132[i]);
                }

                for (int i = 0; i < other111.Count; i++)
                {
                    if (!IsExit(other111[i])) result.Add(other111[i]);
                }

                for (int i = 0; i < other1.Count; i++)
                {
                    if (!IsExit(other1[i])) result.Add(other1[i]);
                }
            }
            #endregion
            return result;
        }


        /// <summary>
        /// Places each item in the packed order through KnapsackTools and sends all new positions
        /// in one organize request. It returns false only if some item could not be placed; the
        /// server reply is handled later in the callback.
        /// </summary>
        private bool Cache2Back()
        {
            bool isSucced = true;
            // CacheKnapsackItems is cleared and then refilled item by item. The placement helper
            // may read it to see which space is already taken.
            List<KnapsackDataItem> items = CleanUpKnapsackItems();
            GlobalDataManager.CacheKnapsackItems.Clear();

            List<ItemPositionInBackpack> list = new List<ItemPositionInBackpack>();

            for (int i = 0; i < items.Count; i++)
            {
                KnapsackDataItem temp = items[i];
                // The search area starts at (0,0) and has the item's own size: an item with
                // ITEM_VALUE_X 2 and ITEM_VALUE_Y 3 uses (0,0)-(1,2).
                KnapsackGridData index = KnapsackTools.CreateGridData(0, 0, temp.ITEM_VALUE_X - 1, temp.ITEM_VALUE_Y - 1, EquipmentPart.None);
                if (GlobalDataManager.KnapsackItems.TryGetValue(temp.UUID, out KnapsackDataItem data1))//获取当前拖拽的物体信息
                {
                    try
                    {
                        // The old position is saved before it is overwritten, so either failure
                        // path can put the item back.
                        data1.tempPosInBackpackX = data1.PosInBackpackX;
                        data1.tempPosInBackpackY = data1.PosInBackpackY;

                        //背包已经被占，定位到指定格子的XY
                        Vector2Int? point1point2 = KnapsackTools.GetCacheKnapsackItemUnoccupied(index);
                        // No room for this item ends the run at once. No request is sent, and the
                        // caller restores from the snapshot.
                        if (point1point2 == null)
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Organization failed, organize later or manually organize" });


                            isSucced = false;
                            return isSucced;
                        }
                        data1.PosInBackpackX = point1point2.Value.x;
                        data1.PosInBackpackY = point1point2.Value.y;
                        // Writes the entry back into the global dictionary and into the placement
                        // cache so later items are placed around it.
                        GlobalDataManager.KnapsackItems[temp.UUID] = data1;
                        GlobalDataManager.CacheKnapsackItems[temp.UUID] = data1;
                        list.Add(new ItemPositionInBackpack() { ItemUID = temp.UUID, PosInBackpackX = point1point2.Value.x, PosInBackpackY = point1point2.Value.y });
                    }

                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
            }
            // All moves go in one request. On error the snapshot is redrawn at the saved
            // positions. On success the backpack is rebuilt from the updated data.
            SessionComponent.Instance.Call<G2C_OrganizeBackpackResponse>(new C2G_OrganizeBackpackRequest()
            {
                ItemsNewPosition = { list }
            }).Then(res =>
            {
                // A non-zero Error means the server rejected the layout. Its message is shown and
                // the old positions are restored locally.
                if (res.Error != 0)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { res.Message });
                    ClearBottonPanel();
                    // Items with tempPosInBackpackX and Y at -1 were never moved, so their current
                    // position is already the old one.
                    for (int i = 0, length = cacheItems.Count; i < length; i++)
                    {
                        if (cacheItems[i].tempPosInBackpackX != -1 && cacheItems[i].tempPosInBackpackY != -1)
                        {
                            cacheItems[i].PosInBackpackX = cacheItems[i].tempPosInBackpackX;
                            cacheItems[i].PosInBackpackY = cacheItems[i].tempPosInBackpackY;
                        }

                        AddKnapsackItem(cacheItems[i]);
                    }

                    return;
                }
                else
                {
                    isSucced = true;
                }
                //刷新背包物品
                RefreshKanpsackItems();

                Log.DebugGreen("Organization complete");


            });
            // Returned right after sending, so it only tells whether local placement succeeded.
            // The assignment inside the callback runs later and does not change this value.
            return isSucced;
        }



        /// <summary>
        /// 获取需要进行配置的装备信息
        /// </summary>
        /// <returns></returns>
        public Dictionary<EquipmentPart, KnapsackDataItem> GetToAddEquipItem()
        {
            // Returns every equipped item whose UUID is not already shown in a slot, keyed by its
            // part.
            var result = new Dictionary<EquipmentPart, KnapsackDataItem>();

            // Empty slots add UID 0, so an equipped item with UUID 0 would be treated as already
            // shown.
            List<long> equipList = new List<long>();
            foreach (var grid in EquipmentParts.Values)
            {
                if (equipList.Contains(grid.Data.UID) == false)
                {
                    equipList.Add(grid.Data.UID);
                }
            }

            // Dictionary.Add cannot meet a duplicate part here, because the source is itself keyed
            // by part.
            foreach (var item in GlobalDataManager.KnapsackEquipmentItems)
            {
                if (!equipList.Contains(item.Value.UUID))
                {
                    var part = (EquipmentPart)item.Key;
                    result.Add(part, item.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// 清除顶部的所有物品
        /// </summary>
        public void ClearTopPanel()
        {
            // Recycles the model in each occupied slot and frees it.
            foreach (var grid in EquipmentParts)
            {
                if (grid.Value.isOccupy)
                {
                    RemoveItem(grid.Key, grid.Value.Data,true);
                }
            }
        }
        #endregion

        #region 我的背包对象初始化
        /// <summary>
        /// 清除底部的所有物品
        /// </summary>
        public void ClearBottonPanel()
        {
            // Visits every cell. A multi-cell item is freed by the first of its cells that is
            // visited, so its other cells read as free and the model is recycled only once.
            for (int i = 0; i < LEGNTH_X; i++)
            {
                for (int j = 0; j < LEGNTH_Y; j++)
                {
                    KnapsackGrid grid = Grids[i][j];
                    if (grid.IsOccupy)
                    {
                        // RemoveItem gets the cell's stored item data, which names the whole area,
                        // so all of the item's cells are freed together.
                        RemoveItem(grid.Data,true);
                    }
                }
            }
        }

        /// <summary>
        /// 清除所有物品
        /// </summary>
        public void ClearAll()
        {
            // Slots are cleared before the backpack. The two panels share no cells, so this order
            // does not change the result.
            ClearTopPanel();
            ClearBottonPanel();
        }

        /// <summary>
        /// 界面销毁
        /// </summary>
        public override void Dispose()
        {
            isDroped = false;
            // base.Dispose runs first, then ClearAll recycles the models that are still placed.
            base.Dispose();
            ClearAll();
        }
        #endregion

        #region 网络包
        /// <summary>
        /// Sends the new top-left cell of a moved item. The local grid has already been updated by
        /// the caller.
        /// </summary>
        public void SendMoveKnapsackItemMessage(long uid, Int32 startX, Int32 startY)
        {
            Request_Move_The_Location_Of_Item_In_The_Backpack_24006 moveRequest = new Request_Move_The_Location_Of_Item_In_The_Backpack_24006();
            moveRequest.ItemUUID = uid;
            moveRequest.PosInBackpackX = startX;
            moveRequest.PosInBackpackY = startY;
            SessionComponent.Instance.SendMessage(moveRequest);
        }


        /// <summary>
        /// 发送丢弃物品请求
        /// </summary>
        /// <param name="itemUid"></param>
        public void SendDiscardKnasackItemMessage(long itemUid)
        {
            // The item is dropped into the scene two steps from the role's current path-finding
            // cell, on both x and z.
            Request_Discard_Items_24002 removalRequest = new Request_Discard_Items_24002();
            removalRequest.DisToPosInScene = new Struct_Position_In_Scene();
            // CurGridIndex comes from the role's movement component, so the local role must have a
            // RoleMoveComponent.
            AstarNode roleIndex = UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().CurGridIndex;
            removalRequest.DisItemUUID = itemUid;
            removalRequest.DisToPosInScene.PositionX = roleIndex.x + 2;
            removalRequest.DisToPosInScene.PositionY = roleIndex.z + 2;
            SessionComponent.Instance.SendMessage(removalRequest);
        }


        /// <summary>
        /// 合并同类物品
        /// </summary>
        /// <param name="itemUid"></param>
        /// <param name="itemTargeUid"></param>
        public void SendMergeSingleItemsMessage(long itemUid, long itemTargeUid)
        {
            // Asks the server to merge the first item into the target. Callers decide beforehand
            // whether the model is consumed or snapped back.
            Request_Merge_Single_Items_In_Entity_Backpack_24004 mergeRequest = new Request_Merge_Single_Items_In_Entity_Backpack_24004();
            mergeRequest.ItemUUID = itemUid;
            mergeRequest.TargetItemUUID = itemTargeUid;
            SessionComponent.Instance.SendMessage(mergeRequest);
        }




        #endregion







        /// <summary>
        /// Decides whether dropping the first item onto the second uses it up. Each branch tests
        /// the consumable's config id together with the target's type, level or state. Ids without
        /// a branch give false.
        /// </summary>
        public bool CanMergeAndRemove(KnapsackDataItem usedataItem, KnapsackDataItem targetItem)
        {
            // An item can never be used on itself.
            if (usedataItem.UUID == targetItem.UUID)
            {
                return false;
            }

            // For type 25 targets, the two listed ids are accepted only when their value does not
            // match any of the target's three pet skills. A match shows a hint and refuses.
            if (targetItem.ITEM_VALUE_TYPE == 25)
            {
                if (usedataItem.ConfigId == 23325 ||
                    usedataItem.ConfigId == 23326)
                {
                    if (targetItem.ITEM_VALUE_PET2_SKILL1 == usedataItem.ITEM_VALUE_VALUE ||
                        targetItem.ITEM_VALUE_PET2_SKILL2 == usedataItem.ITEM_VALUE_VALUE ||
                        targetItem.ITEM_VALUE_PET2_SKILL3 == usedataItem.ITEM_VALUE_VALUE)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Skill already learned" });
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            //祝福宝石
            if (usedataItem.ConfigId == 23324)
            {
                return true;
            }
            //强化武器石
            else if (usedataItem.ConfigId == 24013 && targetItem.CanUpgradable())
            {
                // Each level cap is checked only after CanUpgradable. 24013 works up to level 5,
                // 24014 up to level 8, and 23328 further below from 0 to 15.
                if (targetItem.ITEM_VALUE_LEVEL > 5)
                {
                    return false;
                }
                return true;
            }
            //强化防具石
            else if (usedataItem.ConfigId == 24014 && targetItem.CanUpgradable())
            {
                if (targetItem.ITEM_VALUE_LEVEL > 8)
                {
                    return false;
                }
                return true;
            }
            //卓越石   卓越武器装备卡
            else if (usedataItem.ConfigId == 24016)
            {
                // && binds tighter than ||, so this reads as OPT > 0 or a type that is neither 18
                // nor 19. Accepted targets must also have an OPT_LEVEL of 7 or less.
                if (targetItem.ITEM_VALUE_OPT > 0 ||
                    targetItem.ITEM_VALUE_TYPE != 18 &&
                    targetItem.ITEM_VALUE_TYPE != 19)
                {

                    if (targetItem.ITEM_VALUE_OPT_LEVEL > 7)
                    {

                        return false;
                    }
                    return true;
                }


                else if (targetItem.ConfigId == 50001)
                {
                    // The config 50001 target, checked only when the condition above is false,
                    // accepts while durability is below its maximum.
                    if (targetItem.ITEM_VALUE_DUR < targetItem.ITEM_VALUE_DUR_MAX)
                    {
                        return true;
                    }

                    return false;
                }

            }
            //再生石
            else if (usedataItem.ConfigId == 24040)
            {
                // The target must accept the regeneration attribute, and a rebirth option already
                // at level 13 or more refuses.
                if (targetItem.CanAddRegenerationAttribute())
                {
                    if (targetItem.HasOptionRebirth() && targetItem.GetOptionRebirthLevel() >= 13)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            //再生武器
            else if (usedataItem.ConfigId == 24041 || usedataItem.ConfigId == 24042)
            {
                // These two ids need an existing rebirth option below level 13.
                if (targetItem.HasOptionRebirth())
                {
                    if (targetItem.GetOptionRebirthLevel() >= 13)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            //翅膀强化石
            else if (usedataItem.ConfigId == 23150)
            {
                if (targetItem.ITEM_VALUE_TYPE == 23)
                {
                    return true;
                }
            }
            else if (usedataItem.ConfigId == 23156)
            {
                if (targetItem.ITEM_VALUE_TYPE == 23)
                {
                    return true;
                }
            }
            else if(usedataItem.ConfigId == 23157)
            {
                if (targetItem.IsSecondWings() || targetItem.IsThirdWings() || targetItem.IsEventWings() || targetItem.IsMythicalWings() || targetItem.IsFourWings())
                {
                    return true;
                }
            }
            else if (usedataItem.ConfigId == 23166 || usedataItem.ConfigId == 23167)
            {
                if (targetItem.ITEM_VALUE_TYPE == 23)
                {
                    return true;
                }
            }
            else if(usedataItem.ConfigId == 23311)
            {
                if (targetItem.IsBind())
                {
                    return true;
                }

            }
            else if (usedataItem.ConfigId == 23312)
            {
                if (!targetItem.IsBind())
                {
                    return true;
                }

            }
            else if (usedataItem.ConfigId == 23328 )
            {
                if (targetItem.CanUpgradable())
                {

                    // Accepted only for upgradable targets with a level from 0 to 15.
                    if (targetItem.ITEM_VALUE_LEVEL < 0 || targetItem.ITEM_VALUE_LEVEL >= 16)
                    {
                        return false;
                    }
                    return true;
                }
            }
            else if(usedataItem.ConfigId == 24221)
            {
                // Refused when the equipment or type 25 target already has the lucky attribute.
                if(targetItem.IsEquipment() || targetItem.ITEM_VALUE_TYPE == 25)
                {
                    if (targetItem.HasLuckyAttribute())
                    {
                        return false;
                    }
                    return true;
                }
                
            }
            else if(usedataItem.ConfigId == 24222)
            {
                if (targetItem.ITEM_VALUE_TYPE == 25)
                {
                    if (!targetItem.HasOptionExcellent())
                    {
                        return false;
                    }
                    return true;
                }
                
            }
            else if (usedataItem.ConfigId == 22015)
            {
                if (targetItem.ConfigId == 50001)
                {
                    if (targetItem.ITEM_VALUE_DUR < targetItem.ITEM_VALUE_DUR_MAX)
                    {
                        return true;
                    }

                    return false;
                }

            }else if(usedataItem.ConfigId == 24022)
            {

                if (targetItem.ConfigId == 50001)
                {
                    if (targetItem.ITEM_VALUE_DUR < targetItem.ITEM_VALUE_DUR_MAX)
                    {
                        return true;
                    }

                    return false;
                }


            }
            // Reached by every id with no branch, and by branches whose target test did not pass.
            return false;
        }

        /// <summary>
        /// Binds the rename panel and its buttons and hides it. The name is stored only in newName,
        /// which the confirm button sends with itemID.
        /// </summary>
        public void InitRename()
        {
            MonoReference mono = this.GetParent<UI>().Panel.GetMonoReference();
            RenamePanel = mono.GetImage("Rename").gameObject;
            MonoReference mono1 = RenamePanel.GetMonoReference();
            nameInputField = mono1.GetInputField("InputField");
            SureBtn = mono1.GetButton("btn_yes");
            NoBtn = mono1.GetButton("btn_cancel");
            // Empty input is ignored, so newName keeps its last value when ShowReName clears the
            // field.
            nameInputField.onValueChanged.AddListener((value) =>
            {
                // Text that SystemUtil reports as invalid is replaced through
                // SystemUtil.ReplaceStr before it is stored.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                newName = value;
                if (SystemUtil.IsInvaild(newName))
                {
                    newName = SystemUtil.ReplaceStr(newName);
                }
            });

            // Confirming sends itemID and newName. The panel closes on both outcomes, and the role
            // name is updated locally only when Error is 0.
            SureBtn.onClick.AddSingleListener(() =>
            {
                SessionComponent.Instance.Call<G2C_ResetRoleNameResponse>(new C2G_ResetRoleNameRequest() { ItemUid = itemID, Name = newName }).Then(res => {
                    if (res.Error != 0)

                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { res.Message });
                        RenamePanel.SetActive(false);
                        return;
                    }
                    // The new name is written to the local role and to its overhead label, so the
                    // change shows without waiting for a further update.
                    UnitEntityComponent.Instance.LocalRole.RoleName = newName;
                    UnitEntityComponent.Instance.LocalRole.GetComponent<UnitEnityTopCanvasComponent>().ChangeText(newName);
                    RenamePanel.SetActive(false);

                });
                
            });
            NoBtn.onClick.AddSingleListener(() =>
            {
                RenamePanel.SetActive(false);
                
            });
            RenamePanel.SetActive(false);
        }

        /// <summary>
        /// Opened from StartUseItem with the item's Id. Clearing the field triggers onValueChanged
        /// with an empty string, which the listener ignores.
        /// </summary>
        public void ShowReName(long id)
        {
            itemID = id;
            nameInputField.text = string.Empty;
            RenamePanel.SetActive(true);
        }



        /// <summary>
        /// 一键修理
        /// </summary>
        private void OnRepairBtn()
        {
            // One-click repair. It sums the repair cost of all equipped items, applies the role's
            // percentage reduction, and asks for confirmation before sending a repair-all request.
            Dictionary<EquipmentPart, KnapsackDataItem> dic = GlobalDataManager.KnapsackEquipmentItems;
            long total_money = 0;
            foreach (KeyValuePair<EquipmentPart, KnapsackDataItem> pairs in dic)
            {
                total_money += pairs.Value.ITEM_VALUE_REPAIR_MONEY;
            }
            // A total of zero means nothing needs repair, so the dialog is not opened.
            if (total_money == 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Không có trang bị cần sửa" });
                return;
            }
            // With a cost of 1500 and a 10 percent reduction, the total becomes (long)(1500 * 0.9)
            // = 1350. The cast truncates any fraction.
            total_money = (long)(total_money * ((1 - UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_REDUCED_REPAIR_COSTS_BFB * 0.01f)));
            transform.Find("repair_win/Image/Text").GetComponent<Text>().text = string.Format("Sửa trang bị hiện tại cần\n<color=#FF0000>{0}</color> Zen. Sửa không?", total_money);
            transform.Find("repair_win").gameObject.SetActive(true);
            // The confirm handler captures this total and checks gold only when pressed, so gold
            // changes after the dialog opened are taken into account.
            transform.Find("repair_win/Image/btn_yes").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD < total_money)
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Không đủ Zen" });
                    return;
                }
                OnRepairEquipment();
                transform.Find("repair_win").gameObject.SetActive(false);
            });
            transform.Find("repair_win/Image/btn_cancel").GetComponent<Button>().onClick.AddSingleListener(() =>
            {
                transform.Find("repair_win").gameObject.SetActive(false);
            });
        }


        /// <summary>
        /// 自动修理
        /// </summary>
        public void AutoRepair()
        {
            // Called from Update every frame. While idle combat and auto repair are both on, time
            // adds up and a repair check runs every WaitTime seconds.
            if (RoleOnHookComponent.instance.isOnhooking && OnHookSetInfoTools.IsAutoRepair)
            {
                // curTime only grows while both flags are on, and it is reset only when a check
                // runs.
                curTime += Time.deltaTime;
                // Passing 60 seconds triggers one check and resets the counter, whether or not a
                // repair is sent.
                if (curTime > WaitTime)
                {
                    curTime = 0 ;
                    Dictionary<EquipmentPart, KnapsackDataItem> dic = GlobalDataManager.KnapsackEquipmentItems;
                    long total_money = 0;
                    foreach (KeyValuePair<EquipmentPart, KnapsackDataItem> pairs in dic)
                    {
                        total_money += pairs.Value.ITEM_VALUE_REPAIR_MONEY;
                    }
                    if (total_money == 0)
                    {
                        return;
                    }
                    // Uses the same discount as the manual repair, so the gold check matches what
                    // OnRepairBtn would charge.
                    total_money = (long)(total_money * ((1 - UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_REDUCED_REPAIR_COSTS_BFB * 0.01f)));
                    // Repair is sent only when gold covers the whole discounted total. Otherwise
                    // the check waits another WaitTime seconds.
                    if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD >= total_money)
                    {
                        OnRepairEquipment();
                    }
                }
               
            }
            
        }

        /// <summary>
        /// Sends the repair-all request. Durability and gold updates arrive later through the item
        /// and coin events.
        /// </summary>
        private void OnRepairEquipment()
        {
            
            SessionComponent.Instance.SendMessage(new Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107());
            
               
                
            
        }

        /// <summary>
        /// Stall button. It closes the stall panel when one is open. With no companion panel open,
        /// it opens the stall panel only inside the safe area of the scene with id 1 and away from
        /// NPCs.
        /// </summary>
        private void OnStallUpBtn()
        {
            // In KS_Stallup the button only hides the stall panel and does not change
            // knapsackState here.
            if (GlobalDataManager.knapsackState == KnapsackState.KS_Stallup)
            {
                UGUIComponent.Instance.InVisibilityUI("StallUpCanvas");
                return;
            }
            // Any other companion panel state makes the button do nothing.
            if (GlobalDataManager.knapsackState == KnapsackState.KS_Null)
            {
                // The current scene name is mapped to a MapNames value, and that value is used as
                // the scene config id.
                MapNames mapName = (MapNames)CommonDateExtend.GetMapNames(SceneComponent.Instance.CurSceneName);
                Config_SceneInfo sceneInfo = ConfigComponent.Instance.GetItem<Config_SceneInfo>((int)mapName);
                // Both the safe-area flag and the scene id must match. Otherwise a hint asks the
                // player to move.
                if (GlobalDataManager.IsSafeArea && sceneInfo.Id == 1)
                {
                    // Being near any listed NPC blocks the stall even inside the safe area.
                    if (IsStallUpNearNPCLocation())
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Cannot set up a stall near an NPC" });
                        return;
                    }
                    UGUIComponent.Instance.VisibleUI("StallUpCanvas");
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", new object[] { "Please set up stalls in the safe zone of Hero Continent" });
                }
            }
        }

        /// <summary>
        /// Reports whether the role is within 5 units of any NPC in
        /// GlobalDataManager.LorenciaNPCLocations on every axis.
        /// </summary>
        private bool IsStallUpNearNPCLocation()
        {
            Vector3 roleVector = UnitEntityComponent.Instance.LocalRole.Transfrom.position;
            var npcPosList = GlobalDataManager.LorenciaNPCLocations;
            // Each axis compares absolute coordinates. A role at (100,0,50) and an NPC at
            // (103,0,54) differ by 3, 0 and 4, all at most 5, so the role counts as near.
            foreach (var item in npcPosList.Values)
            {
                //在自己附近5格子内不可开摊
                if (Math.Abs(Math.Abs(roleVector.x) - Math.Abs(item.x)) <= 5 &&
                    Math.Abs(Math.Abs(roleVector.y) - Math.Abs(item.y)) <= 5 &&
                    Math.Abs(Math.Abs(roleVector.z) - Math.Abs(item.z)) <= 5)
                {
                    // The first NPC found close enough ends the search.
                    return true;
                }

            }
            return false;
        }
    }
}
