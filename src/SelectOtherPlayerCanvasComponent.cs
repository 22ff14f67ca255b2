/*
 * Drives the panel shown for another selected player. It has a side menu that sends team, trade
 * and friend requests, a coin gift form, an item gift screen where items are dragged between an
 * 8×8 backpack grid and an 8×4 gift grid, and a read-only view of that player's worn equipment.
 * Awake wires the UI objects and the drag handlers of every cell, OnVisible stores the target UID,
 * and each button handler reads that UID to build a request sent through SessionComponent. A drag
 * runs as OnBeginDrag, then OnPointerEnter/OnPointerExit marking the target area, then OnEndDrag
 * calling DragItem, with Update moving the held object in between; none of these act unless
 * GlobalDataManager.knapsackState is KS_GiveGoods. Items placed in the gift grid are mirrored in
 * GlobalDataManager.CacheSpaceItems, and closing is refused until that list is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ETModel;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Lives on the SelectOtherPlayerCanvas UI. Awake needs the KnapsackCanvas UI to exist already,
    /// because it pulls that canvas's grid layout and grid objects.
    /// </summary>
    public class SelectOtherPlayerCanvasComponent: Component, IAwake, IUGUIStatus, IUpdate
    {
        private GameObject rightPopupLayout;    // 右侧弹出悬浮菜单
        private GameObject giveCoinLayout;      // 赠送游戏币界面
        private GameObject giveGoodsLayout;     // 赠送物品界面
        private GameObject showEquipmentLayout; // 查看装备物品界面
        private GameObject KnapsackLayout;   // 物品背包表
        private GameObject giveGoodsKnapsackLayout; // 赠送物品的背包

        private InputField coinInput;   // 游戏币数量

        /// <summary>
        /// Set only by OnVisible(object[]). The parameterless OnVisible keeps the UID from the
        /// previous showing, and every request built below targets this value.
        /// </summary>
        private long curSelectPlayerUID;    // 当前选中玩家UID

        /// <summary>
        /// Backpack size in cells. GetAreaGrids bounds areas with these values, so they must match
        /// the knapsack canvas layout whose children name their cells.
        /// </summary>
        public const int KNAPSACK_LENGTH_X = 8;
        public const int KNAPSACK_LENGTH_Y = 8;

        /// <summary>
        /// The gift grid is 8 columns by 4 rows, and the first array index is the column.
        /// </summary>
        public const int GIVEGOODS_LENGTH_X = 8;
        public const int GIVEGOODS_LENGTH_Y = 4;

        /// <summary>
        /// isDroping is true between a successful OnBeginDrag and OnEndDrag, and curDropObj is the
        /// held item object. The two flags record which grid the drag started in and which grid the
        /// pointer last entered.
        /// </summary>
        private bool isDroping = false;
        private GameObject curDropObj = null;
        private bool originIsKnapsck = false;
        private bool chooseIsKnapsck = false;

        public void Awake()
        {
            // Each child name below must exist in the panel prefab. Transform.Find returns null
            // for a missing one, and reading .gameObject then throws.
            GameObject rootLayout = this.GetParent<UI>().Panel;
            this.rightPopupLayout = rootLayout.transform.Find("rightPopup").gameObject;
            this.giveCoinLayout = rootLayout.transform.Find("giveCoinPopup").gameObject;
            this.giveGoodsLayout = rootLayout.transform.Find("giveGoodsPopup").gameObject;
            this.showEquipmentLayout = rootLayout.transform.Find("showEquipmentPopup").gameObject;
            this.giveGoodsKnapsackLayout = giveGoodsLayout.transform.Find("bg/centerImgBg/GridParent").gameObject;
            // Reuses the knapsack canvas's backpack cell layout, so the drag handlers registered
            // below are added to those same cell objects.
            this.KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;
            // Must run after KnapsackLayout and giveGoodsKnapsackLayout are set, since it walks
            // their children.
            this.LoadGiveGoodsGrids();
            MonoReference reference = rootLayout.GetMonoReference();
            this.Grids1 = reference.GetGameObject("Grids1");
            // The mask uses the guarded close, so clicking outside while gift items are cached
            // only shows a hint.
            reference.GetButton("CloseMask").onClick.AddListener(this.OnCloseMaskBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("groupBtn").onClick, this.OnInvitePlayerEnterTeamBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("joinZhanmengBtn").onClick, this.OnJoinZhanmengBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("addFriendBtn").onClick, this.OnAddFriendBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("lookPlayerBtn").onClick, this.OnLookPlayerBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("giveCoinBtn").onClick, this.OnGiveCoinBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("giveGoodsBtn").onClick, this.OnGiveGoodsBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("coinSureBtn").onClick, this.OnCoinSureBtn);
            // Cancelling the coin form goes through the same guarded close, so it closes the whole
            // panel, not just the form.
            UGUIExtend.AddSingleListener(reference.GetButton("coinCancelBtn").onClick, this.OnCloseMaskBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("goodsSureBtn").onClick, this.OnGoodsSureBtn);
            UGUIExtend.AddSingleListener(reference.GetButton("goodsCancelBtn").onClick, this.OnGoodsCancelBtn);
            
            this.coinInput = reference.GetInputField("coinInput");
        }
        
        public override void Dispose()
        {
            // Repeated Dispose calls return early here.
            if (this.IsDisposed)
                return;
            base.Dispose();
        }

        /// <summary>
        /// Each showing resets to the side menu only and stops the local role from moving. Setting
        /// the state to KS_Null makes every drag and click handler return early.
        /// </summary>
        public void OnVisible()
        {
            this.rightPopupLayout.SetActive(true);
            this.giveCoinLayout.SetActive(false);
            this.giveGoodsLayout.SetActive(false);
            this.showEquipmentLayout.SetActive(false);
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            GlobalDataManager.RoleCanMove = false;
        }

        public void OnVisible(object[] data)
        {
            // data[0] can be any object whose text is a base-10 integer, such as a long 1001 or
            // the string "1001". Other text makes long.Parse throw before any layout changes.
            curSelectPlayerUID = long.Parse(data[0].ToString());
            this.rightPopupLayout.SetActive(true);
            this.giveCoinLayout.SetActive(false);
            this.giveGoodsLayout.SetActive(false);
            this.showEquipmentLayout.SetActive(false);
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            GlobalDataManager.RoleCanMove = false;
        }

        public void OnInVisibility()
        {
            // Both panels are emptied with recycling, so item objects created for the gift and
            // equipment grids go back to the resource pool on close.
            ClearTopPanel();
            ClearLeftPanel();

            SelectCircleComponent.Instance.SelectCancel();
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            // Pairs with OnVisible, which turned movement off.
            GlobalDataManager.RoleCanMove = true;
        }

        public void Update()
        {
            if(isDroping)
            {
                // Converts the screen-space mouse position through the UI camera and flattens z,
                // so the held item stays on the UI plane. curDropObj is set by OnBeginDrag
                // whenever isDroping is true.
                Vector3 mousePos = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = 0;
                curDropObj.transform.position = mousePos;
            }
        }
        #region 右侧悬浮菜单

        public void OnCloseMaskBtn()
        {
            // Closing is refused while GlobalDataManager.CacheSpaceItems holds anything, so the
            // player must drag gifted items back first. OnGoodsCancelBtn applies the same guard.
            if (GlobalDataManager.CacheSpaceItems.Count > 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Please first take back the items to be gifted");
                return;
            }
            UGUIComponent.Instance.InVisibilityUI("SelectOtherPlayerCanvas");
        }

        public void OnInvitePlayerEnterTeamBtn()
        {
            // Team membership is checked against the local currHaveTeamRole list. Either way the
            // panel then closes without the cache-space guard.
            if (GlobalDataManager.currHaveTeamRole.Contains(curSelectPlayerUID))
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Player already has a team");
            }
            else
            {
                Request_Invite_Other_Player_Enter_Team_32000 request = new Request_Invite_Other_Player_Enter_Team_32000();
                request.PlayerUUID = curSelectPlayerUID;
                SessionComponent.Instance.SendMessage(request);
            }
            
            UGUIComponent.Instance.InVisibilityUI("SelectOtherPlayerCanvas");
        }

        public void OnJoinZhanmengBtn()
        {
            // Sends Request_To_Trade_With_Player_24200 for the selected player. It then closes
            // through the guarded path, so the panel stays open if gift items are still cached.
            Request_To_Trade_With_Player_24200 request = new Request_To_Trade_With_Player_24200();
            request.PlayerUuid = curSelectPlayerUID;
            SessionComponent.Instance.SendMessage(request);
            OnCloseMaskBtn();
        }

        public void OnAddFriendBtn()
        {
            Log.DebugWhtie("Request_Add_Player_As_Friend_20132 curPlayerUID : " + curSelectPlayerUID.ToString());
            Request_Add_Player_As_Friend_20132 request = new Request_Add_Player_As_Friend_20132();
            request.EntityUUID = curSelectPlayerUID;
            SessionComponent.Instance.SendMessage(request);
            UGUIComponent.Instance.InVisibilityUI("SelectOtherPlayerCanvas");
        }

        public void OnGiveCoinBtn()
        {
            // Switches to the coin form and opens the knapsack canvas. KS_GiveCoin leaves this
            // panel's drag handlers inactive, since they require KS_GiveGoods.
            this.rightPopupLayout.SetActive(false);
            this.giveCoinLayout.SetActive(true);
            UGUIComponent.Instance.VisibleUI("KnapsackCanvas");
            GlobalDataManager.knapsackState = KnapsackState.KS_GiveCoin;
        }

        public void OnCoinSureBtn()
        {
            string input = coinInput.text;
            if(input.Length > 0)
            {
                // decimal.Parse accepts a fractional entry and the cast truncates it: "12.7"
                // becomes 12, and "0.5" becomes 0, which then fails the range check. Non-numeric
                // text throws FormatException, and numbers beyond int range throw
                // OverflowException on the cast.
                int value = (int)decimal.Parse(input);
                // Accepted values run from 1 to KnapsackCoin inclusive. The form stays open after
                // sending.
                if(value > 0 && value <= GlobalDataManager.KnapsackCoin)
                {
                    Request_Give_Away_Gold_Coins_24038 request = new Request_Give_Away_Gold_Coins_24038();
                    request.TargetRoleUUID = curSelectPlayerUID;
                    request.GoldNum = value;
                    SessionComponent.Instance.SendMessage(request);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Please enter the correct amount");
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Please enter the correct amount");
            }
        }
        #endregion

        #region 赠送物品
        /// <summary>
        /// Jagged arrays indexed [x][y]. Columns are allocated here, rows in the constructor, and
        /// cells are filled by LoadGiveGoodsGrids.
        /// </summary>
        private KnapsackGrid[][] GiveGoodsGrids = new KnapsackGrid[GIVEGOODS_LENGTH_X][];   // 赠送物品的8 * 4的格子
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LENGTH_X][];   // 物品背包8 * 8, 共64个

        /// <summary>
        /// Maps item UUID to the data shown in the gift grid. OnPointerClickEvent reads it with the
        /// indexer, so every item placed in the gift grid must be entered here.
        /// </summary>
        private Dictionary<long, KnapsackDataItem> GiveGoodsItem = new Dictionary<long, KnapsackDataItem>();

        /// <summary>
        /// originArea is the area of the item picked up by OnBeginDrag. curChooseArea is the
        /// candidate drop area updated by OnPointerEnter, and it receives the item UID only at
        /// OnEndDrag.
        /// </summary>
        private KnapsackGridData curChooseArea = new KnapsackGridData();
        private KnapsackGridData originArea = new KnapsackGridData();

        /// <summary>
        /// OnPointerEnter sets this false when it marks a valid area. OnPointerExit or an
        /// out-of-range area sets it true, so a drop with the pointer off every cell snaps the item
        /// back.
        /// </summary>
        private bool isExitGrid = true; // 上次拿起物品时位置不合法，记录传入OnEndDrag，随后需要从该函数退出

        /// <summary>
        /// Runs before Awake, so the arrays exist before LoadGiveGoodsGrids writes cells into them.
        /// Each column holds 4 rows for the gift grid and 8 for the backpack.
        /// </summary>
        public SelectOtherPlayerCanvasComponent()
        {
            for(int i = 0; i < GiveGoodsGrids.Length; ++i)
            {
                GiveGoodsGrids[i] = new KnapsackGrid[GIVEGOODS_LENGTH_Y];
            }

            for(int i = 0; i < KnapsackGrids.Length; ++i)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LENGTH_X];
            }
        }


        /// <summary>
        /// Enters gift mode: the drag, pointer and click handlers respond only once knapsackState
        /// is KS_GiveGoods. RefreshGiveGoodsItems then rebuilds the gift grid from the cached
        /// items.
        /// </summary>
        public void OnGiveGoodsBtn()
        {
            this.rightPopupLayout.SetActive(false);
            this.giveGoodsLayout.SetActive(true);
            UGUIComponent.Instance.VisibleUI("KnapsackCanvas");
            GlobalDataManager.knapsackState = KnapsackState.KS_GiveGoods;

            RefreshGiveGoodsItems();
        }

        public void OnGoodsSureBtn()
        {
            // Sends one give-away request listing every cached item's UUID. CacheSpaceItems is
            // left unchanged here.
            if(GlobalDataManager.CacheSpaceItems.Count > 0)
            {
                List<long> allItemUUID = new List<long>();
                foreach(KnapsackDataItem dataItem in GlobalDataManager.CacheSpaceItems)
                {
                    allItemUUID.Add(dataItem.UUID);
                }

                SendGiveAwayItemsMessage(curSelectPlayerUID, allItemUUID);
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Please place the item to be gifted");
            }
        }

        public void OnGoodsCancelBtn()
        {
            if(GlobalDataManager.CacheSpaceItems.Count > 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Please retrieve the item to be gifted first");
                return;
            }
            UGUIComponent.Instance.InVisibilityUI("SelectOtherPlayerCanvas");
        }
        
        /// <summary>
        /// Treats an area as blocked when it is out of range, since GetAreaGrids then returns an
        /// empty list, or when any cell holds an item other than originArea's. An item may
        /// therefore be dropped onto cells it already covers, such as shifting a 2×2 item one cell
        /// right.
        /// </summary>
        public bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            List<KnapsackGrid> grids = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
            if(grids.Count <= 0)
                return true;

            foreach(KnapsackGrid grid in grids)
            {
                if(grid.IsOccupy && originArea.UID != grid.Data.UID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the world midpoint between the start and end cells' images by stepping half the
        /// distance along the normalized direction. When start equals end the direction is zero and
        /// the start position is returned. z is forced to 0, and the indices are not range-checked
        /// here.
        /// </summary>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            Transform point1 = grids[startX][startY].Image.transform;
            Transform point2 = grids[endX][endY].Image.transform;
            Vector3 dir = point2.position - point1.position;
            float dis = Vector3.Distance(point1.position, point2.position) / 2;
            Vector3 newPos = point1.position + dir.normalized * dis;
            newPos.z = 0;
            return newPos;
        }

        /// <summary>
        /// Returns the cells of the inclusive rectangle from (startX, startY) to (endX, endY) in
        /// the chosen grid. It returns an empty list if any corner lies outside the grid, such as
        /// startX 7 with endX 8 in the backpack, and callers read an empty list as an invalid area.
        /// A start greater than its end passes the check and yields no cells.
        /// </summary>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
        {
            KnapsackGrid[][] grids = null;
            if(isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            List<KnapsackGrid> girdList = new List<KnapsackGrid>();
            if (isKnapsack)
            {
                if (startX >= KNAPSACK_LENGTH_X || endX >= KNAPSACK_LENGTH_X 
                    || startY >= KNAPSACK_LENGTH_Y || endY >= KNAPSACK_LENGTH_Y
                    || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return girdList;
                }
            }
            else
            {
                if(startX >= GIVEGOODS_LENGTH_X || endX >= GIVEGOODS_LENGTH_X  
                    || startY >= GIVEGOODS_LENGTH_Y || endY >= GIVEGOODS_LENGTH_Y
                    || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return girdList;
                }
            }

            for (int i = startX; i <= endX; ++i)
            {
                for (int j = startY; j <= endY; ++j)
                {
                    // Any exception while reading a cell is logged and produces an empty list, the
                    // same result as an out-of-range area.
                    try
                    {
                        girdList.Add(grids[i][j]);
                    }
                    catch(Exception ex)
                    {
                        Log.Error($"i:{i}  j:{j} : {ex}");
                        return new List<KnapsackGrid>();
                    }
                }
            }
            return girdList;          
        }

        /// <summary>
        /// Snaps curDropObj back onto the cells of data when a drop is rejected. A multi-cell item
        /// goes to the midpoint of its corner cells.
        /// </summary>
        public void ResetGridObj(KnapsackGridData data, bool isKnapsack)
        {
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            if (data.IsSinglePoint)
            {
                Vector3 center = grids[data.Point1.x][data.Point2.y].Image.transform.position;
                center.z = 0;
                curDropObj.transform.position = center;
            }
            else
            {
                Vector3 center = GetCenterPos(data.Point1.x, data.Point1.y,
                    data.Point2.x, data.Point2.y, isKnapsack);
                curDropObj.transform.position = center;
            }
        }

        /// <summary>
        /// Builds a rectangular area with inclusive corners. The caller sets EquipmentPart and UID.
        /// </summary>
        public KnapsackGridData CreateGridData(int startX, int startY, int endX, int endY)
        {
            KnapsackGridData data = new KnapsackGridData();
            data.Point1 = new Vector2Int(startX, startY);

            data.Point2 = new Vector2Int();
            data.Point2.x = endX;
            data.Point2.y = endY;

            return data;
        }

        /// <summary>
        /// Builds a one-cell area through SetSinglePoint, with an optional equipment part.
        /// </summary>
        public KnapsackGridData CreateSingleGridData(int x, int y, EquipmentPart EquipmentPart = EquipmentPart.None)
        {
            KnapsackGridData equipmentIndex = new KnapsackGridData();
            equipmentIndex.EquipmentPart = EquipmentPart;
            equipmentIndex.SetSinglePoint(new Vector2Int(x, y));
            return equipmentIndex;
        }

        /// <summary>
        /// Empties the gift grid with recycling. A multi-cell item is removed at its first occupied
        /// cell and all its other cells are cleared in the same call, so those cells are no longer
        /// occupied when the loop reaches them.
        /// </summary>
        public void ClearLeftPanel()
        {
            for (int i = 0; i < KNAPSACK_LENGTH_X; ++i)
            {
                for (int j = 0; j < GIVEGOODS_LENGTH_Y; ++j)
                {
                    KnapsackGrid grid = GiveGoodsGrids[i][j];
                    if (grid.isOccupy)
                    {
                        RemoveItem(grid.Data, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the gift grid from GlobalDataManager.CacheSpaceItems. Old objects are recycled,
        /// GiveGoodsItem is refilled, and each item goes to the first free area
        /// FindFreeGiveGoodsPos finds, not a stored position. Dictionary.Add throws if two cached
        /// items share a UUID.
        /// </summary>
        public void RefreshGiveGoodsItems()
        {
            ClearLeftPanel();
            GiveGoodsItem.Clear();

            List<KnapsackDataItem> dataItems = GlobalDataManager.CacheSpaceItems;
            if(dataItems != null) 
            {
                for (int i = 0; i < dataItems.Count; ++i)
                {
                    KnapsackDataItem item = dataItems[i];
                    GiveGoodsItem.Add(item.UUID, item);
                    AddKnapsackItem(item, false);
                }
            }
        }

        /// <summary>
        /// Cell children are named "a_b". Backpack cells use a as x and b as y and take their grid
        /// objects from the knapsack canvas, so both components act on the same cell objects. Gift
        /// cells get new grid objects, with the second number as the first index: a child named
        /// "1_5" becomes GiveGoodsGrids[5][1]. A name without an underscore, or with non-numeric
        /// parts, throws.
        /// </summary>
        private void LoadGiveGoodsGrids()
        {
            for (int i = 0; i < KnapsackLayout.transform.childCount; ++i)
            {
                GameObject go = KnapsackLayout.transform.GetChild(i).gameObject;
                string[] temp = go.name.Split('_');
                int x = int.Parse(temp[0]);
                int y = int.Parse(temp[1]);
                KnapsackGrids[x][y] = (UGUIComponent.Instance.GetUI("KnapsackCanvas"))
                    .GetComponent<HKnapsackCanvasComponent>().GetGrid(x, y);
                RegisterEvent(x, y, true, go);
            }

            for (int i = 0; i < giveGoodsKnapsackLayout.transform.childCount; ++i)
            {
                GameObject go = giveGoodsKnapsackLayout.transform.GetChild(i).gameObject;
                string[] temp = go.name.Split('_');
                int x = int.Parse(temp[0]);
                int y = int.Parse(temp[1]);
                KnapsackGrid grid = new KnapsackGrid();
                grid.GridObj = null;
                grid.Image = go.GetComponent<Image>();
                grid.IsOccupy = false;
                GiveGoodsGrids[y][x] = grid;
                RegisterEvent(y, x, false, go);
            }
        }

        /// <summary>
        /// Each lambda captures its own x, y and grid flag, so the shared handlers can tell which
        /// cell fired. Handlers are added with += and are not removed here.
        /// </summary>
        public void RegisterEvent(int x, int y, bool isKnapsack, GameObject go)
        {
            UGUITriggerProxy trigger = go.GetComponent<UGUITriggerProxy>();

            trigger.OnBeginDragEvent += () => {
                OnBeginDrag(x, y, isKnapsack);
            };
            trigger.OnEndDragEvent += () => {
                OnEndDrag(x, y, isKnapsack);
            };
            trigger.OnPointerEnterEvent += () => {
                OnPointerEnter(x, y, isKnapsack);
            };
            trigger.OnPointerExitEvent += () => {
                OnPointerExit(x, y, isKnapsack);
            };
            trigger.OnPointerClickEvent += () => {
                OnPointerClickEvent(x, y, isKnapsack);
            };
        }

        /// <summary>
        /// Starts a drag only from an occupied cell in gift mode. It records the item's area as
        /// originArea, seeds curChooseArea with the same corners, takes the cell's object as the
        /// held object and hides the item tooltip.
        /// </summary>
        public void OnBeginDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_GiveGoods)
                return;

            KnapsackGrid grid = null;
            if(isKnapsack)
            {
                grid = KnapsackGrids[x][y];
            }
            else
            {
                grid = GiveGoodsGrids[x][y];
            }

            if (!grid.IsOccupy)
            {
                return;
            }
            
            chooseIsKnapsck = isKnapsack;
            originArea = grid.Data;
            curChooseArea.Point1 = originArea.Point1;
            curChooseArea.Point2 = originArea.Point2;
            if (isKnapsack)
            {
                curDropObj = KnapsackGrids[x][y].GridObj;
            }
            else
            {
                curDropObj = GiveGoodsGrids[x][y].GridObj;
            }

            isDroping = true;
            HiddenItemInfo();
        }

        /// <summary>
        /// The grid flag received here is stored as the source side. The drop target comes from
        /// chooseIsKnapsck and curChooseArea, which the last OnPointerEnter set, and copying the
        /// UID into curChooseArea lets DragItem's add and message steps name the moved item.
        /// </summary>
        public void OnEndDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_GiveGoods)
                return;

            if (!isDroping)
            {
                return;
            }

            originIsKnapsck = isKnapsack;
            curChooseArea.UID = originArea.UID;
            DragItem(originIsKnapsck, chooseIsKnapsck, isExitGrid);
            curDropObj = null;
            isDroping = false;
        }

        /// <summary>
        /// Decides a drop in this order. The pointer off every cell snaps back, backpack to
        /// backpack does nothing, and a blocked target snaps back with a hint. Backpack to gift
        /// checks the item can be traded, moves it and sends 24032. Gift to backpack moves it and
        /// sends 24034 with the new top-left cell, and gift to gift only moves it locally.
        /// </summary>
        private void DragItem(bool fromIsKnapsack, bool toIsKnapsack, bool isExitGrids)
        {
            if (isExitGrids)
            {
                ResetGridObj(originArea, fromIsKnapsack);
                return;
            }

            // A drop from backpack to backpack returns without changing cells or sending anything.
            if(fromIsKnapsack & toIsKnapsack)
            {
                return;
            }

            if(IsTargetGridOccupy(toIsKnapsack))
            {
                ResetGridObj(originArea, fromIsKnapsack);
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Items cannot be placed here");
                return;
            }
            
            if(fromIsKnapsack)
            {
                if(!toIsKnapsack)
                {
                    KnapsackDataItem dataItem = GlobalDataManager.KnapsackItems[originArea.UID];
                    // An untradeable item gets a hint chosen by reason, checking in-use before
                    // bound, and is snapped back.
                    if (dataItem == null || !dataItem.CanTrade())
                    {
                        if (dataItem.IsUsing())
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot gift items currently in use");
                        }
                        else if(dataItem.IsBind())
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot gift bound items");
                        }
                        else
                        {
                            UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot gift this item");
                        }
                        ResetGridObj(originArea, fromIsKnapsack);
                        return;
                    }

                    KnapsackDataItem item;
                    // Looks the item up by the UID copied into curChooseArea, which equals
                    // originArea.UID.
                    bool isContain = GlobalDataManager.KnapsackItems
                        .TryGetValue(curChooseArea.UID, out item);
                    if (isContain)
                    {
                        // The held object is reused in the gift grid, so removal does not recycle
                        // it. The message step adds a copy to CacheSpaceItems, and GiveGoodsItem
                        // gets the entry that click lookups need.
                        RemoveItem(originArea, fromIsKnapsack);
                        AddKnapsackItem(curChooseArea, curDropObj, toIsKnapsack);
                        SendMoveBackpackItemToCacheSpaceMessage(item);
                        GiveGoodsItem[item.UUID] = item;
                    }
                }
            }
            else
            {
                if(toIsKnapsack)
                {
                    RemoveItem(originArea, fromIsKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, toIsKnapsack);
                    // The backpack position sent is the top-left cell of the drop area.
                    SendMoveCacheSpaceItemToBackpackMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    // Within the gift grid, removal runs before adding because the two areas may
                    // overlap, such as when a 2×2 item shifts one cell. Adding first would leave
                    // the shared cells cleared.
                    RemoveItem(originArea, fromIsKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, toIsKnapsack);
                }
            }
        }

        /// <summary>
        /// A single-cell item tests only the target cell's occupied flag. A larger item uses
        /// ContainGridObj, which ignores cells holding the dragged item.
        /// </summary>
        public bool IsTargetGridOccupy(bool toIsKnapsack)
        {
            bool isContain = false;
            if (originArea.IsSinglePoint)
            {
                KnapsackGrid[][] grids = null;
                if (toIsKnapsack)
                {
                    grids = KnapsackGrids;
                }
                else
                {
                    grids = GiveGoodsGrids;
                }

                isContain = grids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy;
            }
            else
            {
                isContain = ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y,
                        curChooseArea.Point2.x, curChooseArea.Point2.y, toIsKnapsack);
            }

            return isContain;
        }

        /// <summary>
        /// Marks the would-be drop area and records it in curChooseArea. For a larger item the
        /// entered cell is shifted by GetCenterGrid so the pointer sits near the item's middle, and
        /// the size is kept. For a 2×3 item at (2,1)-(3,3) the shift is (0,-1), so entering (5,4)
        /// gives top-left (5,3), offset (3,2), and bottom-right (6,5).
        /// </summary>
        public void OnPointerEnter(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_GiveGoods)
                return;

            isExitGrid = false;
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            // Records the grid under the pointer as the drop side, even if the area turns out
            // invalid.
            chooseIsKnapsck = isKnapsack;
            if (originArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                grids[x][y].ReadyColor();
            }
            else
            {
                Vector2Int targetPos = GetCenterGrid();
                x += targetPos.x;
                y += targetPos.y;
                Vector2Int offset = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int point2 = originArea.Point2 + offset;
                List<KnapsackGrid> grid = GetAreaGrids(x, y, point2.x, point2.y, isKnapsack);

                // If the shifted area leaves the grid, nothing is highlighted and the pointer
                // counts as outside every cell.
                if (grid.Count <= 0)
                {
                    isExitGrid = true;
                    return;
                }

                for (int i = 0; i < grid.Count; ++i)
                {
                    grid[i].ReadyColor();
                }
                // 记录位置
                curChooseArea.Point1 = new Vector2Int(x, y);
                curChooseArea.Point2 = new Vector2Int(point2.x, point2.y);
            }

            // The target is a grid area, never an equipment slot.
            curChooseArea.EquipmentPart = EquipmentPart.None;
        }

        /// <summary>
        /// Returns half of Point1 minus Point2 on each axis, truncated toward zero, so it is zero
        /// or negative. A 2-wide item gives 0 and a 3-wide item gives -1.
        /// </summary>
        private Vector2Int GetCenterGrid()
        {
            Vector2Int offset = originArea.Point1 - originArea.Point2;
            offset = new Vector2Int((int)(offset.x / 2), (int)(offset.y / 2));

            return offset;
        }

        /// <summary>
        /// Clears OnPointerEnter's highlight by recomputing the same shifted area from the same
        /// cell. An out-of-range area yields no cells, matching the cells that were never
        /// highlighted.
        /// </summary>
        public void OnPointerExit(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_GiveGoods)
                return;

            isExitGrid = true;
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            if (originArea.IsSinglePoint)
            {
                grids[x][y].ResetColor();
            }
            else
            {
                Vector2Int targetPos = GetCenterGrid();
                x += targetPos.x;
                y += targetPos.y;
                Vector2Int offset = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int point2 = originArea.Point2 + offset;
                List<KnapsackGrid> grid = GetAreaGrids(x, y, point2.x, point2.y, isKnapsack);
                foreach (var g in grid)
                {
                    g.ResetColor();
                }
            }
        }

        /// <summary>
        /// 单机点击格子，则显示物品简介
        /// </summary>
        public void OnPointerClickEvent(int x, int y, bool isKnapsack)
        {
            // Backpack clicks look the item up in KnapsackItems and leave dataItem null if it is
            // missing. Gift clicks use GiveGoodsItem's indexer, which throws for a UID not entered
            // there. No tooltip appears for empty cells or while dragging.
            if (GlobalDataManager.knapsackState != KnapsackState.KS_GiveGoods)
                return;

            KnapsackGrid[][] grids = null;
            KnapsackDataItem dataItem = null;
            if(isKnapsack)  // 从物品背包中点击
            {
                grids = KnapsackGrids;
                if(grids[x][y].Data.UID != 0)
                {
                    bool isContain = GlobalDataManager.KnapsackItems.TryGetValue(grids[x][y].Data.UID, out dataItem);
                }
            }
            else    // 赠送物品的背包中点击
            {
                grids = GiveGoodsGrids;
                if (grids[x][y].Data.UID != 0)
                {
                    dataItem = GiveGoodsItem[grids[x][y].Data.UID];
                }
            }

            if (grids[x][y].Data.UID != 0 && !isDroping)
            {
                ShowItemInfo(dataItem, grids[x][y], isKnapsack);
            }
        }

        /// <summary>
        /// 显示物品简介
        /// </summary>
        private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid, bool isKnapsack)
        {
            // Places the tooltip at the clicked cell with z 0 and no price shown.
            Vector3 targetPos = Vector3.zero;
            targetPos = new Vector3(grid.Image.transform.position.x,
                    grid.Image.transform.position.y, 0);

            UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas")
                .GetComponent<KnapsackIntroduceCanvasComponent>()
                .ShowKnapsackIntro(dataItem, targetPos
                , KnapsackIntroduceShowPriceEnum.ShowPriceNone
                , true);
        }

        private void HiddenItemInfo()
        {
            // Called when a drag begins so the tooltip does not cover the moving item.
            UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
        }

        /// <summary>
        /// Scans rows top to bottom and columns left to right, returning the first top-left cell
        /// where a sizeX by sizeY area fits in range with no occupied cell. If the first row is
        /// full, a 2×2 item lands at (0,1). If nothing fits, pos is (0,0) and the result is false.
        /// </summary>
        private bool FindFreeGiveGoodsPos(int sizeX, int sizeY, out Vector2Int pos)
        {
            for (int y = 0; y < GIVEGOODS_LENGTH_Y; ++y)
            {
                for (int x = 0; x < GIVEGOODS_LENGTH_X; ++x)
                {
                    List<KnapsackGrid> area = GetAreaGrids(x, y, x + sizeX - 1, y + sizeY - 1, false);
                    if (area.Count <= 0)
                        continue;
                    bool free = true;
                    foreach (KnapsackGrid grid in area)
                    {
                        if (grid.IsOccupy)
                        {
                            free = false;
                            break;
                        }
                    }
                    if (free)
                    {
                        pos = new Vector2Int(x, y);
                        return true;
                    }
                }
            }
            pos = Vector2Int.zero;
            return false;
        }

        /// <summary>
        /// Backpack items are placed at their stored backpack position and gift items at the first
        /// free area. A missing configuration or no free gift area logs and adds nothing. A missing
        /// model falls back to a fixed asset so the item is still shown.
        /// </summary>
        public void AddKnapsackItem(KnapsackDataItem data, bool isKnapsack)
        {
            Config_Equipment configEquipment = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
            if(configEquipment == null)
            {
                Log.Error("No matching item configuration found in inventory:" + data.ConfigId);
                return;
            }

            int posX = data.PosInBackpackX;
            int posY = data.PosInBackpackY;
            if (!isKnapsack)
            {
                Vector2Int freePos;
                if (!FindFreeGiveGoodsPos(data.ITEM_VALUE_X, data.ITEM_VALUE_Y, out freePos))
                {
                    Log.Error("No free gift grid area for item:" + data.UUID);
                    return;
                }
                posX = freePos.x;
                posY = freePos.y;
            }

            GameObject gameObject = ResComponentHelper.LoadMyEquipObject(configEquipment, data.ITEM_VALUE_LEVEL);
            if(gameObject == null)
            {
                Log.Error("Inventory item resource missing:" + configEquipment.ResName);
                gameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("anheizhishi"), "anheizhishi");
            }
            gameObject.SubUI();
            KnapsackGridData index = CreateGridData(posX, posY,
                    posX + data.ITEM_VALUE_X - 1, posY + data.ITEM_VALUE_Y - 1);
            index.UID = data.UUID;
            // The configured slot number is narrowed through byte into EquipmentPart.
            index.EquipmentPart = (EquipmentPart)(byte)configEquipment.Slot;
            if (isKnapsack)
            {
                AddKnapsackItem(index, gameObject, true);
            }
            else
            {
                AddKnapsackItem(index, gameObject, false);
            }
        }

        /// <summary>
        /// Writes the area into the chosen grid. Every covered cell points to the same object and
        /// carries the same corners and UID, which is how any cell of an item finds its full area
        /// and id. A single-cell item is centred on its cell and a larger one on the midpoint of
        /// its corners; occupancy is not checked here.
        /// </summary>
        public void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
        {         
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            go.transform.rotation = Quaternion.identity;

            if (index.IsSinglePoint)
            {
                grids[index.Point1.x][index.Point1.y].GridObj = go;
                grids[index.Point1.x][index.Point1.y].IsOccupy = true;

                KnapsackGrid grid = grids[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(grid.Image.transform.position.x,
                    grid.Image.transform.position.y, 0);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;
            }
            else
            {
                List<KnapsackGrid> area = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y,
                    isKnapsack, true);
                foreach (KnapsackGrid grid in area)
                {
                    grid.IsOccupy = true;
                    grid.GridObj = go;
                    grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
                    grid.Data.UID = index.UID;
                }

                go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y,
                    index.Point2.x, index.Point2.y, isKnapsack);
            }
        }

        /// <summary>
        /// Clears the cells of an area and returns the item's object to the resource pool only when
        /// isRecycle is true. Drag moves pass false because the same object is placed again. An
        /// out-of-range area clears nothing.
        /// </summary>
        public void RemoveItem(KnapsackGridData index, bool isKnapsack, bool isRecycle = false)
        {
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = GiveGoodsGrids;
            }

            GameObject removeGameObject = null;
            if (index.IsSinglePoint)
            {
                removeGameObject = grids[index.Point1.x][index.Point1.y].GridObj;
                grids[index.Point1.x][index.Point1.y].GridObj = null;
                grids[index.Point1.x][index.Point1.y].IsOccupy = false;
                grids[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                grids[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                List<KnapsackGrid> area = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, 
                    isKnapsack);
                foreach (KnapsackGrid grid in area)
                {
                    if (grid.GridObj != null)
                    {
                        removeGameObject = grid.GridObj;
                    }

                    grid.GridObj = null;
                    grid.IsOccupy = false;
                    grid.Data.EquipmentPart = EquipmentPart.None;
                    grid.Data.UID = 0;
                }
            }

            if(removeGameObject != null & isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(removeGameObject);
            }
        }

        /// <summary>
        /// Request_Move_Item_In_Backpack_To_The_Cache_Space_24032
        /// </summary>
        private void SendMoveBackpackItemToCacheSpaceMessage(KnapsackDataItem item)
        {
            Request_Move_Item_In_Backpack_To_The_Cache_Space_24032 request = new Request_Move_Item_In_Backpack_To_The_Cache_Space_24032();
            request.MovedItemUUID = item.UUID;
            SessionComponent.Instance.SendMessage(request);
            // The clone is added to CacheSpaceItems right after sending, without waiting for a
            // reply, so the close guards and the gift request see it at once.
            GlobalDataManager.CacheSpaceItems.Add(item.Clone());
        }

        /// <summary>
        /// Request_Move_Item_To_Backpack_From_The_Cache_Space_24034
        /// </summary>
        private void SendMoveCacheSpaceItemToBackpackMessage(long itemUUID, long posInBackpackX, long posInBackpackY)
        {
            Request_Move_Item_To_Backpack_From_The_Cache_Space_24034 request = new Request_Move_Item_To_Backpack_From_The_Cache_Space_24034();
            request.MovedItemUUID = itemUUID;
            request.PosInBackpackX = posInBackpackX;
            request.PosInBackpackY = posInBackpackY;
            SessionComponent.Instance.SendMessage(request);

            // Only the first entry with that UUID is removed. The break also ends the loop before
            // the changed list is enumerated again, which List<T> would reject with
            // InvalidOperationException.
            foreach(KnapsackDataItem item in GlobalDataManager.CacheSpaceItems)
            {
                if(item.UUID == itemUUID)
                {
                    GlobalDataManager.CacheSpaceItems.Remove(item);
                    break;
                }
            }
        }

        private void SendMoveCacheSpaceItemToBackpackAutoMessage(long itemUUID)
        {
            // Asks for the cached item to return to the backpack with no position given. The local
            // cache list is not changed here.
            Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036 request = new Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036();
            request.MovedItemUUID = itemUUID;
            SessionComponent.Instance.SendMessage(request);
        }

        /// <summary>
        /// 发送赠送物品消息
        /// </summary>
        private void SendGiveAwayItemsMessage(long targetRoleUUID, List<long> allItemUUID)
        {
            // The whole batch goes to the target role in a single request.
            Request_Give_Away_Items_24040 request = new Request_Give_Away_Items_24040();
            request.TargetRoleUUID = targetRoleUUID;
            request.AllItemUUID.AddRange(allItemUUID);
            SessionComponent.Instance.SendMessage(request);
        }
        #endregion

        #region 查看玩家装备
        /// <summary>
        /// Maps each equipment slot of the look-at view to its single cell. LoadEquipmentGrids
        /// fills it.
        /// </summary>
        private Dictionary<EquipmentPart, KnapsackGrid> EquipmentParts = new Dictionary<EquipmentPart, KnapsackGrid>();

        /// <summary>
        /// Switches to the equipment view. The slot map is rebuilt from the layout each time, then
        /// filled with the selected player's worn items.
        /// </summary>
        public void OnLookPlayerBtn()
        {
            this.rightPopupLayout.SetActive(false);
            this.showEquipmentLayout.SetActive(true);

            this.LoadEquipmentGrids();
            this.ShowEquipmentGameObject();
            
        }

        /// <summary>
        /// Set in Awake from the panel's MonoReference; its children are the equipment slot cells.
        /// </summary>
        private GameObject Grids1; // 装备UI

        /// <summary>
        /// Each child's name is its slot number, so a child named "3" maps to (EquipmentPart)3.
        /// Clearing first lets the view reopen without Dictionary.Add meeting the same key, though
        /// two children with the same number still throw.
        /// </summary>
        private void LoadEquipmentGrids()
        {
            this.EquipmentParts.Clear();
            for (int i = 0; i < this.Grids1.transform.childCount; ++i)
            {
                GameObject go = this.Grids1.transform.GetChild(i).gameObject;
                EquipmentPart part = (EquipmentPart)(byte)int.Parse(go.name);
                KnapsackGrid grid = new KnapsackGrid()
                {
                    GridObj = null,
                    Image = go.GetComponent<Image>(),
                    IsOccupy =  false,
                };
                this.EquipmentParts.Add(part, grid);
            }
        }

        public void ShowEquipmentGameObject()
        {
            // Reactivates any objects still in the slots, then RefreshEquipItems clears and
            // refills every slot.
            foreach(var grid in this.EquipmentParts.Values)
            {
                if(grid.GridObj != null)
                {
                    grid.GridObj.SetActive(true);
                }
            }

            RefreshEquipItems();
        }

        /// <summary>
        /// 装备界面添加物品
        /// </summary>
        public void RefreshEquipItems()
        {
            // Clearing first recycles the previous objects, so repeated refreshes do not stack
            // models in a slot.
            ClearTopPanel();

            Dictionary<EquipmentPart, KnapsackDataItem> toAddEquipItem = GetToAddEquipItem();
            if (toAddEquipItem != null)
            {
                foreach(KeyValuePair<EquipmentPart, KnapsackDataItem> equipPair in toAddEquipItem)
                {
                    EquipmentPart equipPart = equipPair.Key;
                    AddKnapsackItem(equipPair.Value, true, equipPart);
                }
            }
        }

        /// <summary>
        /// 获取其他玩家穿戴在身上的装备
        /// </summary>
        public Dictionary<EquipmentPart, KnapsackDataItem> GetToAddEquipItem()
        {
            // Builds the slot-to-item map for the selected player from
            // GlobalDataManager.OtherPlayerEquipmentItems, skipping items whose UUID already sits
            // in a slot; empty slots add UID 0 to that list. A player with no entry yields an
            // empty map, never null.
            Dictionary<EquipmentPart, KnapsackDataItem> equipmentItems = new Dictionary<EquipmentPart, KnapsackDataItem>();
            List<long> equipItemUUID = new List<long>();
            foreach (KnapsackGrid grid in this.EquipmentParts.Values)
            {
                if (!equipItemUUID.Contains(grid.Data.UID))
                {
                    equipItemUUID.Add(grid.Data.UID);
                }
            }

            Dictionary<EquipmentPart, KnapsackDataItem> otherPlayerEquipmentItems;
            bool isContainDatas = GlobalDataManager.OtherPlayerEquipmentItems.TryGetValue(this.curSelectPlayerUID, out otherPlayerEquipmentItems);
            if (isContainDatas)
            {
                foreach(KeyValuePair<EquipmentPart, KnapsackDataItem> equipPair in otherPlayerEquipmentItems)
                {
                    if (!equipItemUUID.Contains(equipPair.Value.UUID))
                    {
                        EquipmentPart part = equipPair.Key;
                        equipmentItems.Add(part, equipPair.Value);
                    }
                }
            }

            return equipmentItems;
        }

        public void ClearTopPanel()
        {
            // Recycles the object of every occupied slot. Only the grid objects change, not the
            // dictionary, so enumerating it while clearing is allowed.
            foreach(KeyValuePair<EquipmentPart, KnapsackGrid> gridPair in EquipmentParts)
            {
                if(gridPair.Value.isOccupy)
                {
                    RemoveItem(gridPair.Key, gridPair.Value.Data, isRecycle: true);
                }
            }
        }

        /// <summary>
        /// Empties the slot for part; index is not read. EquipmentParts[part] throws if no slot
        /// exists for that part.
        /// </summary>
        public void RemoveItem(EquipmentPart part, KnapsackGridData index, bool isRecycle = false)
        {
            GameObject removeGameObject = null;
            KnapsackGrid targetGrid = EquipmentParts[part];

            removeGameObject = targetGrid.GridObj;
            targetGrid.GridObj = null;
            targetGrid.IsOccupy = false;
            targetGrid.Data.UID = 0;

            if (removeGameObject != null & isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(removeGameObject);
            }
        }

        /// <summary>
        /// Sizes the grid data from configuration and uses the given slot if any, otherwise the
        /// configured slot. Only with isAddEquip set does it place the object, through AddEquipItem
        /// marked as init, so no inventory collection changes.
        /// </summary>
        public void AddKnapsackItem(KnapsackDataItem data, bool isAddEquip = false, EquipmentPart part = EquipmentPart.None)
        {
            Config_Equipment configEquipment = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
            if (configEquipment == null)
            {
                Log.Error("No matching item configuration found in inventory:" + data.ConfigId);
                return;
            }

            GameObject gameObject = ResComponentHelper.LoadMyEquipObject(configEquipment, data.ITEM_VALUE_LEVEL);
            gameObject.SubUI();
            KnapsackGridData index = KnapsackTools.CreateGridData(data.PosInBackpackX, data.PosInBackpackY,
                data.PosInBackpackX + configEquipment.GridX - 1, data.PosInBackpackY + configEquipment.GridY - 1, EquipmentPart.None);

            index.UID = data.UUID;
            index.EquipmentPart = part != EquipmentPart.None ? part : (EquipmentPart)(byte)configEquipment.Slot;
            index.itemData = data;
        
            if(isAddEquip)
            {
                AddEquipItem(part, index, gameObject, data.UUID, true);
            }
        }

        /// <summary>
        /// Puts the object on the slot's cell and records the item there. With isInit false it also
        /// creates a new KnapsackDataItem, copying config id and level from the backpack entry, and
        /// adds it to the local equipment collections.
        /// </summary>
        public void AddEquipItem(EquipmentPart part, KnapsackGridData index, GameObject go, long itemUId, bool isInit)
        {
            go.transform.rotation = Quaternion.identity;
            long uid = itemUId;
            KnapsackGrid grid = EquipmentParts[part];

            grid.Data.EquipmentPart = part;
            grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
            grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
            grid.Data.UID = uid;
            grid.GridObj = go;
            grid.IsOccupy = true;
        
            go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0.0f);
        
            if(!isInit)
            {
                KnapsackDataItem data = ObjectFactory.CreateWithId<KnapsackDataItem>(uid, true);
                KnapsackDataItem replaceItem;
                GlobalDataManager.KnapsackItems.TryGetValue(uid, out replaceItem);
                data.UUID = uid;
                data.ConfigId = replaceItem.ConfigId;
                data.ITEM_VALUE_LEVEL = replaceItem.ITEM_VALUE_LEVEL;
            
                GlobalDataManager.KnapsackEquipmentItems.Add(part, data);
                GlobalDataManager.KnapsackEquipmentItemsList.Add(data);
            }
        }
        #endregion
    }
}
