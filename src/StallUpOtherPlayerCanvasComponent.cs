/*
 * Shows another player's stall as a 8-by-14 grid of item cells beside the local 8-by-8 backpack
 * grid, and lets the local player buy an item by dragging it from the stall into a free backpack
 * area. Opening the panel reads the seller's item list from GlobalDataManager.StallKnapsackItems,
 * places one model per item over its cells and keeps the items by UUID for clicks and price
 * checks. Pointer enter and exit events on every cell track the hovered area and highlight it,
 * Update makes the dragged model follow the mouse, and the end of a drag either snaps the model
 * back or sends a purchase request to the server. Each handler works only while
 * GlobalDataManager.knapsackState is KS_Stallup_OtherPlayer, which OnVisible sets and
 * OnInVisibility clears.
 */
using ETModel;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class StallUpOtherPlayerCanvasComponent : Component, IAwake, IUGUIStatus, IUpdate
    {
        /// <summary>
        /// Seller entity id: the key into GlobalDataManager.StallKnapsackItems and the seller id in
        /// the purchase message; OnVisible with no arguments reuses the last value.
        /// </summary>
        private long stallUpPlayerUID;
        private GameObject KnapsackLayout;
        private GameObject stallupLayout;//摆摊方的格子父级

        public const int KNAPSACK_LENGTH_X = 8;
        public const int KNAPSACK_LENGTH_Y = 8;
        public const int STALLUP_LENGTH_X = 8;
        public const int STALLUP_LENGTH_Y = 14;
        /// <summary>
        /// Stall cells indexed [column][row]: 8 outer arrays of 14 cells each, filled by LoadGrids.
        /// </summary>
        private KnapsackGrid[][] StallUpGrids = new KnapsackGrid[KNAPSACK_LENGTH_X][];
        /// <summary>
        /// Backpack cells indexed [x][y]; the outer length uses the Y constant and the inner the X
        /// constant, which agree only because both are 8.
        /// </summary>
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LENGTH_Y][];
        /// <summary>
        /// Stall items keyed by UUID, rebuilt on each refresh; clicks and the price check read item
        /// data from here.
        /// </summary>
        private Dictionary<long, KnapsackDataItem> StallUpItem = new Dictionary<long, KnapsackDataItem>();

        /// <summary>
        /// Drag state: isDroping and curDropObj hold while a drag runs, originArea is the dragged
        /// item's cells, curChooseArea is the hovered target area, and isExitGrid is true when the
        /// pointer is over no cell.
        /// </summary>
        private bool isDroping = false;
        private GameObject curDropObj = null;
        private bool originIsKnapsck;
        private bool chooseIsKnapsck;
        private KnapsackGridData curChooseArea = new KnapsackGridData();
        private KnapsackGridData originArea = new KnapsackGridData();
        private bool isExitGrid = true;
        private Text stallNameText;

        private const string UnitEnityTopItemCanvas = "UnitEnityTopItemCanvas";
        /// <summary>
        /// Template for the stack-count label, loaded once and kept hidden; clones are attached to
        /// stall item models.
        /// </summary>
        private GameObject topItemCountGo;

        /// <summary>
        /// Only allocates the inner arrays; the cell objects themselves come from LoadGrids during
        /// Awake.
        /// </summary>
        public StallUpOtherPlayerCanvasComponent()
        {
            for (int i = 0; i < StallUpGrids.Length; i++)
            {
                StallUpGrids[i] = new KnapsackGrid[STALLUP_LENGTH_Y];
            }

            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LENGTH_X];
            }
        }

        public void Awake()
        {
            var panel = this.GetParent<UI>().Panel;
            stallupLayout = panel.transform.Find("bg/StallUpGridParent").gameObject;
            // The backpack cells belong to the knapsack canvas; this panel shares them and
            // registers its own handlers on them.
            KnapsackLayout = UGUIComponent.Instance.GetUI(UIType.KnapsackCanvas).GetComponent<HKnapsackCanvasComponent>().Grids2;

            LoadGrids();
            var reference = panel.GetMonoReference();
            reference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            reference.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            stallNameText = reference.GetText("Text");
            // The label template is loaded here so AddKnapsackItem can clone it for stacked stall
            // items.
            topItemCountGo = ResourcesComponent.Instance.LoadGameObject(UnitEnityTopItemCanvas.ToABExtension(), UnitEnityTopItemCanvas);
            topItemCountGo.SetActive(false);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;

            base.Dispose();

        }

        public void OnVisible()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Stallup_OtherPlayer;
            NewRefreshStallUpItems();
            GlobalDataManager.RoleCanMove = false;
        }
        /// <summary>
        /// Expects data[0] to be the seller id in a form long.Parse accepts and data[1] the stall
        /// name; a bad id throws before the grid refreshes.
        /// </summary>
        public void OnVisible(object[] data)
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Stallup_OtherPlayer;

            stallUpPlayerUID = long.Parse(data[0].ToString());
            stallNameText.text = data[1].ToString();

            NewRefreshStallUpItems();
            GlobalDataManager.RoleCanMove = false;
        }
        /// <summary>
        /// Undoes OnVisible: leaving KS_Stallup_OtherPlayer disables every cell handler here, and
        /// the stall models are recycled.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            ClearAll();
            GlobalDataManager.RoleCanMove = true;
            SelectCircleComponent.Instance.SelectCancel();
        }
        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI(UIType.StallUpOtherPlayerCanvas);
        }

        /// <summary>
        /// Visits all 8 x 14 stall cells, so every one must have been filled by LoadGrids; removing
        /// a multi-cell item frees all its cells, so later cells of the same item are no longer
        /// occupied and each model is recycled only once.
        /// </summary>
        public void ClearLeftPanel()
        {
            for (int x = 0; x < KNAPSACK_LENGTH_X; x++)
            {
                for (int y = 0; y < STALLUP_LENGTH_Y; y++)
                {
                    var grid = StallUpGrids[x][y];
                    if (grid.isOccupy)
                    {
                        RemoveItem(grid.Data, false, true);
                    }
                }
            }
        }

        public void ClearAll()
        {
            ClearLeftPanel();
        }

        public KnapsackGridData CreateGridData(int startX, int startY, int endX, int endY)
        {
            return new KnapsackGridData()
            {
                Point1 = new Vector2Int(startX, startY),
                Point2 = new Vector2Int(endX, endY),
            };
        }
        /// <summary>
        /// Marks one cell; the optional part defaults to EquipmentPart.None.
        /// </summary>
        public KnapsackGridData CreateSingleGridData(int x, int y, EquipmentPart EquipmentPart = EquipmentPart.None)
        {
            KnapsackGridData data = new KnapsackGridData()
            {
                EquipmentPart = EquipmentPart,
            };
            data.SetSinglePoint(new Vector2Int(x, y));
            return data;
        }

        /// <summary>
        /// Turns item data into an inclusive cell area: an item at (2,3) that is 2 wide and 3 tall
        /// covers (2,3) to (3,5). The area carries the UUID, the slot from the equipment config and
        /// the item data, then goes to the overload with the same panel flag.
        /// </summary>
        public void AddKnapsackItem(KnapsackDataItem data, bool isKnapsack)
        {
            Config_Equipment t = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
            // Items without an equipment config are logged and not shown.
            if (t == null)
            {
                Log.Error("inventory corresponding item config does not exist:" + data.ConfigId);
                return;
            }
            GameObject gameObject = ResComponentHelper.LoadMyEquipObject(t, data.ITEM_VALUE_LEVEL);
            if (gameObject == null)
            {
                Log.Error("inventory item missing resource:" + t.ResName);
                // Items whose model fails to load still get a fixed fallback model, so they keep
                // their cells and stay clickable.
                gameObject = ResourcesComponent.Instance.LoadGameObject("anheizhishi".ToABExtension(), "anheizhishi");
            }

            gameObject.SubUI();
            KnapsackGridData area = CreateGridData(data.PosInBackpackX, data.PosInBackpackY, data.PosInBackpackX + data.ITEM_VALUE_X - 1, data.PosInBackpackY + data.ITEM_VALUE_Y - 1);
            area.UID = data.UUID;
            area.EquipmentPart = (EquipmentPart)t.Slot;
            area.itemData = data;
            if (isKnapsack)
            {
                AddKnapsackItem(area, gameObject, true);
            }
            else
            {
                AddKnapsackItem(area, gameObject, false);
            }
        }
        /// <summary>
        /// Marks every cell of the area as occupied by the model and stamps each with the area and
        /// UID, so any cell of a multi-cell item leads back to the same model and bounds.
        /// Single-cell items sit on their cell's image; larger ones sit at the midpoint of the
        /// corner cells.
        /// </summary>
        public void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
        {
            KnapsackGrid[][] KnapsackGrids = null;
            if (isKnapsack)
            {
                KnapsackGrids = this.KnapsackGrids;
            }
            else
            {
                KnapsackGrids = StallUpGrids;
            }
            go.transform.rotation = Quaternion.identity;
            if (index.IsSinglePoint)
            {
                KnapsackGrids[index.Point1.x][index.Point1.y].GridObj = go;
                KnapsackGrids[index.Point1.x][index.Point1.y].IsOccupy = true;
                KnapsackGrid grid = KnapsackGrids[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;

                //在摊位栏中显示叠加数量
                if (!isKnapsack)
                {
                    if (index.itemData != null && index.itemData.ITEM_VALUE_QUANTITY > 1)
                    {
                        GameObject topItemCount = null;
                        for (int i = 0; i < go.transform.childCount; i++)
                        {
                            if (go.transform.GetChild(i).name == topItemCountGo.name)
                            {
                                topItemCount = go.transform.GetChild(i).gameObject;
                            }
                        }

                        if (topItemCount == null)
                        {
                            topItemCount = GameObject.Instantiate(topItemCountGo);
                            topItemCount.name = topItemCountGo.name;
                            topItemCount.transform.SetParent(go.transform);
                            topItemCount.transform.localPosition = new Vector3(0, 0, -0.5f);
                            topItemCount.transform.localScale = topItemCountGo.transform.localScale;
                        }

                        topItemCount.gameObject.SetActive(true);
                        var text = topItemCount.GetComponentInChildren<Text>();
                        text.text = index.itemData.ITEM_VALUE_QUANTITY.ToString();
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
                // The area comes from the item's stored position and size; if it lies outside the
                // grid, no cell is marked.
                List<KnapsackGrid> grids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, true);
                foreach (KnapsackGrid grid in grids)
                {
                    grid.IsOccupy = true;
                    grid.GridObj = go;
                    grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
                    grid.Data.UID = index.UID;
                }
                go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
            }
        }
        /// <summary>
        /// Clears the cells and UID of an item area; a UID of 0 is how the click handler and
        /// GetToAddStallupItem tell an empty cell. The model goes back to the pool only when
        /// isRecycle is true, and it is found on the single cell or on any cell of the area.
        /// </summary>
        public void RemoveItem(KnapsackGridData index, bool isKnapsack, bool isRecycle = false)
        {
            KnapsackGrid[][] KnapsackGrids = null;
            if (isKnapsack)
            {
                KnapsackGrids = this.KnapsackGrids;
            }
            else
            {
                KnapsackGrids = StallUpGrids;
            }
            GameObject go = null;
            if (index.IsSinglePoint)
            {
                go = KnapsackGrids[index.Point1.x][index.Point1.y].GridObj;
                KnapsackGrids[index.Point1.x][index.Point1.y].GridObj = null;
                KnapsackGrids[index.Point1.x][index.Point1.y].IsOccupy = false;
                KnapsackGrids[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                KnapsackGrids[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                // Only UID and EquipmentPart are reset; the points stay as they were.
                List<KnapsackGrid> grids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
                foreach (KnapsackGrid grid in grids)
                {
                    if (grid.GridObj != null)
                    {
                        go = grid.GridObj;
                    }
                    grid.GridObj = null;
                    grid.IsOccupy = false;
                    grid.Data.EquipmentPart = EquipmentPart.None;
                    grid.Data.UID = 0;
                }
            }
            if (go != null && isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(go);
            }
        }
        /// <summary>
        /// 摆摊界面刷新摊位道具信息
        /// </summary>
        public void NewRefreshStallUpItems()
        {
            // Models are recycled and the lookup emptied first, so a refresh never leaves stale
            // items on the grid.
            ClearAll();
            StallUpItem.Clear();
            //把StallKnapsackItems摊位栏中的物品添加到摊位中
            List<KnapsackDataItem> dataItems;
            // A seller with no entry leaves the stall empty.
            GlobalDataManager.StallKnapsackItems.TryGetValue(stallUpPlayerUID, out dataItems);
            if (dataItems != null)
            {
                for (int i = 0; i < dataItems.Count; i++)
                {
                    KnapsackDataItem dataItem = dataItems[i];
                    // Dictionary.Add throws if two items share a UUID.
                    StallUpItem.Add(dataItem.UUID, dataItem);
                    this.AddKnapsackItem(dataItem, false);
                }
            }
        }
        //获取玩家上架物品
        public List<KnapsackDataItem> GetToAddStallupItem()
        {
            //获取摊位栏不在摆摊栏中的物品
            List<KnapsackDataItem> dataItems = new List<KnapsackDataItem>();

            //获取摆摊栏物品
            List<long> stallDataItems = new List<long>();
            foreach (KnapsackGrid[] gridArr in StallUpGrids)
            {
                foreach (KnapsackGrid grid in gridArr)
                {
                    if (!stallDataItems.Contains(grid.Data.UID))
                    {
                        stallDataItems.Add(grid.Data.UID);
                    }
                }
            }

            //获取摊位栏目标物品
            List<KnapsackDataItem> stallupItems;
            GlobalDataManager.StallKnapsackItems.TryGetValue(stallUpPlayerUID, out stallupItems);
            if (stallupItems != null)
            {
                foreach (var item in stallupItems)
                {
                    if (!stallDataItems.Contains(item.UUID))
                    {
                        dataItems.Add(item);
                    }
                }
            }

            return dataItems;
        }

        /// <summary>
        /// Returns true when the area cannot take the dragged item: either it lies outside the
        /// grid, so GetAreaGrids returns no cells, or a cell is taken by another item. Cells held
        /// by the dragged item itself, matched by originArea.UID, do not block, so an item can be
        /// dropped overlapping its own place.
        /// </summary>
        public bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            List<KnapsackGrid> grids = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
            if (grids.Count <= 0)
            {
                return true;
            }
            else
            {
                foreach (KnapsackGrid grid in grids)
                {
                    if (grid.IsOccupy && originArea.UID != grid.Data.UID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Moving half the distance along the direction from the first to the last cell gives their
        /// midpoint: cells at x 0 and x 2 give x 1. z is forced to 0 so the model lies on the UI
        /// plane.
        /// </summary>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            KnapsackGrid[][] KnapsackGrids = null;
            if (isKnapsack)
            {
                KnapsackGrids = this.KnapsackGrids;
            }
            else
            {
                KnapsackGrids = StallUpGrids;
            }
            Transform first = KnapsackGrids[startX][startY].Image.transform;
            Transform last = KnapsackGrids[endX][endY].Image.transform;
            Vector3 vec = last.position - first.position;
            float dir = Vector3.Distance(first.position, last.position) / 2;
            Vector3 result = first.position + vec.normalized * dir;
            result.z = 0;
            return result;
        }

        /// <summary>
        /// Returns the cells of an inclusive area, or an empty list if any corner is outside the
        /// chosen grid; (0,0) to (1,2) gives 6 cells. X is checked against 8 for both grids, Y
        /// against 8 for the backpack and 14 for the stall.
        /// </summary>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
        {
            KnapsackGrid[][] KnapsackGrids = null;
            if (isKnapsack)
            {
                KnapsackGrids = this.KnapsackGrids;
            }
            else
            {
                KnapsackGrids = StallUpGrids;
            }
            var grids = new List<KnapsackGrid>();
            if (isKnapsack)
            {
                if (startX >= KNAPSACK_LENGTH_X
                    || endX >= KNAPSACK_LENGTH_X
                    || startY >= KNAPSACK_LENGTH_Y
                    || endY >= KNAPSACK_LENGTH_Y
                    || startX < 0
                    || endX < 0
                    || startY < 0
                    || endY < 0
                )
                {
                    return grids;
                }
            }
            else
            {
                if (startX >= KNAPSACK_LENGTH_X
                    || endX >= KNAPSACK_LENGTH_X
                    || startY >= STALLUP_LENGTH_Y
                    || endY >= STALLUP_LENGTH_Y
                    || startX < 0
                    || endX < 0
                    || startY < 0
                    || endY < 0
                )
                {
                    return grids;
                }
            }

            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    try
                    {
                        grids.Add(KnapsackGrids[i][j]);
                    }
                    catch (Exception e)
                    {
                        Log.Error($"i:{i}  j:{j} : {e}");
                        return new List<KnapsackGrid>();
                    }
                }
            }
            return grids;
        }

        /// <summary>
        /// Snaps the dragged model back onto the given area; curDropObj must still be set, so this
        /// only works before OnEndDrag clears it.
        /// </summary>
        public void ResetGridObj(KnapsackGridData data, bool isKnapsack)
        {
            KnapsackGrid[][] KnapsackGrids = null;
            if (isKnapsack)
            {
                KnapsackGrids = this.KnapsackGrids;
            }
            else
            {
                KnapsackGrids = StallUpGrids;
            }
            if (data.IsSinglePoint)
            {
                Vector3 posss = KnapsackGrids[data.Point1.x][data.Point2.y].Image.transform.position;
                posss.z = 0;
                curDropObj.transform.position = posss;
            }
            else
            {
                Vector3 pos = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, isKnapsack);
                curDropObj.transform.position = pos;
            }
        }
        /// <summary>
        /// Cell objects are named "a_b" and both parts must parse as integers. Backpack names are
        /// read as x_y and the cells are fetched from the knapsack canvas.
        /// </summary>
        private void LoadGrids()
        {
            for (int j = 0; j < KnapsackLayout.transform.childCount; j++)
            {
                var tag = KnapsackLayout.transform.GetChild(j).gameObject;
                var split = tag.name.Split('_');
                int x = int.Parse(split[0]);
                int y = int.Parse(split[1]);

                KnapsackGrids[x][y] = UGUIComponent.Instance.GetUI(UIType.KnapsackCanvas).GetComponent<HKnapsackCanvasComponent>().GetGrid(x, y);
                RegisterEvent(x, y, true, tag);
            }

            for (int j = 0; j < stallupLayout.transform.childCount; j++)
            {
                var tag = stallupLayout.transform.GetChild(j).gameObject;
                var split = tag.name.Split('_');
                int x = int.Parse(split[0]);
                int y = int.Parse(split[1]);
                KnapsackGrid KnapsackGrid = new KnapsackGrid()
                {
                    GridObj = null,
                    Image = tag.GetComponent<Image>(),
                    IsOccupy = false,
                };
                // Stall names are read the other way round: the second number is the column (0 to
                // 7) and the first the row (0 to 13), so the cell is stored and registered as
                // [second][first].
                StallUpGrids[y][x] = KnapsackGrid;
                RegisterEvent(y, x, false, tag);
            }
        }

        /// <summary>
        /// While a drag runs, the model follows the mouse, converted to world space by the UI
        /// camera and flattened to z 0.
        /// </summary>
        public void Update()
        {
            if (isDroping)
            {
                Vector3 pos = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                pos.z = 0;
                curDropObj.transform.position = pos;
            }
        }

        /// <summary>
        /// Each lambda captures its own cell's coordinates and panel flag, so one shared proxy per
        /// cell serves all five events. Handlers are added, not replaced, so this must run once per
        /// cell, which Awake through LoadGrids does.
        /// </summary>
        public void RegisterEvent(int x, int y, bool isKnapsack, GameObject go)
        {
            var BeginDragProxy = go.GetComponent<UGUITriggerProxy>();
            BeginDragProxy.OnBeginDragEvent += () => OnBeginDrag(x, y, isKnapsack);

            var EndDragProxy = go.GetComponent<UGUITriggerProxy>();
            EndDragProxy.OnEndDragEvent += () => OnEndDrag(x, y, isKnapsack);

            var PointerEnterProxy = go.GetComponent<UGUITriggerProxy>();
            PointerEnterProxy.OnPointerEnterEvent += () => OnPointerEnter(x, y, isKnapsack);

            var PointerExitProxy = go.GetComponent<UGUITriggerProxy>();
            PointerExitProxy.OnPointerExitEvent += () => OnPointerExit(x, y, isKnapsack);

            var PointerClickProxy = go.GetComponent<UGUITriggerProxy>();
            PointerClickProxy.OnPointerClickEvent += () => OnPointerClickEvent(x, y, isKnapsack);
        }

        /// <summary>
        /// A drag can only start on an occupied cell. It records the source panel, the item's area
        /// and its model, and starts the follow in Update; hovered cells may later change
        /// chooseIsKnapsck to the target panel.
        /// </summary>
        public void OnBeginDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup_OtherPlayer)
            { return; }

            KnapsackGrid grid = null;
            if (isKnapsack)
            {
                grid = KnapsackGrids[x][y];
            }
            else
            {
                grid = StallUpGrids[x][y];
            }

            if (!grid.IsOccupy)
            {
                return;
            }

            chooseIsKnapsck = isKnapsack;
            // The target starts as the item's own area, so dropping without moving to another cell
            // targets where it already is.
            originArea = grid.Data;
            curChooseArea.Point1 = originArea.Point1;
            curChooseArea.Point2 = originArea.Point2;

            if (isKnapsack)
            {
                curDropObj = KnapsackGrids[x][y].GridObj;
            }
            else
            {
                curDropObj = StallUpGrids[x][y].GridObj;
            }

            isDroping = true;

            HiddenItemInfo();
        }

        /// <summary>
        /// The panel flag of this call becomes the source and chooseIsKnapsck, last set by
        /// OnPointerEnter, becomes the target. Clearing the drag state after DragItem stops Update
        /// from moving the model.
        /// </summary>
        public void OnEndDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup_OtherPlayer)
            { return; }

            if (!isDroping)
            {
                return;
            }
            originIsKnapsck = isKnapsack;
            // Carries the dragged item's UUID into the target area for the purchase message.
            curChooseArea.UID = originArea.UID;
            DragItem(originIsKnapsck, chooseIsKnapsck, isExitGrid);
            isDroping = false;
            curDropObj = null;
        }

        /// <summary>
        /// Decides the outcome of a drop. Release outside every cell snaps back. Backpack to
        /// backpack does nothing. A drop on the stall, or on a backpack area taken by another item
        /// or off the grid, snaps back. Only stall to free backpack area goes on to the points
        /// check and the purchase request.
        /// </summary>
        private void DragItem(bool fromIsKnapsack, bool toIsKnapsack, bool isExitGrids)
        {
            if (isExitGrids)
            {
                ResetGridObj(originArea, fromIsKnapsack);
                return;
            }

            if (fromIsKnapsack && toIsKnapsack) return;

            if (!toIsKnapsack || IsTargetGridOccupy(toIsKnapsack))
            {
                ResetGridObj(originArea, fromIsKnapsack);
                return;
            }


            if (!fromIsKnapsack)
            {
                //来自摆摊栏的
                if (toIsKnapsack)
                {
                    bool isHave = StallUpItem.TryGetValue(originArea.UID, out KnapsackDataItem item);

                    //玩家积分不足
                    if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_INTEGRAL < item.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Insufficient points");
                        ResetGridObj(originArea, fromIsKnapsack);
                        return;
                    }

                    //通知服务器购买操作
                    SendBuyPlayerShopGoodsMessage(stallUpPlayerUID, curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
            }
        }

        /// <summary>
        /// Single-cell items test the one hovered cell; larger items use ContainGridObj, which also
        /// counts an off-grid area as taken.
        /// </summary>
        public bool IsTargetGridOccupy(bool toIsKnapsack)
        {
            bool isTrue = false;
            if (originArea.IsSinglePoint)
            {
                KnapsackGrid[][] KnapsackGrids = null;
                if (toIsKnapsack)
                {
                    KnapsackGrids = this.KnapsackGrids;
                }
                else
                {
                    KnapsackGrids = StallUpGrids;
                }
                isTrue = KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy;
            }
            else
            {
                isTrue = ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, toIsKnapsack);
            }
            return isTrue;
        }

        /// <summary>
        /// Marks the pointer as over a cell and the hovered panel as the drop target, then builds
        /// the target area. For a multi-cell item the hovered cell is shifted by the negative
        /// half-size, so the pointer sits near the item's middle. For an item at (2,3) to (3,5) the
        /// shift is (0,-1); hovering (4,6) gives the area (4,5) to (5,7), which is highlighted and
        /// stored.
        /// </summary>
        public void OnPointerEnter(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup_OtherPlayer)
            { return; }

            isExitGrid = false;
            KnapsackGrid[][] tempGrids = null;
            if (isKnapsack)
            {
                tempGrids = KnapsackGrids;
            }
            else
            {
                tempGrids = StallUpGrids;
            }
            chooseIsKnapsck = isKnapsack;
            if (originArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                tempGrids[x][y].ReadyColor();
            }
            else
            {
                Vector2Int centerGrid = GetCenterGrid();
                x += centerGrid.x;
                y += centerGrid.y;
                Vector2Int start = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int end = originArea.Point2 + start;
                List<KnapsackGrid> grids = GetAreaGrids(x, y, end.x, end.y, isKnapsack);
                // When the shifted area falls off the grid, the pointer counts as outside every
                // cell, so a drop there snaps back.
                if (grids.Count <= 0)
                {
                    isExitGrid = true;
                    return;
                }
                foreach (KnapsackGrid grid in grids)
                {
                    grid.ReadyColor();
                }
                curChooseArea.Point1 = new Vector2Int(x, y);
                curChooseArea.Point2 = new Vector2Int(end.x, end.y);
            }
            curChooseArea.EquipmentPart = EquipmentPart.None;
        }

        /// <summary>
        /// Point1 minus Point2, halved and truncated toward zero, gives a negative half-size:
        /// (-1,-2) becomes (0,-1).
        /// </summary>
        private Vector2Int GetCenterGrid()
        {
            Vector2Int centerGrid = originArea.Point1 - originArea.Point2;
            centerGrid = new Vector2Int((int)(centerGrid.x / 2f), (int)(centerGrid.y / 2f));
            return centerGrid;
        }

        /// <summary>
        /// Mirrors OnPointerEnter: it rebuilds the same shifted area and resets its colour.
        /// isExitGrid stays true only if no later enter event clears it, which is how DragItem
        /// tells a release outside every cell.
        /// </summary>
        public void OnPointerExit(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup_OtherPlayer)
            { return; }

            isExitGrid = true;
            KnapsackGrid[][] tempGrids = null;
            if (isKnapsack)
            {
                tempGrids = KnapsackGrids;
            }
            else
            {
                tempGrids = StallUpGrids;
            }
            if (originArea.IsSinglePoint)
            {
                tempGrids[x][y].ResetColor();
            }
            else
            {
                Vector2Int centerGrid = GetCenterGrid();
                x += centerGrid.x;
                y += centerGrid.y;
                Vector2Int start = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int end = originArea.Point2 + start;
                var grids = GetAreaGrids(x, y, end.x, end.y, isKnapsack);
                foreach (KnapsackGrid grid in grids)
                {
                    grid.ResetColor();
                }
            }
        }
        /// <summary>
        /// Shows item info for a clicked occupied cell: backpack items are looked up in
        /// GlobalDataManager.KnapsackItems, stall items in StallUpItem. Clicks during a drag and on
        /// empty cells, UID 0, are ignored.
        /// </summary>
        public void OnPointerClickEvent(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup_OtherPlayer)
            { return; }

            KnapsackGrid[][] k = null;
            KnapsackDataItem dataItem = null;
            if (isKnapsack)
            {
                k = KnapsackGrids;
                if (k[x][y].Data.UID != 0)
                {
                    GlobalDataManager.KnapsackItems.TryGetValue(k[x][y].Data.UID, out KnapsackDataItem item1);
                    dataItem = item1;
                }
            }
            else
            {
                k = StallUpGrids;
                if (k[x][y].Data.UID != 0)
                {
                    // The indexer throws if the UID is not in StallUpItem, so stall cells and
                    // StallUpItem must be filled together, as NewRefreshStallUpItems does.
                    dataItem = StallUpItem[k[x][y].Data.UID];
                }
            }
            if (k[x][y].Data.UID != 0 && !isDroping)
            {
                ShowItemInfo(dataItem, k[x][y], isKnapsack);
            }
        }

        /// <summary>
        /// The popup is anchored at the clicked cell; stall items show the player-shop price,
        /// backpack items the backpack price.
        /// </summary>
        private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid, bool isKnapsack)
        {
            Vector3 pos = Vector3.zero;
            pos = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0f);
            UGUIComponent.Instance.VisibleUI(UIType.KnapsackIntroduceCanvas).GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(dataItem, pos,
                 isKnapsack ? KnapsackIntroduceShowPriceEnum.Knapsack : KnapsackIntroduceShowPriceEnum.PlayerShop, true);
        }

        private void HiddenItemInfo()
        {
            UGUIComponent.Instance.InVisibilityUI(UIType.KnapsackIntroduceCanvas);
        }

        /// <summary>
        /// Asks the server to move the goods from the seller's stall into the local backpack at
        /// (posX, posY); the cells here are not changed by this call.
        /// </summary>
        public void SendBuyPlayerShopGoodsMessage(long shopUUID, long goodsUUID, int posX, int posY)
        {
            //向服务器发送购买物品消息 请求购买摊位上的物品
            Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028 proto = new Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028();
            proto.SellerEntityUUID = shopUUID;
            proto.PurchasedItemUUID = goodsUUID;
            proto.PosInBackpackX = posX;
            proto.PosInBackpackY = posY;
            SessionComponent.Instance.SendMessage(proto);
        }
    }

    /// <summary>
    /// Registers the panel for its UI type: loads the prefab named after the type, wraps it in a UI
    /// and adds the component.
    /// </summary>
    [UIFactory(UIType.StallUpOtherPlayerCanvas)]
    public class StallUpOtherPlayerCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(UIType.StallUpOtherPlayerCanvas.ToABExtension(), UIType.StallUpOtherPlayerCanvas), true);

            ui.AddComponent<StallUpOtherPlayerCanvasComponent>();
            return ui;
        }
    }
}
