/*
 * Runs an NPC shop panel that sits beside the player's bag grid and moves items between them by
 * drag and drop. Awake builds two grid tables from child objects named "x_y": bag cells come from
 * the bag canvas, and shop cells are created here. RefreshShopData splits the shop's items into
 * pages of ten rows and shows the first page. A drag starts in OnBeginDrag, follows the mouse in
 * Update, and gets its target area from OnPointerEnter and OnPointerExit. OnEndDrag then moves the
 * item within the bag, asks whether to sell it, or sends a buy request. All pointer handlers do
 * nothing unless the global knapsack state is KS_Shop, which OnVisible sets.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// UI component for the shop canvas. The drag handlers share state through originArea,
    /// curChooseArea, curDropObj, isDroping, chooseIsKnapsck and isExitGrid, so each handler relies
    /// on the one before it in a drag having set these fields.
    /// </summary>
    public class NPCShopCanvasComponent : Component,IAwake,IUGUIStatus, IUpdate
    {
        /// <summary>
        /// Set by RefreshShopData and cleared by OnCloseBtn. Its Id is sent as the shop UUID in buy
        /// and sell requests, so those paths need RefreshShopData to have run since the last close.
        /// </summary>
        public NPCEntity currShopNpc;
        
        private GameObject KnapsackLayout;//背包布局
        private GameObject ShopLayout;//商店布局
        /// <summary>
        /// The bag grid is 8 by 8 and is indexed KnapsackGrids[x][y].
        /// </summary>
        public const int KNAPSACK_LEGNTH_X = 8;
        public const int knapsack_LEGNTH_Y = 8;
        /// <summary>
        /// The shop grid is 8 by 16, but RefreshShopData keeps row values in 0..9 on each page,
        /// because it takes them modulo 10.
        /// </summary>
        public const int SHOP_LENGSH_X = 8;
        public const int SHOP_LENGSH_Y = 16;
        /// <summary>
        /// Field initializers run before this body, so both outer arrays already exist here; the
        /// loop gives each row its inner cell array.
        /// </summary>
        public NPCShopCanvasComponent()
        {
            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LEGNTH_X];
            }
            for (int i = 0; i < ShopGrids.Length; i++)
            {
                ShopGrids[i] = new KnapsackGrid[SHOP_LENGSH_Y];
            }
        }
        
        /// <summary>
        /// Bag cell table: 8 rows of 8 cells each, filled by LoadGrids from the bag canvas's
        /// GetGrid.
        /// </summary>
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LEGNTH_X][];    //背包物品信息
        /// <summary>
        /// Shop cell table: 8 rows, each given 16 cells by the constructor. LoadGrids fills it as
        /// ShopGrids[second number in the cell name][first number], and the same index pair is
        /// captured for that cell's events.
        /// </summary>
        private KnapsackGrid[][] ShopGrids = new KnapsackGrid[KNAPSACK_LEGNTH_X][];//商店物品的信息
        /// <summary>
        /// True from an accepted OnBeginDrag until OnEndDrag finishes. While it is true, Update
        /// moves curDropObj with the mouse and clicks show no item info.
        /// </summary>
        private bool isDroping;//是否在拖动中
        private GameObject curDropObj;
        /// <summary>
        /// Records which side a drag is over. OnBeginDrag sets it to the start side, and every
        /// OnPointerEnter overwrites it with the side of the entered cell.
        /// </summary>
        private bool chooseIsKnapsck;
        /// <summary>
        /// Target area for a drop, rebuilt on every pointer enter. OnEndDrag copies the dragged
        /// item's UID into it before moving or buying.
        /// </summary>
        private KnapsackGridData curChooseArea = new KnapsackGridData();
        /// <summary>
        /// Area of the item picked up by the last OnBeginDrag. It is read later by the sell
        /// confirmation, so a new drag before the yes button changes which item is sold.
        /// </summary>
        private KnapsackGridData originArea = new KnapsackGridData();
        /// <summary>
        /// Starts true. Entering a cell clears it, and leaving a cell or hovering an area that
        /// falls off the grid sets it. OnEndDrag refuses the drop while it is true.
        /// </summary>
        private bool isExitGrid = true;
        /// <summary>
        /// Full shop items keyed by UUID, with their unpaged row values. Used for price checks and
        /// item info.
        /// </summary>
        private Dictionary<long, KnapsackDataItem> ShopItem = new Dictionary<long, KnapsackDataItem>();//购物list
        /// <summary>
        /// One list per page, holding clones of the shop items whose rows have been reduced to
        /// 0..9.
        /// </summary>
        private List<List<KnapsackDataItem>> PageList = new List<List<KnapsackDataItem>>();
        /// <summary>
        /// Page number counted from 1; PageList[curPage - 1] is the page on screen.
        /// </summary>
        private int curPage = 1;
        private Text pageText;
        private Image Tips;
        private Text Text_tip;
        /// <summary>
        /// Resolves both grid parents before LoadGrids, because LoadGrids walks their children. The
        /// bag parent comes from the KnapsackCanvas UI, so that canvas must be available when this
        /// runs.
        /// </summary>
        public void Awake()
        {
            GameObject panel = this.GetParent<UI>().Panel;

            ShopLayout = panel.transform.Find("bg/ShopGridParent").gameObject;
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;

            // Registers drag and pointer events on every cell of both grids.
            LoadGrids();
            MonoReference monoReference = panel.GetMonoReference();
            monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            monoReference.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            monoReference.GetButton("leftBtn").onClick.AddSingleListener(OnLeftBtn);
            monoReference.GetButton("rightBtn").onClick.AddSingleListener(OnRightBtn);

            pageText = monoReference.GetText("shopPage");

            Tips = monoReference.GetImage("Tips");
            Text_tip = monoReference.GetText("Text_tip");
            // The yes and no buttons belong to the sell confirmation that OnEndDrag opens when a
            // bag item is dropped on the shop.
            monoReference.GetButton("no").onClick.AddSingleListener(OnCloseTip);
            monoReference.GetButton("yes").onClick.AddSingleListener(OnKnapsckToShop);
        }
        /// <summary>
        /// Hides the canvas by name and drops the current NPC. Grid clearing and state reset happen
        /// in OnInVisibility.
        /// </summary>
        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI("NPCShopCanvas");
            currShopNpc = null;
        }
        private void OnCloseTip()
        {
            Tips.gameObject.SetActive(false);
            Text_tip.text = null;
        }
        /// <summary>
        /// Sends the sell request for originArea's item, then closes the prompt.
        /// </summary>
        private void OnKnapsckToShop()
        {
            KnapsckToShop();
            Tips.gameObject.SetActive(false);
        }
        /// <summary>
        /// Moves back one page if curPage is at least 2. It clears the shown shop items, updates
        /// the label, and places the new page's items.
        /// </summary>
        private void OnLeftBtn()
        {
            if(curPage - 1 > 0)
            {
                ClearLeftPanel();
                curPage -= 1;
                pageText.text = curPage + "/" + PageList.Count;
                // curPage has already been decremented, so this indexes the page being shown.
                for (int i = 0; i < PageList[curPage - 1].Count; i++)
                {
                    AddKnapsackItem(PageList[curPage - 1][i], false);
                }
            }
        }
        /// <summary>
        /// Moves forward one page while curPage is below the page count; otherwise it mirrors
        /// OnLeftBtn.
        /// </summary>
        private void OnRightBtn()
        {
            if (curPage + 1 <= PageList.Count)
            {
                ClearLeftPanel();
                curPage += 1;
                pageText.text = curPage + "/" + PageList.Count;
                for (int i = 0; i < PageList[curPage - 1].Count; i++)
                {
                    AddKnapsackItem(PageList[curPage - 1][i], false);
                }
            }
        }
        /// <summary>
        /// Clears the shop grid and recycles every item object shown on it. After the first
        /// occupied cell of a multi-cell item is found, RemoveItem frees the item's whole area, so
        /// the rest of its cells are skipped and no item is removed twice.
        /// </summary>
        public void ClearLeftPanel()
        {
            for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
            {
                for (int j = 0; j < SHOP_LENGSH_Y; j++)
                {
                    KnapsackGrid knapsackGrid = ShopGrids[i][j];
                    if (knapsackGrid.isOccupy)
                    {
                        RemoveItem(knapsackGrid.Data, false, true);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the bag grid the same way, recycling each item object found there.
        /// </summary>
        public void ClearRightPanel()
        {
            for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
            {
                for (int j = 0; j < KNAPSACK_LEGNTH_X; j++)
                {
                    KnapsackGrid knapsackGrid = KnapsackGrids[i][j];
                    if (knapsackGrid.isOccupy)
                    {
                        RemoveItem(knapsackGrid.Data, true, true);
                    }
                }
            }
        }
        /// <summary>
        /// Clears only the shop side; the bag cells are left as they are.
        /// </summary>
        void ClearAll()
        {
            ClearLeftPanel();
        }
        /// <summary>
        /// Both corners are inclusive. For example, (2,3) to (3,5) covers 2 columns and 3 rows.
        /// </summary>
        public KnapsackGridData CreateGridData(int startX, int startY, int endX, int endY)
        {
            KnapsackGridData knapsackGridData = new KnapsackGridData();
            knapsackGridData.Point1 = new Vector2Int(startX, startY);

            knapsackGridData.Point2 = new Vector2Int(endX, endY);
            return knapsackGridData;
        }
        /// <summary>
        /// Makes a one-cell area through SetSinglePoint and can tag it with an equipment slot.
        /// </summary>
        public KnapsackGridData CreateSingleGridData(int x, int y, EquipmentPart EquipmentPart = EquipmentPart.None)
        {
            KnapsackGridData knapsackGridData = new KnapsackGridData();
            knapsackGridData.EquipmentPart = EquipmentPart;
            knapsackGridData.SetSinglePoint(new Vector2Int(x, y));
            return knapsackGridData;
        }
        /// <summary>
        /// 可占用
        /// </summary>
        /// <param name="data"></param>
        public void AddKnapsackItem(KnapsackDataItem data, bool isKnapsack)
        {
            Config_Equipment config = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
            if (config == null)
            {
                Log.Error("The corresponding item configuration for the inventory does not exist:" + data.ConfigId);
                return;
            }
            // When the model is missing, a fixed fallback asset is loaded so that the item still
            // takes up its cells.
            GameObject gameObject = ResComponentHelper.LoadMyEquipObject(config, data.ITEM_VALUE_LEVEL);
            if (gameObject == null)
            {
                Log.Error("Inventory item resource missing:" + config.ResName);
                gameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("anheizhishi"), "anheizhishi");
            }

            gameObject.SubUI();
            // The end corner is the start plus the size minus 1. For example, an item at (2,3) of
            // size 2 by 3 gives the area (2,3) to (3,5).
            KnapsackGridData knapsackGridData = CreateGridData(data.PosInBackpackX, data.PosInBackpackY, data.PosInBackpackX + data.ITEM_VALUE_X - 1, data.PosInBackpackY + data.ITEM_VALUE_Y - 1);
            knapsackGridData.UID = data.UUID;
            knapsackGridData.EquipmentPart = (EquipmentPart)config.Slot;
            if (isKnapsack)
            {
                AddKnapsackItem(knapsackGridData, gameObject, true);
            }
            else
            {
                AddKnapsackItem(knapsackGridData, gameObject, false);
            }
        }
        /// <summary>
        /// 添加一个物品到背包
        /// </summary>
        /// <param name="index"></param>
        /// <param name="go"></param>
        public void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
        {
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }

            go.transform.rotation = Quaternion.identity;

            // A one-cell item is snapped to its cell image's x and y, with z set to 0.
            if (index.IsSinglePoint)
            {
                arr[index.Point1.x][index.Point1.y].GridObj = go;
                arr[index.Point1.x][index.Point1.y].IsOccupy = true;
                var grid = arr[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0f);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;
            }
            else
            {
                // If any corner is off the grid, GetAreaGrids returns an empty list, and then no
                // cell is marked.
                List<KnapsackGrid> grids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, true);
                for (int i = 0; i < grids.Count; i++)
                {
                    grids[i].IsOccupy = true;
                    grids[i].GridObj = go;
                    grids[i].Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    grids[i].Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
                    grids[i].Data.UID = index.UID;
                }
                // A multi-cell object is centred between the images of its first and last cells.
                go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
            }

        }
        /// <summary>
        /// 移除一个物品
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItem(KnapsackGridData index, bool isKnapsack,bool isRecycle=false)
        {
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            GameObject goo = null;
            if (index.IsSinglePoint)
            {
                goo = arr[index.Point1.x][index.Point1.y].GridObj;
                arr[index.Point1.x][index.Point1.y].GridObj = null;
                arr[index.Point1.x][index.Point1.y].IsOccupy = false;
                arr[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                arr[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                List<KnapsackGrid> grids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
                foreach (var item in grids)
                {
                    // The object is taken from any covered cell that still refers to one.
                    if (item.GridObj != null)
                    {
                        goo = item.GridObj;
                    }
                    item.GridObj = null;
                    item.IsOccupy = false;

                    item.Data.EquipmentPart = EquipmentPart.None;
                    item.Data.UID = 0;
                }
            }
            // The check uses a non-short-circuit &, so both sides are always evaluated; recycling
            // happens only when an object was found and recycling was asked for.
            if (goo != null & isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(goo);
            }
        }
        /// <summary>
        /// 是否包含占格物
        /// </summary>
        public bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            List<KnapsackGrid> grids = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
            // An empty list means a corner fell outside the grid, so the area is treated as
            // blocked.
            if (grids.Count <= 0)
                return true;
            foreach (var item in grids)
            {
                if (item.IsOccupy && originArea.UID != item.Data.UID)
                {
                    //已被占用
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the world position halfway between the images of the start cell and the end
        /// cell, with z set to 0.
        /// </summary>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            Transform trans1 = arr[startX][startY].Image.transform;

            Transform trans2 = arr[endX][endY].Image.transform;

            Vector3 dirction = trans2.position - trans1.position;
            float dis = Vector3.Distance(trans1.position, trans2.position) / 2f;
            // Adding the normalized direction times half the distance lands on the midpoint. For
            // example, cells at x 0 and x 4 give x 2. If both corners are the same cell, the
            // direction is zero and the start cell's position is returned.
            var v = trans1.position + dirction.normalized * dis;
            v.z = 0;
            return v;
        }
        /// <summary>
        /// Collects the cells of an inclusive area. If any corner is out of range for that grid,
        /// the list comes back empty: the bag allows x 0..7 and y 0..7, the shop x 0..7 and y
        /// 0..15. If start is greater than end, the loops do not run and the list is also empty.
        /// </summary>
        List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
        {
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            List<KnapsackGrid> grids = new List<KnapsackGrid>();
            if (isKnapsack)
            {
                if (startX >= KNAPSACK_LEGNTH_X || endX >= KNAPSACK_LEGNTH_X || startY >= knapsack_LEGNTH_Y || endY >= knapsack_LEGNTH_Y || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return grids;
                }
            }
            else
            {
                if (startX >= KNAPSACK_LEGNTH_X || endX >= KNAPSACK_LEGNTH_X || startY >= SHOP_LENGSH_Y || endY >= SHOP_LENGSH_Y || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return grids;
                }
            }
            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    // If a cell access fails, it is logged and the whole result is thrown away, so
                    // callers see an empty list just as they do for an out-of-range area.
                    try
                    {
                        grids.Add(arr[i][j]);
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
        /// Puts curDropObj back over the cells in data: on a cell image for a one-cell area, or on
        /// the area's centre otherwise. It needs curDropObj to be set, which means a drag is in
        /// progress.
        /// </summary>
        public void ResetGridObj(KnapsackGridData data, bool isKnapsack)
        {
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            if (data.IsSinglePoint)
            {
                Vector3 vtor3 = arr[data.Point1.x][data.Point2.y].Image.transform.position;
                vtor3.z = 0f;
                curDropObj.transform.position = vtor3;
            }
            else
            {
                Vector3 v3 = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, isKnapsack);
                curDropObj.transform.position = v3;
            }
        }
        /// <summary>
        /// Child names must be two integers joined by '_'; int.Parse throws on anything else. Bag
        /// cells take the grid objects returned by the bag canvas, while shop cells are created
        /// here with no item.
        /// </summary>
        private void LoadGrids()
        {
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject _go = KnapsackLayout.transform.GetChild(i).gameObject;
                var tmp = _go.name.Split('_');
                int x = int.Parse(tmp[0]);
                int y = int.Parse(tmp[1]);
                KnapsackGrids[x][y] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(x, y);
                RegisterEvent(x, y, true, _go);
            }

            for (int i = 0; i < ShopLayout.transform.childCount; i++)
            {
                GameObject _go = ShopLayout.transform.GetChild(i).gameObject;
                var tmp = _go.name.Split('_');
                int x = int.Parse(tmp[0]);
                int y = int.Parse(tmp[1]);
                KnapsackGrid knapsackGrid = new KnapsackGrid();
                knapsackGrid.GridObj = null;
                knapsackGrid.Image = _go.GetComponent<Image>();
                knapsackGrid.IsOccupy = false;
                // The shop cell is stored with the name's second number as the first index, and
                // its events capture the same order.
                ShopGrids[y][x] = knapsackGrid;
                RegisterEvent(y, x, false, _go);
            }
        }
        /// <summary>
        /// While dragging, keeps the dragged object under the mouse, converted through the UI
        /// camera and flattened to z 0.
        /// </summary>
        public void Update()
        {
            if (isDroping)
            {
                Vector3 pos = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                pos.z = 0f;
                curDropObj.transform.position = pos;
            }
        }
        /// <summary>
        /// Pads PageList with empty pages until it has page entries. For example, with 1 page and
        /// page 3, two empty lists are added.
        /// </summary>
        public void CreatePage(int page)
        {
            for (int i = PageList.Count; i < page; i++)
            {
                PageList.Add(new List<KnapsackDataItem>());
            }
        }
        /// <summary>
        /// Replaces the shop's contents with datas for npc. The shown items are cleared first,
        /// while PageList still matches them; then the tables are rebuilt, page 1 is placed, and
        /// the label is reset. A null datas leaves the shop empty.
        /// </summary>
        public void RefreshShopData(List<KnapsackDataItem> datas, NPCEntity npc)
        {
            ClearAll();
            currShopNpc = npc;
            PageList.Clear();
            ShopItem.Clear();
            if (datas != null)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    KnapsackDataItem item = datas[i];
                    // Dictionary.Add throws if two items share a UUID.
                    ShopItem.Add(item.UUID, item);
                    // Every ten rows make a page. For example, row 23 goes to page 23/10+1 = 3 and
                    // is shown at row 23%10 = 3; the clone carries the new row, and ShopItem keeps
                    // the original row.
                    int index = item.PosInBackpackY / 10 + 1;
                    KnapsackDataItem tItem = item.Clone();
                    if (index > PageList.Count)
                    {
                        CreatePage(index);
                    }
                    tItem.PosInBackpackY = item.PosInBackpackY % 10;
                    PageList[index - 1].Add(tItem);
                }
            }
            if (PageList.Count > 0)
            {
                for (int i = 0; i < PageList[0].Count; i++)
                {
                    AddKnapsackItem(PageList[0][i], false);
                }
            }
            // With no items, PageList is empty and the label reads "1/0".
            curPage = 1;
            pageText.text = "1/" + PageList.Count;
        }
        /// <summary>
        /// Each cell's handlers capture that cell's indices and side. Every call adds another set
        /// of handlers to the proxy.
        /// </summary>
        public void RegisterEvent(int x, int y, bool isKnapsack, GameObject go)
        {
            UGUITriggerProxy uGUITriggerProxy = go.GetComponent<UGUITriggerProxy>();
            uGUITriggerProxy.OnBeginDragEvent += () => { OnBeginDrag(x, y, isKnapsack); };
            uGUITriggerProxy.OnEndDragEvent += () => { OnEndDrag(x, y, isKnapsack); };
            uGUITriggerProxy.OnPointerEnterEvent += () => { OnPointerEnter(x, y, isKnapsack); };
            uGUITriggerProxy.OnPointerExitEvent += () => { OnPointerExit(x, y, isKnapsack); };
            uGUITriggerProxy.OnPointerClickEvent += () => { OnPointerClickEvent(x, y, isKnapsack); };
        }
        /// <summary>
        /// Starts a drag only in shop state and only from an occupied cell. It records the side,
        /// the item's area and its object, then hides any open item tooltip.
        /// </summary>
        public void OnBeginDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Shop)
            {
                return;
            }
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            var ks_grid = arr[x][y];
            if (!ks_grid.IsOccupy)
            {
                return;
            }
            chooseIsKnapsck = isKnapsack;
            // originArea is taken from the cell's own area data. Every cell of an item carries the
            // full corners, so the drag can start from any of them.
            originArea = ks_grid.Data;
            if (isKnapsack)
            {
                curDropObj = KnapsackGrids[x][y].GridObj;
            }
            else
            {
                curDropObj = ShopGrids[x][y].GridObj;
            }
            isDroping = true;
            HiddenItemInfo();
        }
        /// <summary>
        /// Settles a drag. isKnapsack is the side of the cell whose end event fired, and
        /// chooseIsKnapsck is the side of the last cell entered. Bag to bag moves the item; bag to
        /// shop opens a sell prompt; shop to bag tries a purchase. Every path clears the drag state
        /// at the end.
        /// </summary>
        public void OnEndDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Shop)
            {
                return;
            }
            if (!isDroping)
            {
                return;
            }
            // A shop item dropped back on the shop, or a drop made while the pointer is outside
            // any cell, snaps back to where it started.
            if ((!chooseIsKnapsck && !isKnapsack) || isExitGrid)
            {//不能左边或右边放置
                ResetGridObj(originArea, isKnapsack);
                isDroping = false;
                curDropObj = null;
                return;
            }
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            // The target area takes the dragged item's UID, so the move or purchase refers to that
            // item.
            curChooseArea.UID = originArea.UID;
            // A bag item dropped on the bag is moved within the bag.
            if (isKnapsack)
            {
                //把右边放在左边
                if (!chooseIsKnapsck)
                {
                    KnapsackDataItem knapsackDataItem;
                    // The bag item is looked up by UID to build the sell text.
                    GlobalDataManager.KnapsackItems.TryGetValue(originArea.UID, out knapsackDataItem);
                    Config_MallSellPrice mallSellPrice = null;
                    // For items with the Mall gen type, the price comes from the first
                    // Config_MallSellPrice whose ItemId matches, shown in coins.
                    if ((ItemGenType)knapsackDataItem.ITEM_VALUE_GENTYPE == ItemGenType.Mall)
                    {
                        var mallSellPrices = ConfigComponent.Instance.GetAll<Config_MallSellPrice>();
                        foreach (Config_MallSellPrice item in mallSellPrices)
                        {
                            if (item.ItemId == knapsackDataItem.ConfigId)
                            {
                                mallSellPrice = item;
                                Text_tip.text = $"Do you want to sell <color=red>{item.Name}</color>\nfor <color=red>{item.SellSycee}</color> Coins to the shop?";
                                break;
                            }
                        }
                    }
                    // Other items, and mall items with no matching price entry, use the equipment
                    // name and the item's own sell money.
                    if (mallSellPrice == null)
                    {
                        Config_Equipment equipment = ConfigComponent.Instance.GetItem<Config_Equipment>(knapsackDataItem.ConfigId);
                        Text_tip.text = $"Do you want to sell <color=red>{equipment.Name}</color>\nfor <color=red>{knapsackDataItem.ITEM_VALUE_SELL_MONEY}</color> to the shop?";

                    }
                    // The item goes back to its bag cells. The sale is sent only if the player
                    // presses yes on the prompt.
                    ResetGridObj(originArea, isKnapsack);
                    Tips.gameObject.SetActive(true);
                }
                else
                {
                    KnapsckToKnapsck();
                }
            }
            else
            {
                //把左边放在右边
                ShopToKnapsck(x, y);
            }
            isDroping = false;
            curDropObj = null;
        }
        /// <summary>
        /// Sends the sell request for the item recorded in originArea to the current NPC. No grid
        /// is changed here.
        /// </summary>
        private void KnapsckToShop()
        {
            KnapsackDataItem knapsackDataItem;
            GlobalDataManager.KnapsackItems.TryGetValue(originArea.UID, out knapsackDataItem);
            // Dereferences currShopNpc, so the shop must have been refreshed with an NPC since the
            // last close.
            SendSoldItemMessage(currShopNpc.Id, originArea.UID);
        }
        /// <summary>
        /// 只用于放下的时候
        /// </summary>
        private void KnapsckToKnapsck()
        {
            bool isKnapsack = true;
            if (originArea.IsSinglePoint)
            {
                if (!KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
                {
                    // The old cells are freed before the new area is claimed, so that cells the
                    // two areas share end up occupied. The object is not recycled because it is
                    // placed again right away.
                    RemoveItem(originArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                    // The move request carries the new top-left cell.
                    SendMoveKnapsackItemMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    ResetGridObj(originArea, isKnapsack);
                }
            }
            else
            {
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, isKnapsack))
                {
                    ResetGridObj(originArea, isKnapsack);
                }
                else
                {
                    RemoveItem(originArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                    SendMoveKnapsackItemMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
            }
        }
        /// <summary>
        /// Tries to buy the dragged shop item into the bag at curChooseArea. If the target is
        /// blocked, a hint is shown. If the player's coins are below the price, a "Not enough gold"
        /// hint is shown. Otherwise a buy request is sent. In every case the shop object snaps back
        /// to its shop cell, because the bag is not changed here.
        /// </summary>
        public void ShopToKnapsck(int posX, int posY)
        {
            bool isKnapsack = false;
            if (originArea.IsSinglePoint)
            {
                // Only the target cell in the bag is checked for a one-cell item.
                if (!KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
                {
                    KnapsackDataItem dataItem;
                    ShopItem.TryGetValue(originArea.UID, out dataItem);
                    if (GlobalDataManager.KnapsackCoin < dataItem.ITEM_VALUE_PRICE)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Not enough gold");
                    }
                    else
                    {
                        SendBuyGoodsMessage(currShopNpc.Id, originArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                    }
                    ResetGridObj(originArea, isKnapsack);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Item cannot be placed here.");//物品无法放置在此处
                    ResetGridObj(originArea, isKnapsack);
                }
            }
            else
            {
                // A larger item checks its whole target area on the bag side.
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, true))
                {
                    ResetGridObj(originArea, isKnapsack);
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "You cannot place an item here");//物品无法放置在此处
                }
                else
                {
                    KnapsackDataItem dataItem;
                    ShopItem.TryGetValue(originArea.UID, out dataItem);
                    if (GlobalDataManager.KnapsackCoin < dataItem.ITEM_VALUE_PRICE)
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Not enough gold");
                    }
                    else
                    {
                        SendBuyGoodsMessage(currShopNpc.Id, originArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                    }
                    ResetGridObj(originArea, isKnapsack);
                }
            }
        }
        /// <summary>
        /// Works out the area a drop would cover and highlights it. It runs whether or not a drag
        /// is in progress, so curChooseArea always follows the hovered cell.
        /// </summary>
        public void OnPointerEnter(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Shop)
            {
                return;
            }
            isExitGrid = false;
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            // Overwrites the side that OnBeginDrag recorded, so OnEndDrag sees the side of the
            // last cell entered.
            chooseIsKnapsck = isKnapsack;
            if (originArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                arr[x][y].ReadyColor();
            }
            else
            {
                // The item is shifted so that it sits around the hovered cell. For example, with
                // originArea (2,3)-(3,5), GetCenterGrid gives (0,-1). Entering (4,4) then gives
                // start (4,3), offset (2,0) and end (5,5).
                Vector2Int centerGrid = GetCenterGrid();
                x += centerGrid.x;
                y += centerGrid.y;
                var offset = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int endPoint = originArea.Point2 + offset;

                List<KnapsackGrid> grids = GetAreaGrids(x, y, endPoint.x, endPoint.y, isKnapsack);
                // If the shifted area leaves the grid, the pointer counts as outside every cell.
                if (grids.Count <= 0)
                {
                    isExitGrid = true;
                    return;
                }
                foreach (var item in grids)
                {
                    item.ReadyColor();
                }
                curChooseArea.Point1 = new Vector2Int(x, y);
                curChooseArea.Point2 = new Vector2Int(endPoint.x, endPoint.y);
            }
            // The target is a plain grid area, not an equipment slot.
            curChooseArea.EquipmentPart = EquipmentPart.None;

        }
        /// <summary>
        /// Half of Point1 minus Point2, truncated toward zero on each axis. Since the end corner is
        /// the larger one, the result is zero or negative. For example, a 2 by 3 item gives
        /// (-1,-2), which halves to (0,-1).
        /// </summary>
        private Vector2Int GetCenterGrid()
        {
            Vector2Int centerGrid = originArea.Point1 - originArea.Point2;
            centerGrid = new Vector2Int((int)(centerGrid.x / 2f), (int)(centerGrid.y / 2f));
            return centerGrid;
        }

        /// <summary>
        /// Sets the exit flag and removes the highlight from the same area that OnPointerEnter
        /// computed for this cell. isExitGrid stays true until another cell's enter clears it.
        /// </summary>
        public void OnPointerExit(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Shop)
            {
                return;
            }
            isExitGrid = true;
            KnapsackGrid[][] arr = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
            }
            else
            {
                arr = ShopGrids;
            }
            if (originArea.IsSinglePoint)
            {
                arr[x][y].ResetColor();
            }
            else
            {
                // Uses the same shift as OnPointerEnter, so the cells that were highlighted are
                // the ones reset.
                Vector2Int centerGrid = GetCenterGrid();
                x += centerGrid.x;
                y += centerGrid.y;
                var offset = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int endPoint = originArea.Point2 + offset;
                List<KnapsackGrid> grids = GetAreaGrids(x, y, endPoint.x, endPoint.y, isKnapsack);
                foreach (var item in grids)
                {
                    item.ResetColor();
                }
            }
        }
        /// <summary>
        /// Shows the tooltip for the item in a clicked cell, as long as no drag is in progress. Bag
        /// items come from the global bag table. Shop items come from ShopItem.
        /// </summary>
        public void OnPointerClickEvent(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Shop)
            {
                return;
            }
            KnapsackGrid[][] arr = null;
            KnapsackDataItem knapsackDataItem = null;
            if (isKnapsack)
            {
                arr = KnapsackGrids;
                if (arr[x][y].Data.UID != 0)
                {
                    GlobalDataManager.KnapsackItems.TryGetValue(arr[x][y].Data.UID, out knapsackDataItem);
                }
            }
            else
            {
                arr = ShopGrids;
                if (arr[x][y].Data.UID != 0)
                {
                    // The indexer throws KeyNotFoundException if the cell's UID is not in
                    // ShopItem.
                    knapsackDataItem = ShopItem[arr[x][y].Data.UID];
                }
            }

            if (arr[x][y].Data.UID != 0 && !isDroping)
            {
                ShowItemInfo(knapsackDataItem, arr[x][y], isKnapsack);
            }
        }
        /// <summary>
        /// Shows the tooltip at the cell's position. Bag items are shown with a sell price and shop
        /// items with a buy price.
        /// </summary>
        private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid, bool isKnapsack)
        {
            Vector3 img_local_pos = Vector3.zero;
            img_local_pos = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0f);
            UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(dataItem, img_local_pos, isKnapsack ? KnapsackIntroduceShowPriceEnum.Sold : KnapsackIntroduceShowPriceEnum.Buy, true);
        }
        private void HiddenItemInfo()
        {
            UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
        }
        /// <summary>
        /// Puts the global knapsack state into shop mode, which turns on every drag and pointer
        /// handler in this component, and stops the player's role from moving.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Shop;
            GlobalDataManager.RoleCanMove = false;
        }
        /// <summary>
        /// Does the same as the overload without arguments; the data is not used.
        /// </summary>
        public void OnVisible(object[] data)
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Shop;
            GlobalDataManager.RoleCanMove = false;
        }
        /// <summary>
        /// Leaves shop mode, clears the shop grid, and lets the role move again.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            ClearAll();
            GlobalDataManager.RoleCanMove = true;
        }
        /// <summary>
        /// Sends the item's new top-left bag cell.
        /// </summary>
        public void SendMoveKnapsackItemMessage(long uid, int startX, int startY)
        {
            Request_Move_The_Location_Of_Item_In_The_Backpack_24006 msg = new Request_Move_The_Location_Of_Item_In_The_Backpack_24006();
            msg.ItemUUID = uid;
            msg.PosInBackpackX = startX;
            msg.PosInBackpackY = startY;
            SessionComponent.Instance.SendMessage(msg);
        }
        /// <summary>
        /// Sends which shop and which item to buy, and the bag cell to put it in.
        /// </summary>
        public void SendBuyGoodsMessage(long shopUUID, long goodsUUID, int posX, int posY)
        {
            Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010 msg = new Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010();
            msg.NPCShopUUID = shopUUID;
            msg.PurchasedItemUUID = goodsUUID;
            msg.PosInBackpackX = posX;
            msg.PosInBackpackY = posY;
            SessionComponent.Instance.SendMessage(msg);
        }
        /// <summary>
        /// Sends which shop the bag item is sold to.
        /// </summary>
        public void SendSoldItemMessage(long shopUUID, long itemUUID)
        {
            Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014 msg = new Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014();
            msg.NPCShopUUID = shopUUID;
            msg.SellItemUUID = itemUUID;
            SessionComponent.Instance.SendMessage(msg);
        }
    }
}
