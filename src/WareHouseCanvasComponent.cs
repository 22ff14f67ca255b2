/*
 * Runs the warehouse window: it shows the warehouse's items on a paged 8-column grid next to the
 * backpack's 8×8 grid, lets the player drag items within and between the two, and deposits or
 * withdraws coins. Awake finds the panels, takes the backpack cells from the backpack canvas,
 * builds the warehouse cells in LoadGrids, and RegisterEvent wires each cell's pointer events to
 * the drag handlers. RefreshHouseData splits the item list into pages of MAX_HOUSE_LENGSH_Y rows
 * and places the current page; the arrow buttons swap pages. A drag records originArea when it
 * begins, pointer enters keep curChooseArea and chooseIsKnapsck current, and the end-drag handler
 * hands off to one of four move methods that check for space and send a move request. Moves inside
 * one panel also update the grid here; on success, moves across panels only send the request.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static ETHotfix.GlobalDataManager;


namespace ETHotfix
{
    /// <summary>
    /// 仓库组件，用于存放角色物品
    /// </summary>
    public class WareHouseCanvasComponent :Component, IAwake, IUGUIStatus,IUpdate
    {
        /// <summary>
        /// Prompts for the coin window; onSaveCoinBtn and onGetCoinBtn each pick one and set
        /// isSave, which onYesBtn then reads.
        /// </summary>
        private const string SAVE_TIP_TEXT = "Please enter the amount you want to deposit";
        private const string GET_TIP_TEXT = "Please enter the amount you want to withdraw";

        /// <summary>
        /// Set by RefreshHouseData and cleared by OnCloseBtn; nothing else in this class reads it.
        /// </summary>
        public NPCEntity currShopNpc;

        /// <summary>
        /// Not part of this panel: Awake takes the grid parent of the backpack canvas, so this
        /// window works on the same backpack cells that HKnapsackCanvasComponent holds.
        /// </summary>
        private GameObject KnapsackLayout;
        private GameObject HouseLayout;
        private GameObject tipWindow;
        public const int KNAPSACK_LEGNTH_X = 8;
        public const int knapsack_LEGNTH_Y = 8;
        /// <summary>
        /// Static and writable: ChangeHousePage sets HOUSE_LENGSH_Y to the number of usable rows on
        /// the shown page, which limits GetAreaGrids and ClearLeftPanel, and OnInVisibility sets it
        /// back to MAX_HOUSE_LENGSH_Y. Because it is static, every instance shares the value.
        /// </summary>
        public static int HOUSE_LENGSH_X = 8;
        public static int HOUSE_LENGSH_Y = 16;
        public static int MAX_HOUSE_LENGSH_Y = 16;
        /// <summary>
        /// Both arrays are indexed [column][row]. The backpack is 8 by 8, and the warehouse has 8
        /// columns of MAX_HOUSE_LENGSH_Y rows, enough for a full page.
        /// </summary>
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LEGNTH_X][];
        private KnapsackGrid[][] HouseGrids = new KnapsackGrid[HOUSE_LENGSH_X][];

        /// <summary>
        /// Drag state. isDroping is true from a begin-drag on an occupied cell until the drop, and
        /// while it is true Update moves curDropObj with the pointer.
        /// </summary>
        private bool isDroping = false;
        private GameObject curDropObj;
        /// <summary>
        /// Target area worked out on each pointer enter; OnEndDrag copies the dragged item's UID
        /// into it before the move methods use it.
        /// </summary>
        private KnapsackGridData curChooseArea = new KnapsackGridData();
        /// <summary>
        /// Area of the item being dragged, taken from the start cell's Data. Every cell of an item
        /// holds both corners, so any cell gives the whole rectangle.
        /// </summary>
        private KnapsackGridData originArea = new KnapsackGridData();
        /// <summary>
        /// True after a pointer exit with no later enter, or when the area under the pointer does
        /// not fit; a drop in that state sends the item back.
        /// </summary>
        private bool isExitGrid = true;

        /// <summary>
        /// Set on pointer enter, so at the drop it names the panel the pointer last entered.
        /// </summary>
        private bool chooseIsKnapsck = false;

        /// <summary>
        /// HouseItem maps UUID to the item as received, with its absolute row, for the info popup.
        /// PageList holds per-page clones whose rows are relative to the page.
        /// </summary>
        private Dictionary<long, KnapsackDataItem> HouseItem = new Dictionary<long, KnapsackDataItem>();
        private List<List<KnapsackDataItem>> PageList = new List<List<KnapsackDataItem>>();
        /// <summary>
        /// One-based; PageList is indexed with curPage - 1.
        /// </summary>
        private int curPage = 1;
        private int allPage = 1;

        private bool isSave;
        private Text pageText;
        private Text tipText;
        private Text houseCoinText;
        private InputField coinInput;

        /// <summary>
        /// Template for the quantity label on warehouse items. It is loaded once in Awake and stays
        /// hidden, and AddKnapsackItem clones it under item objects.
        /// </summary>
        private GameObject topItemCountGo;
        const string UnitEnityTopItemCanvas = "UnitEnityTopItemCanvas";

        public Sprite morengezi;
        public Sprite suogezi;

        /// <summary>
        /// Allocates only the inner arrays; LoadGrids fills in the cells. Every warehouse column
        /// gets the full page height so that any page fits.
        /// </summary>
        public WareHouseCanvasComponent()
        {
            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LEGNTH_X];
            }

            for (int i = 0; i < HouseGrids.Length; i++)
            {
                HouseGrids[i] = new KnapsackGrid[MAX_HOUSE_LENGSH_Y];
            }
        }

        public void Awake()
        {
            // The order matters: both layout parents must be found before LoadGrids reads their
            // children. The backpack canvas must already exist, because GetUI is used on it
            // directly.
            GameObject panel = GetParent<UI>().Panel;
            HouseLayout = panel.transform.Find("bg/ShopGridParent").gameObject;
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;

            tipWindow = panel.transform.Find("bg/tipWindow").gameObject;
            tipWindow.SetActive(false);

            LoadGrids();

            var refer = panel.GetMonoReference();
            refer.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            refer.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            refer.GetButton("leftBtn").onClick.AddSingleListener(OnLeftBtn);
            refer.GetButton("rightBtn").onClick.AddSingleListener(OnRightBtn);

            refer.GetButton("yesBtn").onClick.AddSingleListener(onYesBtn);
            refer.GetButton("noBtn").onClick.AddSingleListener(onNoBtn);
            refer.GetButton("saveCoin").onClick.AddSingleListener(onSaveCoinBtn);
            refer.GetButton("getCoin").onClick.AddSingleListener(onGetCoinBtn);

            pageText = refer.GetText("shopPage");
            tipText = refer.GetText("tipText");
            houseCoinText = refer.GetText("houseCoinTxt");
            coinInput =refer.GetInputField("InputField");

            // The warehouse coin label is redrawn from this event. The coin buttons only send
            // requests and never write the label themselves.
            Game.EventManager.AddEventHandler<long>("WAREHOUSE_COIN_CHANGE", HouseCointValueChange);
            // 加载背包数字文字
            topItemCountGo = ResourcesComponent.Instance.LoadGameObject(
                AssetBundleHelper.ToABExtension(UnitEnityTopItemCanvas),
                                UnitEnityTopItemCanvas);
            // The template stays inactive so it never shows by itself; each clone is switched on
            // in AddKnapsackItem.
            topItemCountGo.SetActive(false);

            morengezi = refer.GetSprite("gezi");
            suogezi = refer.GetSprite("suo");
        }

        private void HouseCointValueChange(long coinValue)
        {
            this.houseCoinText.text = coinValue.ToString();
        }

        private void OnCloseBtn()
        {
            // currShopNpc is cleared after the window is hidden, so a later RefreshHouseData must
            // supply it again.
            UGUIComponent.Instance.InVisibilityUI("WareHouseCanvas");
            this.currShopNpc = null;
        }

        /// <summary>
        /// 改变页数
        /// </summary>
        /// <param name="page"></param>
        private void ChangeHousePage(int page)
        {
            // Pages before the last have all rows open. The last page has WareHouseRows % MAX
            // rows, or MAX when that is 0. Example: 20 rows gives 2 pages; page 1 has 16 open rows
            // and page 2 has 4. A page outside 1..allPage leaves HOUSE_LENGSH_Y unchanged.
            if (page > 0 && page <= allPage - 1)
            {
                HOUSE_LENGSH_Y = MAX_HOUSE_LENGSH_Y;
            }
            else if (page == allPage)
            {
                HOUSE_LENGSH_Y = GlobalDataManager.WareHouseRows % MAX_HOUSE_LENGSH_Y;
                if (HOUSE_LENGSH_Y == 0)
                {
                    HOUSE_LENGSH_Y = MAX_HOUSE_LENGSH_Y;
                }
            }

            int index = 0;
            // A child's sprite depends on its place in the child list: the index-th child is
            // treated as row index / 8. This only matches the cells LoadGrids keys by name when
            // the children are ordered row by row, 8 per row.
            for (int j = 0; j < MAX_HOUSE_LENGSH_Y; j++)
            {
                for (int i = 0; (i < HOUSE_LENGSH_X) && (index < HouseLayout.transform.childCount); index++, i++)
                {
                    if (j < HOUSE_LENGSH_Y)
                    {
                        HouseLayout.transform.GetChild(index).gameObject.
                            GetComponent<Image>().sprite = morengezi;
                        // Open cells take raycasts, so they get pointer events and can take drops.
                        HouseLayout.transform.GetChild(index).gameObject.
                            GetComponent<Image>().raycastTarget = true;;
                    }
                    else
                    {
                        HouseLayout.transform.GetChild(index).gameObject.
                            GetComponent<Image>().sprite = suogezi;
                        // With raycastTarget off, UGUI sends no pointer events to a locked cell,
                        // so OnPointerEnter never picks it as a drop target.
                        HouseLayout.transform.GetChild(index).gameObject.
                            GetComponent<Image>().raycastTarget = false;
                    }
                }
            }
        }

        /// <summary>
        /// 存放和取钱时 操作确认键
        /// </summary>
        private void onYesBtn()
        {
            long coin;
            // Text that is not a number closes the window and clears the input without a request
            // or a hint.
            if (!long.TryParse(coinInput.text, out coin))
            {
                tipWindow.SetActive(false);
                coinInput.text = "";
                return;
            }

            if (isSave)
            {
                // The amount is only checked against the local balance of the source (backpack
                // coins for a deposit, warehouse coins for a withdrawal). Only a request is sent;
                // balances change when the server replies elsewhere.
                if (coin <= GlobalDataManager.KnapsackCoin)
                {
                    SaveCoinInHouse(coin);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Not enough coins to deposit or withdraw");
                }
            }
            else
            {
                if (coin <= GlobalDataManager.WarehouseCoin)
                {
                    GetCoinInHouse(coin);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Not enough coins to deposit or withdraw");
                }
            }

            // Each parsed amount ends here, whether the request was sent or the hint was shown.
            tipWindow.SetActive(false);
            coinInput.text = "";
        }

        private void onNoBtn()
        {
            tipWindow.SetActive(false);
            coinInput.text = "";
        }

        /// <summary>
        /// 存钱按钮
        /// </summary>
        private void onSaveCoinBtn()
        {
            // Closes any item popup first so it does not cover the coin window.
            HiddenItemInfo();
            isSave = true;
            tipText.text = SAVE_TIP_TEXT;
            tipWindow.SetActive(true);
        }

        /// <summary>
        /// 取钱按钮
        /// </summary>
        private void onGetCoinBtn()
        {
            HiddenItemInfo();
            isSave = false;
            tipText.text = GET_TIP_TEXT;
            tipWindow.SetActive(true);
        }

        /// <summary>
        /// 左侧箭头按钮
        /// </summary>
        private void OnLeftBtn()
        {
            // The page is only changed when it is above 1.
            if (curPage - 1 > 0)
            {
                // The shown page is cleared before curPage changes, because ClearLeftPanel only
                // walks the HOUSE_LENGSH_Y rows of the page being cleared. ChangeHousePage then
                // sets the new page's row limit before items are placed, since placement is
                // limited by it.
                ClearLeftPanel();
                curPage--;
                ChangeHousePage(curPage);
                pageText.text = curPage.ToString() + "/" + allPage.ToString();
                for (int i = 0; i < PageList[curPage - 1].Count; i++)
                {
                    AddKnapsackItem(PageList[curPage - 1][i], false);
                }
            }
        }

        /// <summary>
        /// 右侧箭头按钮
        /// </summary>
        private void OnRightBtn()
        {
            // Same sequence as OnLeftBtn, going forward only while a later page exists.
            if (curPage + 1 <= allPage)
            {
                ClearLeftPanel();
                curPage++;
                ChangeHousePage(curPage);
                pageText.text = curPage.ToString() + "/" + allPage.ToString();
                for (int i = 0; i < PageList[curPage - 1].Count; i++)
                {
                    AddKnapsackItem(PageList[curPage - 1][i], false);
                }
            }
        }

        /// <summary>
        /// Removes and recycles each placed warehouse object on the shown rows. The first occupied
        /// cell of an item frees its whole area through its stored corners, so the item's other
        /// cells are free by the time the loop reaches them.
        /// </summary>
        public void ClearLeftPanel()
        {
            for (int i = 0; i < HOUSE_LENGSH_X; i++)
            {
                for (int j = 0; j < HOUSE_LENGSH_Y; j++)
                {
                    KnapsackGrid grid = HouseGrids[i][j];
                    if (grid.isOccupy)
                        RemoveItem(grid.Data, false, true);
                }

            }
        }

        /// <summary>
        /// Does the same for the backpack cells. Those cells are shared with the backpack canvas,
        /// so this also removes that canvas's item objects.
        /// </summary>
        public void ClearRightPanel()
        {
            for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
            {
                for (int j = 0; j < knapsack_LEGNTH_Y; j++)
                {
                    KnapsackGrid grid = KnapsackGrids[i][j];
                    if (grid.isOccupy)
                        RemoveItem(grid.Data, true, true);
                }
            }
        }

        /// <summary>
        /// Clears only the warehouse side; backpack cells are left as they are.
        /// </summary>
        private void ClearAll()
        {
            ClearLeftPanel();
        }

        /// <summary>
        /// Corners are inclusive: (2,3)-(3,5) covers 2 columns by 3 rows.
        /// </summary>
        public KnapsackGridData CreateGridData(int startX, int startY, int endX, int endY)
        {
            return new KnapsackGridData
            {
                Point1 = new Vector2Int(startX, startY),
                Point2 = new Vector2Int(endX, endY)
            };
        }
        public KnapsackGridData CreateSingleGridData(int x, int y, EquipmentPart EquipmentPart = EquipmentPart.None)
        {
            KnapsackGridData data = new KnapsackGridData
            {
                EquipmentPart = EquipmentPart
            };
            data.SetSinglePoint(new Vector2Int(x, y));
            return data;
        }

        public void AddKnapsackItem(KnapsackDataItem data, bool isKnapsack)
        {
            // An item whose ConfigId has no equipment config is skipped silently and never shown.
            Config_Equipment config_equip = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
         
            if (config_equip == null)
            {
                return;
            }
            // The object is loaded by config and ITEM_VALUE_LEVEL; if that load fails, a fixed
            // default prefab is used so the item still takes up its cells.
            GameObject prefab = ResComponentHelper.LoadMyEquipObject(config_equip, (int)data.ITEM_VALUE_LEVEL);
            if (prefab == null)
            {
                prefab = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("anheizhishi"), "anheizhishi");
            }
            prefab.SubUI();

            // The area is worked out from position and size. Example: an item at (2,3) with size
            // 2×3 gives Point1 (2,3) and Point2 (3,5).
            KnapsackGridData gridData = CreateGridData(data.PosInBackpackX, data.PosInBackpackY, data.PosInBackpackX + data.ITEM_VALUE_X - 1, 
                data.PosInBackpackY + data.ITEM_VALUE_Y - 1);
            gridData.UID = data.UUID;
            gridData.EquipmentPart = (EquipmentPart)config_equip.Slot;
            gridData.itemData = data;
            if (isKnapsack)
            {
                AddKnapsackItem(gridData, prefab, true);
            }
            else
            {
                AddKnapsackItem(gridData, prefab, false);
            }
        }

        /// <summary>
        /// Places an existing object into a grid. This is used both for new objects and for the
        /// object carried by a drag.
        /// </summary>
        public void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
        {
            KnapsackGrid[][] knapsackGrid = null;

            if (isKnapsack)
            {
                knapsackGrid = KnapsackGrids;
            }
            else
            {
                knapsackGrid = HouseGrids;
            }

            go.transform.rotation = Quaternion.identity;
            // A one-cell item only marks that cell. The object is put at the cell's position with
            // z set to 0.
            if (index.IsSinglePoint)
            {
                knapsackGrid[index.Point1.x][index.Point1.y].GridObj = go;
                knapsackGrid[index.Point1.x][index.Point1.y].IsOccupy = true;
                var grid = knapsackGrid[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;

                // Quantity labels appear only in the warehouse, and only when the quantity is
                // above 1. An existing child with the template's name is reused, so an object
                // placed again does not get a second label.
                if (!isKnapsack)
                {
                    if (index.itemData != null && index.itemData.ITEM_VALUE_QUANTITY > 1)
                    {
                        GameObject countObj = null;
                        for (int i = 0; i < go.transform.childCount; i++)
                        {
                            if (go.transform.GetChild(i).name == topItemCountGo.name)
                            {
                                countObj = go.transform.GetChild(i).gameObject;
                            }
                        }
                        if (countObj == null)
                        {
                            countObj = GameObject.Instantiate(topItemCountGo);
                            countObj.name = topItemCountGo.name;
                            countObj.transform.SetParent(go.transform);
                            countObj.transform.localPosition = new Vector3(0f, 0f, -0.5f);
                            countObj.transform.localScale = topItemCountGo.transform.localScale;
                        }
                        countObj.gameObject.SetActive(true);
                        countObj.GetComponentInChildren<Text>().text = index.itemData.ITEM_VALUE_QUANTITY.ToString();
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

            }
            else
            {
                // Every cell in the rectangle gets the same object, corners and UID. That way any
                // cell can later stand for the whole item in RemoveItem, OnBeginDrag or a click.
                var ss = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, true);
                foreach (var item in ss)
                {
                    item.IsOccupy = true;
                    item.GridObj = go;
                    item.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    item.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
                    item.Data.UID = index.UID;
                }
                // A multi-cell object is centred between its corner cells.
                go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
            }
        }

        /// <summary>
        /// Clearing sets UID to 0, and 0 means an empty cell in OnPointerClickEvent. Objects are
        /// recycled only when isRecycle is set. Drags pass false because the same object is placed
        /// again at the target.
        /// </summary>
        public void RemoveItem(KnapsackGridData index, bool isKnapsack, bool isRecycle = false)
        {
            KnapsackGrid[][] knapsackGrid = null;

            if (isKnapsack)
            {
                knapsackGrid = KnapsackGrids;
            }
            else
            {
                knapsackGrid = HouseGrids;
            }

            GameObject goObj = null;
            if (index.IsSinglePoint)
            {
                goObj = knapsackGrid[index.Point1.x][index.Point1.y].GridObj;
                knapsackGrid[index.Point1.x][index.Point1.y].GridObj = null;
                knapsackGrid[index.Point1.x][index.Point1.y].IsOccupy = false;
                knapsackGrid[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                knapsackGrid[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                // The object is taken from any cell of the area that still has one, because every
                // cell of the item points to the same object.
                var ss = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
                foreach (var item in ss)
                {
                    if (item.GridObj != null)
                    {
                        goObj = item.GridObj;
                    }
                    item.GridObj = null;
                    item.IsOccupy = false;
                    item.Data.EquipmentPart = EquipmentPart.None;
                    item.Data.UID = 0;
                }
            }
            if ((goObj != null) & isRecycle)
            {
                ETModel.ResourcesComponent.Instance.RecycleGameObject(goObj);
            }

        }

        /// <summary>
        /// Returns true when the area is blocked. An empty result from GetAreaGrids, meaning out of
        /// bounds or locked rows, counts as blocked. Cells held by the dragged item (same UID as
        /// originArea) do not block. Example: a 1×2 item at (0,0)-(0,1) moved to (0,1)-(0,2) is
        /// allowed if (0,2) is free.
        /// </summary>
        public bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            var ss = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
            if (ss.Count <= 0)
            {
                return true;
            }
            foreach (var item in ss)
            {
                if (item.IsOccupy)
                {
                    if (originArea.UID != item.Data.UID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gives the midpoint of the two corner cells. point1 + normalized(offset) × half the
        /// distance equals point1 + offset / 2. When both corners are the same cell the offset is
        /// zero and point1 is returned. z is forced to 0.
        /// </summary>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            KnapsackGrid[][] knapsackGrid = null;

            if (isKnapsack)
            {
                knapsackGrid = KnapsackGrids;
            }
            else
            {
                knapsackGrid = HouseGrids;
            }

            Transform point1 = knapsackGrid[startX][startY].Image.transform;
            Transform point2 = knapsackGrid[endX][endY].Image.transform;
            Vector3 offset = (point2.position - point1.position);
            float dis = Vector3.Distance(point1.position, point2.position) / 2;
            Vector3 centerPos = point1.position + offset.normalized * dis;
            centerPos.z = 0;

            return centerPos;
        }

        /// <summary>
        /// Returns the inclusive rectangle of cells, column by column. Example: (1,2)-(2,3) gives
        /// (1,2), (1,3), (2,2), (2,3). Any corner out of bounds gives an empty list, and callers
        /// read that as "does not fit".
        /// </summary>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
        {
            KnapsackGrid[][] knapsackGrid = null;

            if (isKnapsack)
            {
                knapsackGrid = KnapsackGrids;
            }
            else
            {
                knapsackGrid = HouseGrids;
            }

            List<KnapsackGrid> grids = new List<KnapsackGrid>();

            if (isKnapsack)
            {
                if (startX >= KNAPSACK_LEGNTH_X || endX >= KNAPSACK_LEGNTH_X || startY >= knapsack_LEGNTH_Y || endY >= knapsack_LEGNTH_Y
                || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return grids;
                }
            }
            else
            {
                // Warehouse rows are limited by HOUSE_LENGSH_Y, not MAX, so locked rows on the
                // last page are refused too.
                if (startX >= HOUSE_LENGSH_X || endX >= HOUSE_LENGSH_X || startY >= HOUSE_LENGSH_Y || endY >= HOUSE_LENGSH_Y
             || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return grids;
                }
            }

            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    // If an index still fails, the error is logged and an empty list is returned,
                    // so callers see an area that does not fit.
                    try
                    {
                        grids.Add(knapsackGrid[i][j]);
                    }
                    catch (System.Exception e)
                    {
                        Log.Error($"i:{i}  j:{j} : {e}");
                        return new List<KnapsackGrid>();
                    }
                }
            }
            return grids;
        }

        /// <summary>
        /// Puts curDropObj back at the area it came from. It must run while curDropObj is still
        /// set, before OnEndDrag clears it.
        /// </summary>
        public void ResetGridObj(KnapsackGridData data, bool isKnapsack)
        {
            KnapsackGrid[][] knapsackGrid = null;

            if (isKnapsack)
            {
                knapsackGrid = KnapsackGrids;
            }
            else
            {
                knapsackGrid = HouseGrids;
            }

            if (data.IsSinglePoint)
            {
                Vector3 worldPos = knapsackGrid[data.Point1.x][data.Point2.y].Image.transform.position;
                worldPos.z = 0;
                curDropObj.transform.position = worldPos;
            }
            else
            {
                Vector3 worldPos = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, isKnapsack);
                curDropObj.transform.position = worldPos;
            }
        }

        private void LoadGrids()
        {
            // Backpack children are named "x_y". Their cell objects come from the backpack canvas,
            // so occupancy is shared with that canvas.
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject go = KnapsackLayout.transform.GetChild(i).gameObject;
                string[] names = go.name.Split('_');
                int x = int.Parse(names[0]);
                int y = int.Parse(names[1]);
                KnapsackGrids[x][y] = UGUIComponent.Instance.GetUI("KnapsackCanvas").
                    GetComponent<HKnapsackCanvasComponent>().GetGrid(x,y);
                RegisterEvent(x, y, true, go);
            }

            for (int i = 0; i < HouseLayout.transform.childCount; i++)
            {
                GameObject go = HouseLayout.transform.GetChild(i).gameObject;
                string[] names = go.name.Split('_');
                int x = int.Parse(names[0]);
                int y = int.Parse(names[1]);
                // Warehouse cells are made here, empty, with the child's Image used for position
                // and colour.
                KnapsackGrid knapsackGrid = new KnapsackGrid { GridObj = null, 
                    Image = go.GetComponent<Image>(), IsOccupy = false };
                try
                {
                    // Warehouse names are read as row_column: the first number is the row and goes
                    // in the second index, the second number is the column and goes in the first.
                    // Events get the same (column, row) order.
                    HouseGrids[y][x] = knapsackGrid;
                }
                catch (System.Exception e)
                {
                    // A cell that cannot be stored is logged and left empty in the array.
                    Log.Error($"x:{x} y:{y} e:{e}");
                }
                
                RegisterEvent(y, x, false, go);
            }
        }
        public void Update()
        {
            // While dragging, the object follows the mouse, converted to world space by the UI
            // camera, with z set to 0.
            if (isDroping)
            {
                Vector3 worldPos = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                worldPos.z = 0;
                curDropObj.transform.position = worldPos;
            }
        }

        /// <summary>
        /// 创建页
        /// </summary>
        public void CreatePage()
        {
            PageList.Clear();
            // The page count is WareHouseRows / MAX rounded up. Examples: 20 rows gives 1 + 1 = 2
            // pages, 32 gives 2, and 0 gives 0.
            allPage = GlobalDataManager.WareHouseRows / MAX_HOUSE_LENGSH_Y + (GlobalDataManager.WareHouseRows % MAX_HOUSE_LENGSH_Y > 0 ? 1 : 0);
            for (int i = 0; i < allPage; i++)
            {
                PageList.Add(new List<KnapsackDataItem>());
            }
        }

        public void RefreshHouseData(List<KnapsackDataItem> datas,NPCEntity npc)
        {
            // The shown page is cleared with the current row limit before curPage is reset.
            ClearAll();
            currShopNpc = npc;
            curPage = 1;
            this.RefreshHouseCurrPage(datas);
            pageText.text = "1" + "/" + allPage.ToString();
            houseCoinText.text = GlobalDataManager.WarehouseCoin.ToString();
        }

        /// <summary>
        /// 刷新仓库的数据（全部刷新）
        /// </summary>
        public void RefreshHouseCurrPage(List<KnapsackDataItem> datas)
        {
            // This does not remove placed objects itself; RefreshHouseData clears first.
            // Dictionary.Add throws on a repeated UUID.
            HouseItem.Clear();
            this.CreatePage();
            if (datas != null)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    KnapsackDataItem data = datas[i];
                    HouseItem.Add(data.UUID, data);
                    // Each item goes to a page by its absolute row. Example: row 20 goes to page
                    // 20 / 16 + 1 = 2 as local row 4. The clone holds the local row, while
                    // HouseItem keeps the absolute one.
                    int page = data.PosInBackpackY / MAX_HOUSE_LENGSH_Y + 1;
                    KnapsackDataItem clone = data.Clone();
                    clone.PosInBackpackY = data.PosInBackpackY % MAX_HOUSE_LENGSH_Y;
                    PageList[page - 1].Add(clone);
                }
            }
            // Sets the row limit before placing, because GetAreaGrids checks areas against it.
            this.ChangeHousePage(curPage);
            // Skips placing when there is no page for curPage, for example when WareHouseRows is
            // 0.
            if (PageList.Count > curPage - 1)//服务器发送的数据格式超出前端设置
            {
                for (int i = 0; i < PageList[curPage - 1].Count; i++)
                {
                    AddKnapsackItem(PageList[curPage - 1][i], false);
                }
            }

            this.ChangeHousePage(curPage);
        }

        public void RegisterEvent(int x, int y, bool isKnapsack, GameObject go)
        {
            // Each closure keeps its own x, y and isKnapsack, so every cell reports its own
            // coordinates and panel. Registering the same object twice would run each handler
            // twice.
            UGUITriggerProxy trigger = go.GetComponent<UGUITriggerProxy>();
            trigger.OnBeginDragEvent += () =>
            {
                OnBeginDrag(x, y, isKnapsack);
            };
            trigger.OnEndDragEvent += () =>
            {
                OnEndDrag(x, y, isKnapsack);
            };
            trigger.OnPointerEnterEvent += () =>
            {
                OnPointerEnter(x, y, isKnapsack);
            };

            trigger.OnPointerExitEvent += () =>
            {
                OnPointerExit(x, y, isKnapsack);
            };
            trigger.OnPointerClickEvent += () =>
            {
                OnPointerClickEvent(x, y, isKnapsack);
            };

        }

        //开始拖拽
        public void OnBeginDrag(int x, int y, bool isKnapsack)
        {
            // Each handler returns unless knapsackState is KS_Ware_House. OnVisible sets that
            // state and OnInVisibility clears it, so the shared backpack cells only act for this
            // window while it is shown.
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Ware_House)
                return;
            KnapsackGrid grid = null;
            if (isKnapsack)
            {
                grid = KnapsackGrids[x][y];
            }
            else
            {
                grid = HouseGrids[x][y];
            }

            // Drags only start from occupied cells; otherwise isDroping stays false and OnEndDrag
            // ignores the drop.
            if (!grid.IsOccupy)
            {
                return;
            }

            // The start panel is recorded; pointer enters then overwrite it with the panel under
            // the pointer.
            chooseIsKnapsck = isKnapsack;
            originArea = grid.Data;
            if (isKnapsack)
            {
                curDropObj = KnapsackGrids[x][y].GridObj;
            }
            else
            {
                curDropObj = HouseGrids[x][y].GridObj;
            }

            isDroping = true;
            HiddenItemInfo();
        }
        //结束拖拽
        public void OnEndDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Ware_House)
                return;

            if (!isDroping)
            {
                return;
            }
            // Dropping outside any cell, or where the area did not fit, sends the object back to
            // originArea in the start panel.
            if (isExitGrid)
            {
                ResetGridObj(originArea, isKnapsack);
                isDroping = false;
                curDropObj = null;
                return;
            }

            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = HouseGrids;
            }
            // The dragged UID travels with the target area, so the cells it fills and the move
            // request both carry it.
            curChooseArea.UID = originArea.UID;
            // isKnapsack and x, y come from the cell where the drag began. chooseIsKnapsck was
            // last set by OnPointerEnter and names the panel under the pointer. A
            // backpack-to-backpack drop moves the item inside the backpack.
            if (isKnapsack)//从背包开始拖拽
            {
                if (!chooseIsKnapsck)//背包物品拖动到仓库
                {
                    KnapsckToHouse();
                }
                else
                {
                    KnapsckToKnapsck();
                }
            }
            else
            {
                if (chooseIsKnapsck) //仓库物品移动到背包中
                {
                    HouseToKnapsck(x,y);
                }
                else //仓库物品在仓库中拖动
                {
                    HouseToHouse();
                }
            }
            isDroping = false;
            curDropObj = null;
        }
        /// <summary>
        /// A move within the warehouse is applied locally and then sent. The old cells are freed
        /// before the new ones are filled; in the other order, cells shared by both areas would be
        /// cleared after being filled. The row sent is absolute: local row + 16 × (curPage - 1), so
        /// page 2, row 3 becomes 19.
        /// </summary>
        private void HouseToHouse()
        {
            bool isKnapsack = false;
            if (originArea.IsSinglePoint)
            {
                // A one-cell item only needs the target cell to be empty; dropping it on its own
                // cell sends it back.
                if (!HouseGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)//空格子
                {
                    RemoveItem(originArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                   MoveWarehouseInWarehouse(curChooseArea.UID, 
                       curChooseArea.Point1.x, 
                       curChooseArea.Point1.y+MAX_HOUSE_LENGSH_Y * (curPage- 1));
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                }
            }
            else
            {
                if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y,false))
                {
                    RemoveItem(originArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                    MoveWarehouseInWarehouse(curChooseArea.UID,
                        curChooseArea.Point1.x,
                        curChooseArea.Point1.y + MAX_HOUSE_LENGSH_Y * (curPage - 1));
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                }
            }
        }

        /// <summary>
        /// isKnapsack here names the start panel and is used only when sending the item back. When
        /// the target is free, only the request is sent, with the row made absolute for the shown
        /// page; neither grid is changed here.
        /// </summary>
        private void KnapsckToHouse()
        {
            bool isKnapsack = true;
            if (originArea.IsSinglePoint)
            {
                if (!HouseGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)//空格子
                {
                    MoveBackpackInWarehouse(curChooseArea.UID, 
                        curChooseArea.Point1.x, 
                        curChooseArea.Point1.y + MAX_HOUSE_LENGSH_Y * (curPage - 1));
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place item here");
                    ResetGridObj(originArea, isKnapsack);
                }
            }
            else
            {
                if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, false))
                {
                    MoveBackpackInWarehouse(curChooseArea.UID, 
                        curChooseArea.Point1.x, 
                        curChooseArea.Point1.y + MAX_HOUSE_LENGSH_Y * (curPage - 1));
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place item here");
                }
            }
        }
        /// <summary>
        /// A move within the backpack is applied locally like HouseToHouse, but the backpack has no
        /// pages, so rows are sent as they are.
        /// </summary>
        private void KnapsckToKnapsck()
        {
            bool isKnapsack = true;
            if (originArea.IsSinglePoint)
            {
                if (!KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)//空格子
                {
                    RemoveItem(originArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                    SendMoveKnapsackItemMessage(curChooseArea.UID,curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                }
            }
            else
            {
                if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, true))
                {
                    RemoveItem(originArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                    SendMoveKnapsackItemMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                }
            }
        }
        /// <summary>
        /// The start panel is the warehouse, so a blocked drop snaps back into the warehouse. When
        /// the target is free, only the request with backpack coordinates from curChooseArea is
        /// sent.
        /// </summary>
        public void HouseToKnapsck(int posX, int posY)
        {
            bool isKnapsack = false;
            if (originArea.IsSinglePoint)
            {
                if (!KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)//空格子
                {
                    MoveWarehouseInBakcpack(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place item here");
                    ResetGridObj(originArea, isKnapsack);
                }
            }
            else
            {
                if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, 
                    curChooseArea.Point2.x, curChooseArea.Point2.y, true))
                {
                    MoveWarehouseInBakcpack(curChooseArea.UID, 
                        curChooseArea.Point1.x, 
                        curChooseArea.Point1.y );
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place item here");
                }
            }
        }



        public void OnPointerEnter(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Ware_House)
                return;
            // Entering any cell cancels an earlier exit, so a drop over this cell is handled.
            isExitGrid = false;
            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = HouseGrids;
            }

            chooseIsKnapsck = isKnapsack;

            // A one-cell item simply targets and highlights the cell under the pointer. This runs
            // on hover as well as during a drag, using the originArea left by the last drag.
            if (originArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                grids[x][y].ReadyColor();
            }
            else
            {
                // A larger item is centred on the pointer and keeps its size. Example: an item at
                // (1,1)-(2,3) gives centre offset (0,-1); pointer (4,5) gives start (4,4), shift
                // (3,3) and end (5,6).
                Vector2Int gridOffset = GetCenterGrid();
                int startX = x + gridOffset.x;
                int startY = y + gridOffset.y;
                Vector2Int offset1 = new Vector2Int(startX, startY) - originArea.Point1;
                Vector2Int endGrid = originArea.Point2 + offset1;
                var ss = GetAreaGrids(startX, startY, endGrid.x, endGrid.y, isKnapsack);
                // If the area does not fit, curChooseArea keeps its previous value from the last
                // cell that fit, and the pointer counts as outside every cell.
                if (ss.Count <= 0)
                {
                    isExitGrid = true;
                    return;
                }
                foreach (var item in ss)
                {
                    item.ReadyColor();
                }
                curChooseArea.Point1 = new Vector2Int(startX, startY);
                curChooseArea.Point2 = new Vector2Int(endGrid.x, endGrid.y);

            }
            // A target area never carries an equipment part.
            curChooseArea.EquipmentPart = EquipmentPart.None;
        }

        Vector2Int GetCenterGrid()
        {
            // Half of (Point1 - Point2); the int cast truncates toward zero, so -0.5 becomes 0 and
            // -1 stays -1.
            Vector2Int offset = originArea.Point1 - originArea.Point2;
            offset = new Vector2Int((int)(offset.x / 2f), (int)(offset.y / 2f));
            return offset;

        }

        /// <summary>
        /// Works out the same area as OnPointerEnter for this cell so it can undo exactly the
        /// highlight that enter applied.
        /// </summary>
        public void OnPointerExit(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Ware_House)
                return;
            isExitGrid = true;

            KnapsackGrid[][] grids = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
            }
            else
            {
                grids = HouseGrids;
            }
            if (originArea.IsSinglePoint)
            {
                grids[x][y].ResetColor();
            }
            else
            {
                Vector2Int gridOffset = GetCenterGrid();
                int startX = x + gridOffset.x;
                int startY = y + gridOffset.y;
                Vector2Int offset1 = new Vector2Int(startX, startY) - originArea.Point1;
                Vector2Int endGrid = originArea.Point2 + offset1;
                var ss = GetAreaGrids(startX, startY, endGrid.x, endGrid.y, isKnapsack);
                foreach (var item in ss)
                {
                    item.ResetColor();
                }
            }
        }
        public void OnPointerClickEvent(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Ware_House)
                return;
            KnapsackGrid[][] grids = null;
            KnapsackDataItem dataItem = null;
            if (isKnapsack)
            {
                grids = KnapsackGrids;
                if (grids[x][y].Data.UID != 0)
                {
                    // Backpack details come from GlobalDataManager.KnapsackItems; if the UID is
                    // missing, dataItem stays null.
                    GlobalDataManager.KnapsackItems.TryGetValue(grids[x][y].Data.UID, out dataItem);
                }
            }
            else
            {
                grids = HouseGrids;
                if (grids[x][y].Data.UID != 0)
                {
                    // Warehouse details come from HouseItem with the indexer, which throws
                    // KeyNotFoundException for a UID it does not hold.
                    dataItem = HouseItem[grids[x][y].Data.UID];
                }
            }
            // The popup only shows for occupied cells and not during a drag.
            if (grids[x][y].Data.UID != 0 && !isDroping)
            {
                ShowItemInfo(dataItem, grids[x][y]);
            }
        }

        private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid)
        {
            Vector3 worldPos = Vector3.zero;
            // The popup is anchored at the clicked cell, with z set to 0.
            worldPos = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
            UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").
                GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(dataItem, worldPos, KnapsackIntroduceShowPriceEnum.None, true);
        }

        private void HiddenItemInfo()
        {
            // Only hides the popup if that canvas exists.
            if (UGUIComponent.Instance.GetUI("KnapsackIntroduceCanvas") != null)
            {
                UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
            }
        }

        public void OnVisible()
        {
            // Puts the shared backpack cells in warehouse mode and stops the character from moving
            // while the window is shown.
            GlobalDataManager.knapsackState = KnapsackState.KS_Ware_House;
            GlobalDataManager.RoleCanMove = false;
        }
        public void OnVisible(object[] data)
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Ware_House;
            GlobalDataManager.RoleCanMove = false;
        }
        public void OnInVisibility()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            // Clears the warehouse items, then sets the static row limit back to the full page
            // height so the next opening starts from the full 16 rows.
            ClearAll();

            HOUSE_LENGSH_Y = MAX_HOUSE_LENGSH_Y;
            GlobalDataManager.RoleCanMove = true;
        }

        #region 消息
        /// <summary>
        /// 发送移动背包中的物品的位置消息(2.4.6	请求-移动背包中的物品的位置 （24006）)
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        public void SendMoveKnapsackItemMessage(long uid, int startX, int startY)
        {
            Request_Move_The_Location_Of_Item_In_The_Backpack_24006 request_ = new Request_Move_The_Location_Of_Item_In_The_Backpack_24006();
            request_.ItemUUID = uid;
            request_.PosInBackpackX = startX;
            request_.PosInBackpackY = startY;
            SessionComponent.Instance.SendMessage(request_);
        }

        /// <summary>
        /// 从仓库中移动到背包
        /// </summary>
        public void MoveWarehouseInBakcpack(long itemsUUID, int posX, int posY)
        {
            Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017 request = new Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017
            {
                MovedItemUUID = itemsUUID,
                PosInBackpackX = posX,
                PosInBackpackY = posY
            };
            SessionComponent.Instance.SendMessage(request);
        }
        /// <summary>
        /// 从背包移动到仓库中
        /// </summary>
        public void MoveBackpackInWarehouse(long itemsUUID, int posX, int posY)
        {
            Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015 request = new Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015
            {
                MovedItemUUID = itemsUUID,
                PosInWarehouseX = posX,
                PosInWarehouseY = posY
            };
            SessionComponent.Instance.SendMessage(request);
        }
        /// <summary>
        /// 仓库内部物品位置移动(2.4.13	请求-仓库内部物品位置移动 (24021))
        /// </summary>
        public void MoveWarehouseInWarehouse(long itemsUUID, int posX, int posY)
        {
            Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021 request = new Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021
            {
                MovedItemUUID = itemsUUID,
                PosInWarehouseX = posX,
                PosInWarehouseY = posY
            };
            SessionComponent.Instance.SendMessage(request);
        }


        /// <summary>
        /// 从背包放入金币到仓库(2.4.14	请求-从背包放入金币到仓库 (24020))
        /// </summary>
        public void SaveCoinInHouse(long gold)
        {
            Request_Put_Gold_In_The_Player_Warehouse_24020 request = new Request_Put_Gold_In_The_Player_Warehouse_24020();
            request.Gold = gold;
            SessionComponent.Instance.SendMessage(request);
        }

        /// <summary>
        /// 仓库取出金币到背包(2.4.15	请求-从仓库放出金币到背包 （24019）)
        /// </summary>
        public void GetCoinInHouse(long gold)
        {
            Request_Take_Out_Gold_From_The_Player_Warehouse_24019 request = new Request_Take_Out_Gold_From_The_Player_Warehouse_24019();
            request.Gold = gold;
            SessionComponent.Instance.SendMessage(request);
        }
        #endregion
    }
}
