/*
 * Drives a stall-setup panel that shows the local role's backpack grid beside an 8 by 14 stall
 * grid. Items can be dragged between the two grids, priced and listed, and item moves are sent to
 * the server as requests. Awake loads both grids from named child objects and wires each cell's
 * pointer events to this component, and OnVisible rebuilds the stall grid from
 * GlobalDataManager.StallKnapsackItems. A drag runs through OnBeginDrag, then Update, which moves
 * the item under the mouse, then OnPointerEnter and OnPointerExit, which compute the target area,
 * and finally OnEndDrag, which hands off to DragItem. The fields originArea, curChooseArea,
 * curDropObj and the two side flags carry one drag across these calls.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ETHotfix
{
    public class StallUpCanvasComponent : Component, IAwake, IUGUIStatus, IUpdate
    {
        /// <summary>
        /// Needs the KnapsackCanvas UI to exist already, because its grid layout and grid objects
        /// are read here. The price popup starts hidden, and LoadGrids runs only after both layouts
        /// have been found.
        /// </summary>
        public void Awake()
        {
            GameObject panel = GetParent<UI>().Panel;
            stallupLayout = panel.transform.Find("bg/StallUpGridParent").gameObject;
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;
            setPriceBg = panel.transform.Find("bg/Popup").gameObject;
            setPriceBg.SetActive(false);
            LoadGrids();

            MonoReference mono = ETModel.UnityEngineExtend.GetMonoReference(panel);
            // The close button and the mask only hide the panel; StallUpCloseBtn is the button
            // that may close the shop.
            mono.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
            mono.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            mono.GetButton("StallUpCloseBtn").onClick.AddSingleListener(OnStallUpCloseBtn);
            mono.GetButton("StallUpConfirmBtn").onClick.AddSingleListener(OnStallUpConfirmBtn);
            mono.GetButton("Btn_y").onClick.AddSingleListener(OnPriceYesBtn);
            mono.GetButton("Btn_n").onClick.AddSingleListener(OnPriceNoBtn);

            stallUpNameInput = mono.GetInputField("StallUpNameInput");
            setPriceInput = mono.GetInputField("PriceInput");

            textGold = panel.transform.Find("bg/Topup/Img_jinbi/Text").GetComponent<Text>();
            textIntegral = panel.transform.Find("bg/Topup/Img_jifen/Text").GetComponent<Text>();
            // Keeps the gold text in step with later coin changes; Dispose removes the same
            // handler.
            Game.EventManager.AddEventHandler<long>("KNAPSACK_COIN_CHANGE", CoinValueChange);
            // Template for the quantity badge. It stays inactive, and AddKnapsackItem clones it
            // under stall items that hold more than one unit.
            topItemCountGo = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UnitEnityTopItemCanvas), UnitEnityTopItemCanvas);
            topItemCountGo.SetActive(false);
        }

        /// <summary>
        /// The IsDisposed check keeps a second call from unregistering the coin handler twice.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            Game.EventManager.RemoveEventHandler<long>("KNAPSACK_COIN_CHANGE", CoinValueChange);

        }

        /// <summary>
        /// Switches the shared knapsack state to stall mode, which every pointer and drag handler
        /// below checks first. It then refreshes both currency texts from the local role and
        /// rebuilds the stall grid. Movement is allowed only while the local role is already
        /// stalling.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Stallup;
            var roleEntity = UnitEntityComponent.Instance.LocalRole;
            textGold.text = roleEntity.Property.ENTITY_PROP_GOLD.ToString();
            textIntegral.text = roleEntity.Property.ENTITY_PROP_SYCEE.ToString();
            NewRefreshStallUpItems();
            if (GlobalDataManager.IsLocalRoleStallUp)
            {
                UGUIComponent.Instance.GetUI("MainCanvas").Panel.GetMonoReference().GetImage("Joystick").gameObject.SetActive(false);
                GlobalDataManager.RoleCanMove = true;
            }
            else
            {
                GlobalDataManager.RoleCanMove = false;
            }
        }

        /// <summary>
        /// Overload taking open arguments, which it ignores. Unlike the parameterless version, it
        /// does not refresh the currency texts, and it turns the joystick on instead of off when
        /// the role is stalling.
        /// </summary>
        public void OnVisible(params object[] data)
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Stallup;
            NewRefreshStallUpItems();

            if (GlobalDataManager.IsLocalRoleStallUp)
            {
                UGUIComponent.Instance.GetUI("MainCanvas").Panel.GetMonoReference().GetImage("Joystick").gameObject.SetActive(true);
                GlobalDataManager.RoleCanMove = true;
            }
            else
            {
                GlobalDataManager.RoleCanMove = false;
            }
        }



        /// <summary>
        /// Leaves stall mode so the grid handlers stop reacting, and recycles every item object on
        /// the stall grid. Movement and the joystick then follow whether the role is still
        /// stalling: a stalling role keeps the joystick hidden and cannot move.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            ClearAll();
            if (GlobalDataManager.IsLocalRoleStallUp)
            {
                UGUIComponent.Instance.GetUI("MainCanvas").Panel.GetMonoReference().GetImage("Joystick").gameObject.SetActive(false);
                GlobalDataManager.RoleCanMove = false;
            }
            else
            {
                UGUIComponent.Instance.GetUI("MainCanvas").Panel.GetMonoReference().GetImage("Joystick").gameObject.SetActive(true);
                GlobalDataManager.RoleCanMove = true;
            }
        }

        /// <summary>
        /// Only hides the panel; the shop state is untouched.
        /// </summary>
        private void OnCloseBtn()
        {
            UGUIComponent.Instance.InVisibilityUI("StallUpCanvas");
        }

        /// <summary>
        /// When no stall is open this just hides the panel; otherwise it asks the server to close
        /// the shop and leaves the panel open.
        /// </summary>
        private void OnStallUpCloseBtn()
        {
            if (!GlobalDataManager.IsLocalRoleStallUp)
            {
                UGUIComponent.Instance.InVisibilityUI("StallUpCanvas");
                return;
            }

            SessionComponent.Instance.SendMessage(new Request_Close_Player_Shop_24031() { });
        }

        /// <summary>
        /// Checks run in order: an already open stall ignores the press, the role level must be at
        /// least 20, the name field must be non-empty, and at least one item must be on the stall
        /// grid. Only then is the open request sent with the typed name.
        /// </summary>
        private void OnStallUpConfirmBtn()
        {
            
            if (GlobalDataManager.IsLocalRoleStallUp)
            {
                return;
            }

            if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL < 20)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "below level 50，stall prohibited！");
                return;
            }

            if (stallUpNameInput.text.Length > 0)
            {
                // The name is stored before the item check, so it is kept even when no request is
                // sent.
                stallUpName = stallUpNameInput.text;
                if (StallUpItem.Count > 0)
                {
                    SessionComponent.Instance.SendMessage(new Request_Open_Player_Shop_24030() { ShopName = stallUpNameInput.text });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "please place goods to open shop");
                }
            }
            else
            {                
                UGUIComponent.Instance.VisibleUI("HintCanvas", "shop name cannot be empty");
            }
        }




        /// <summary>
        /// Confirms the price popup that DragItem opens for a backpack-to-stall drop. The text is
        /// parsed as a decimal and truncated to int, so "12.9" becomes 12, while "0.5" becomes 0
        /// and is refused with a hint. A positive price sends the move using the target area's
        /// top-left cell from curChooseArea.
        /// </summary>
        private void OnPriceYesBtn()
        {
            string priceStr = setPriceInput.text;
            if (priceStr.Length > 0)
            {
                int price = (int)decimal.Parse(priceStr);
                if (price > 0)
                {
                    setPriceBg.SetActive(false);
                    SendMoveKnapsackToStallupKnapsackMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y, price);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "price cannot be empty");
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "price cannot be empty");

            }
        }

        /// <summary>
        /// Cancels a pending listing. curDropObj was cleared at the end of the drag, so it is
        /// fetched again from the origin cell on the side recorded by OnEndDrag. ResetGridObj then
        /// moves it back, since that method ignores a null object, and the object is cleared again
        /// afterwards.
        /// </summary>
        private void OnPriceNoBtn()
        {
            setPriceBg.SetActive(false);
            curDropObj = (originIsKnapsck ? KnapsackGrids : StallUpGrids)[originArea.Point1.x][originArea.Point1.y].GridObj;
            ResetGridObj(originArea, originIsKnapsck);
            curDropObj = null;
        }

        /// <summary>
        /// Handler for KNAPSACK_COIN_CHANGE; only the gold text follows it, while the integral text
        /// is set only in OnVisible.
        /// </summary>
        private void CoinValueChange(long coinValue)
        {
            textGold.text = coinValue.ToString();
        }

        /// <summary>
        /// Walks an 8 by 14 range of the stall grid and recycles each occupied cell's item through
        /// RemoveItem, using the cell's own area data. A multi-cell item's whole footprint is
        /// therefore cleared at the first occupied cell met.
        /// </summary>
        public void ClearLeftPanel()
        {
            for (int i = 0; i < KNAPSACK_LENGTH_X; i++)
            {
                for (int j = 0; j < STALLUP_LENGTH_Y; j++)
                {
                    KnapsackGrid grid = StallUpGrids[i][j];
                    
                    if (grid.isOccupy)
                    {
                        RemoveItem(grid.Data, false, true);
                    }
                }
            }
        }


        /// <summary>
        /// Only the stall grid is cleared; backpack cells are left as they are.
        /// </summary>
        public void ClearAll()
        {
            ClearLeftPanel();
        }

        /// <summary>
        /// 创建物品数据
        /// 比如武器占用长2，宽1，那么startX为0，startY为0，endX则为1， endY则为0
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        public KnapsackGridData CreateGridData(int startX, int startY, int endX, int endY)
        {
            return new KnapsackGridData() { Point1 = new Vector2Int(startX, startY), Point2 = new Vector2Int() { x = endX, y = endY } };
        }

        /// <summary>
        /// Builds area data that covers one cell, with an optional equipment part.
        /// </summary>
        public KnapsackGridData CreateSingleGridData(int x, int y, EquipmentPart EquipmentPart = EquipmentPart.None)
        {
            KnapsackGridData data = new KnapsackGridData() { EquipmentPart = EquipmentPart };
            data.SetSinglePoint(new Vector2Int(x, y));
            return data;
        }

        //增加一件物品
        public void AddKnapsackItem(KnapsackDataItem data, bool isKnapsack)
        {
            // The item's equipment config is looked up by ConfigId; an unknown id is logged and
            // the item is not placed.
            Config_Equipment itemConfig = ConfigComponent.Instance.GetItem<Config_Equipment>(data.ConfigId);
            if (itemConfig == null)
            {
                Log.Error("inventory corresponding item config does not exist:" + data.ConfigId);
                return;
            }

            // The display object depends on the config and the item level. A missing resource is
            // logged and replaced by a fixed fallback object, so the item still shows.
            GameObject itemGo = ResComponentHelper.LoadMyEquipObject(itemConfig, data.ITEM_VALUE_LEVEL);

            if (itemGo == null)
            {
                Log.Error("inventory item missing resource:" + itemConfig.ResName);
                itemGo = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("anheizhishi"), "anheizhishi");
            }

            itemGo.SubUI();

            //以当前位置为起点
            KnapsackGridData index = CreateGridData(data.PosInBackpackX, data.PosInBackpackY, data.PosInBackpackX + data.ITEM_VALUE_X - 1, data.PosInBackpackY + data.ITEM_VALUE_Y - 1);
            // The area built above spans from the stored top-left position to that position plus
            // size minus one; for example, a 2 by 3 item at (1,2) covers (1,2) to (2,4). The UUID,
            // slot and item data ride along for later clicks and drags.
            index.UID = data.UUID;
            index.EquipmentPart = (EquipmentPart)itemConfig.Slot;
            index.itemData = data;
            if (isKnapsack)
            {
                AddKnapsackItem(index, itemGo, true);
            }
            else
            {
                AddKnapsackItem(index, itemGo, false);
            }
        }

        //增加一件物品
        public void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
        {
            // Writes the item into the chosen side's grid. A single-cell item fills one cell and
            // sits on that cell's image, while a larger one fills every cell of its area and sits
            // at the midpoint of its corner cells. Every covered cell stores the same object and
            // area, so any of them can start a drag or a removal.
            KnapsackGrid[][] gridarray = null;
            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }
            // Rotation is reset so a reused or newly loaded object lies flat in the grid.
            go.transform.rotation = Quaternion.identity;
            //重设场景
            if (index.IsSinglePoint)
            {
                gridarray[index.Point1.x][index.Point1.y].GridObj = go;
                gridarray[index.Point1.x][index.Point1.y].IsOccupy = true;
                KnapsackGrid grid = gridarray[index.Point1.x][index.Point1.y];
                // Z is forced to 0, as in GetCenterPos, so every placed object shares one plane.
                go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;
                //堆叠
                if (!isKnapsack)
                {
                    // Only stall items show a count badge, and only when the quantity exceeds 1; a
                    // quantity of 1 hides any badge left on a reused object.
                    if (index.itemData != null && index.itemData.ITEM_VALUE_QUANTITY > 1)
                    {
                        //开启堆叠
                        GameObject topCount = null;
                        // The badge is found by the template's name, so an object that already has
                        // one reuses it instead of gaining a second.
                        for (int i = 0; i < go.transform.childCount; i++)
                        {
                            if (go.transform.GetChild(i).name == topItemCountGo.name)
                            {
                                topCount = go.transform.GetChild(i).gameObject;
                            }
                        }
                        if (topCount == null)
                        {

                            // A new badge is a clone named like the template, so the search above
                            // finds it next time; it takes the template's scale and is offset by
                            // -0.5 on z.
                            topCount = GameObject.Instantiate(topItemCountGo);
                            topCount.name = topItemCountGo.name;
                            topCount.transform.SetParent(go.transform);
                            topCount.transform.localPosition = new Vector3(0, 0, -0.5f);
                            topCount.transform.localScale = topItemCountGo.transform.localScale;
                        }
                        topCount.gameObject.SetActive(true);
                        topCount.GetComponentInChildren<UnityEngine.UI.Text>().text = index.itemData.ITEM_VALUE_QUANTITY.ToString();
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
                // Cells come from GetAreaGrids with isLog set; an out-of-range area yields no
                // cells, so no cell is marked occupied.
                foreach (var grid in GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, true))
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

        //删除一件物品
        public void RemoveItem(KnapsackGridData index, bool isKnapsack, bool isRecycle = false)
        {
            // Undoes AddKnapsackItem on one side: each covered cell loses its object, occupancy,
            // part and UID, where 0 means empty, as OnPointerClickEvent tests. The object is
            // recycled only when isRecycle is true; otherwise it stays in the scene for the
            // caller.
            KnapsackGrid[][] gridarray = null;
            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }
            GameObject go = null;
            if (index.IsSinglePoint)
            {
                go = gridarray[index.Point1.x][index.Point1.y].GridObj;
                gridarray[index.Point1.x][index.Point1.y].GridObj = null;
                gridarray[index.Point1.x][index.Point1.y].IsOccupy = false;
                gridarray[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                gridarray[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                foreach (var grid in GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack))
                {
                    // Every covered cell holds the same object, so any non-null one is the item's
                    // object.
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
            if ((go != null) & isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(go);
            }
        }

        /// <summary>
        /// Rebuilds the stall grid from the global per-role stall lists. The grid and the local
        /// UUID map are emptied first, then each item under the local role's UID is registered by
        /// UUID and placed at its stored position. A missing or null list leaves the stall empty.
        /// </summary>
        public void NewRefreshStallUpItems()
        {
            ClearAll();
            StallUpItem.Clear();
            if (GlobalDataManager.StallKnapsackItems.TryGetValue(GlobalDataManager.LocalRoleUID, out List<KnapsackDataItem> globalItems))
            {
                if (globalItems != null)
                {
                    for (int i = 0; i < globalItems.Count; i++)
                    {
                        KnapsackDataItem data = globalItems[i];
                        // Dictionary.Add throws on a repeated key, so each UUID may appear only
                        // once in the list.
                        StallUpItem.Add(data.UUID, data);
                        AddKnapsackItem(data, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the area is blocked, either because it falls outside the grid, where
        /// GetAreaGrids gives no cells, or because a cell is occupied by an item other than the one
        /// being dragged. Cells carrying originArea.UID do not count, so an item can be shifted
        /// onto part of its own footprint.
        /// </summary>
        public bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            bool isContain = false;
            List<KnapsackGrid> grids = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
            if (grids.Count <= 0)
            {
                return true;
            }
            foreach (var grid in grids)
            {
                if (grid.IsOccupy && this.originArea.UID != grid.Data.UID)
                {
                    isContain = true;
                }
            }
            return isContain;
        }

        /// <summary>
        /// Returns the midpoint between the start and end cells' image positions, with z set to 0.
        /// With the start at x=0 and the end at x=2, the direction is (2,0), half the distance is
        /// 1, and the result is x=1. When both cells are the same, the direction normalizes to zero
        /// and the start position is returned.
        /// </summary>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            KnapsackGrid[][] gridarray = null;

            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }

            Transform startT = gridarray[startX][startY].Image.transform;
            Transform endT = gridarray[endX][endY].Image.transform;
            Vector3 dirVec = endT.position - startT.position;
            float distance = Vector3.Distance(startT.position, endT.position) / 2;
            Vector3 centerVec = startT.position + dirVec.normalized * distance;
            centerVec.z = 0;
            return centerVec;
        }

        /// <summary>
        /// Collects the cells of an inclusive area on the chosen side, checked against 8 by 8 for
        /// the backpack and 8 by 14 for the stall. Any corner out of range gives an empty list,
        /// which callers read as leaving the grid; a start past the end also gives no cells.
        /// </summary>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
        {
            KnapsackGrid[][] gridarray = null;

            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }

            List<KnapsackGrid> grids = new List<KnapsackGrid>();

            if (isKnapsack)
            {
                if ((startX >= KNAPSACK_LENGTH_X) ||
                    (endX >= KNAPSACK_LENGTH_X) ||
                    (startY >= KNAPSACK_LENGTH_Y) ||
                    (endY >= KNAPSACK_LENGTH_Y) ||
                    (startX < 0) ||
                    (endX < 0) ||
                    (startY < 0) ||
                    (endY < 0))
                {
                    return grids;
                }
            }
            else
            {
                if ((startX >= STALLUP_LENGTH_X) ||
                  (endX >= STALLUP_LENGTH_X) ||
                  (startY >= STALLUP_LENGTH_Y) ||
                  (endY >= STALLUP_LENGTH_Y) ||
                  (startX < 0) ||
                  (endX < 0) ||
                  (startY < 0) ||
                  (endY < 0))
                {
                    return grids;
                }
            }

            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    // Any failure while reading a cell is logged with its indices and turns the
                    // whole result into an empty list, the same signal as an out-of-range area.
                    try
                    {
                        grids.Add(gridarray[i][j]);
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
        /// Moves the object held in curDropObj back onto an area: to the cell's image position for
        /// one cell, or to the corner midpoint otherwise. It does nothing while curDropObj is null,
        /// so callers must set it first.
        /// </summary>
        public void ResetGridObj(KnapsackGridData data, bool isKnapsack)
        {
            if (curDropObj == null)
            {
                return;
            }
            KnapsackGrid[][] gridarray = null;
            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }
            if (data.IsSinglePoint)
            {
                Vector3 point = gridarray[data.Point1.x][data.Point2.y].Image.transform.position;
                point.z = 0;
                curDropObj.transform.position = point;
            }
            else
            {
                Vector3 center = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, isKnapsack);
                curDropObj.transform.position = center;
            }

        }

        /// <summary>
        /// Cells are identified by child names of the form "a_b", parsed with int.Parse. Backpack
        /// cells are taken from the knapsack canvas and stored at [a][b]. Stall cells are built
        /// here from their Image and stored at [b][a], so a stall cell named "3_5" lands at
        /// StallUpGrids[5][3]. Each cell registers its pointer events with the same indices it is
        /// stored under.
        /// </summary>
        private void LoadGrids()
        {
            //加载背包grids
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject child = KnapsackLayout.transform.GetChild(i).gameObject;
                string[] xy = child.name.Split('_');
                int v1 = int.Parse(xy[0]);
                int v2 = int.Parse(xy[1]);
                KnapsackGrids[v1][v2] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(v1, v2);
                RegisterEvent(v1, v2, true, child);
            }
            //加载摆摊grids
            for (int i = 0; i < stallupLayout.transform.childCount; i++)
            {
                GameObject child = stallupLayout.transform.GetChild(i).gameObject;
                string[] xy = child.name.Split('_');
                int v1 = int.Parse(xy[0]);
                int v2 = int.Parse(xy[1]);
                KnapsackGrid item = new KnapsackGrid() { GridObj = null, Image = child.GetComponent<Image>(), IsOccupy = false };
                StallUpGrids[v2][v1] = item;
                RegisterEvent(v2, v1, false, child);
            }
        }

        /// <summary>
        /// While a drag is active, the held object follows the mouse, converted through the UI
        /// camera and flattened to z = 0.
        /// </summary>
        public void Update()
        {
            if (isDroping)
            {
                Vector3 point = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                point.z = 0;
                curDropObj.transform.position = point;
            }
        }

        #region 注册事件

        /// <summary>
        /// Each lambda captures this cell's x, y and side, so every handler knows which cell raised
        /// it.
        /// </summary>
        public void RegisterEvent(int x, int y, bool isKnapsack, GameObject go)
        {
            UGUITriggerProxy MyEdragEvent = go.GetComponent<UGUITriggerProxy>();
            MyEdragEvent.OnBeginDragEvent += () => { OnBeginDrag(x, y, isKnapsack); };
            MyEdragEvent.OnEndDragEvent += () => { OnEndDrag(x, y, isKnapsack); };
            MyEdragEvent.OnPointerEnterEvent += () => { OnPointerEnter(x, y, isKnapsack); };
            MyEdragEvent.OnPointerExitEvent += () => { OnPointerExit(x, y, isKnapsack); };
            MyEdragEvent.OnPointerClickEvent += () => { OnPointerClickEvent(x, y, isKnapsack); };
        }

        /// <summary>
        /// Starts a drag only in stall mode and only from an occupied cell. The cell's area becomes
        /// originArea and is copied into curChooseArea as the default target. The cell's object
        /// becomes curDropObj, and any item info popup is hidden.
        /// </summary>
        public void OnBeginDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup)
            {
                return;
            }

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
            // The start side is stored here; OnPointerEnter later overwrites it with the side
            // under the pointer.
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
                curDropObj = StallUpGrids[x][y].GridObj;
            }

            isDroping = true;

            HiddenItemInfo();
        }

        /// <summary>
        /// Finishes a drag started in stall mode. originIsKnapsck takes the side of the cell whose
        /// end-drag handler fired, while chooseIsKnapsck still holds the side last entered, so
        /// DragItem receives them as the from and to sides. The dragged UID is copied onto the
        /// target area first, and the drag state is cleared afterwards, whatever DragItem decided.
        /// </summary>
        public void OnEndDrag(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup)
            {
                return;
            }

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
        /// Decides a drop in order. Leaving the grids, an already open stall, a
        /// backpack-to-backpack move or a blocked target each put the object back at its origin. A
        /// backpack item that may go on the stall opens the price popup and waits. A stall item is
        /// sent to the server, either back into the backpack or to a new stall position.
        /// </summary>
        private void DragItem(bool fromIsKnapsack, bool toIsKnapsack, bool isExitGrids)
        {
            if (isExitGrids)
            {
                ResetGridObj(originArea, fromIsKnapsack);
                return;
            }
            if (GlobalDataManager.IsLocalRoleStallUp)
            {
                ResetGridObj(originArea, fromIsKnapsack);
                UGUIComponent.Instance.VisibleUI("HintCanvas", "You cannot drag items while setting up a stall");
                return;
            }
            // Moving within the backpack is not done here; the item is put back where it came
            // from.
            if (fromIsKnapsack && toIsKnapsack)
            {
                ResetGridObj(originArea, fromIsKnapsack);
                return;
            }

            if (IsTargetGridOccupy(toIsKnapsack))
            {
                ResetGridObj(originArea, fromIsKnapsack);
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");
                return;
            }

            if (fromIsKnapsack)
            {
                // The item is looked up in the global backpack map by the dragged UID. The hint
                // chosen explains why CanPutInStall refused it, checking in-use before bound.
                KnapsackDataItem data = GlobalDataManager.KnapsackItems[originArea.UID];
              
                if (data == null || !data.CanPutInStall())
                {
                    if (data.IsUsing())
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Items in use cannot be placed on the stall");
                    }
                    else if (data.IsBind())
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Bound items cannot be placed on the stall");
                    }
                    else
                    {
                        UGUIComponent.Instance.VisibleUI("HintCanvas", "Item cannot be placed on the stall");
                    }
                    ResetGridObj(originArea, fromIsKnapsack);
                    return;
                }

                // A backpack drop that reaches this point targets the stall. The move is sent only
                // after the price is confirmed in OnPriceYesBtn, using curChooseArea as it stands
                // at that time.
                if (!toIsKnapsack)
                {
                    setPriceBg.SetActive(true);
                    setPriceInput.text = "";
                }
            }
            else
            {
                // Stall items move with no price step; the target's top-left cell is sent as the
                // new position.
                if (toIsKnapsack)
                {
                    SendMoveStallupToKnapsackMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                    return;
                }
                SendMoveStallupItemMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
            }
        }

        /// <summary>
        /// A single-cell item tests only the target cell, with no exemption for itself; a larger
        /// item goes through ContainGridObj, which also treats an out-of-range area as occupied.
        /// </summary>
        public bool IsTargetGridOccupy(bool toIsKnapsack)
        {
            bool isTargetGridOccupy = false;
            if (originArea.IsSinglePoint)
            {
                KnapsackGrid[][] gridarray = null;
                if (toIsKnapsack)
                {
                    gridarray = KnapsackGrids;
                }
                else
                {
                    gridarray = StallUpGrids;
                }
                isTargetGridOccupy = gridarray[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy;

            }
            else
            {
                isTargetGridOccupy = ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, toIsKnapsack);
            }
            return isTargetGridOccupy;
        }

        /// <summary>
        /// Hover handler that tracks the drop target and highlights it. For a single-cell item the
        /// hovered cell is the target. For a larger item the pointer cell is shifted by
        /// GetCenterGrid and the item's shape is laid out from there; for example, origin
        /// (2,3)-(3,5) gives offset (0,-1), so hovering (4,4) targets (4,3)-(5,5). An area that
        /// leaves the grid marks the pointer as outside, which makes DragItem put the item back.
        /// </summary>
        public void OnPointerEnter(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup)
            {
                return;
            }

            isExitGrid = false;
            KnapsackGrid[][] gridarray = null;
            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }
            chooseIsKnapsck = isKnapsack;

            if (originArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));

                gridarray[x][y].ReadyColor();
            }
            else
            {
                var offset = GetCenterGrid();
                x += offset.x;
                y += offset.y;
                var selectGrid = new Vector2Int(x, y) - originArea.Point1;
                var tPoint2Pos = originArea.Point2 + selectGrid;

                
                var grids = GetAreaGrids(x, y, tPoint2Pos.x, tPoint2Pos.y, isKnapsack);
                // If the shifted area leaves the grid, nothing is highlighted and the pointer
                // counts as outside every cell.
                if (grids.Count <= 0)
                {
                    isExitGrid = true;
                    return;
                }

                foreach (var grid in grids)
                {
                    grid.ReadyColor();
                }

                curChooseArea.Point1 = new Vector2Int(x, y);
                curChooseArea.Point2 = new Vector2Int(tPoint2Pos.x, tPoint2Pos.y);
            }
            // The target area never keeps an equipment part.
            curChooseArea.EquipmentPart = EquipmentPart.None;
        }

        /// <summary>
        /// Half of Point1 minus Point2, truncated toward zero by the int cast; for (2,3)-(3,5) the
        /// difference (-1,-2) becomes (0,-1).
        /// </summary>
        private Vector2Int GetCenterGrid()
        {
            var distence = originArea.Point1 - originArea.Point2;
            distence = new Vector2Int((int)(distence.x / 2f), (int)(distence.y / 2f));
            return distence;
        }

        /// <summary>
        /// Undoes the highlight from OnPointerEnter by recomputing the same area from the same
        /// cell, and marks the pointer as outside until the next enter.
        /// </summary>
        public void OnPointerExit(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup)
            {
                return;
            }

            isExitGrid = true;

            KnapsackGrid[][] gridarray = null;
            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
            }
            else
            {
                gridarray = StallUpGrids;
            }

            if (originArea.IsSinglePoint)
            {
                gridarray[x][y].ResetColor();
                return;
            }

            var offset = GetCenterGrid();
            x += offset.x;
            y += offset.y;

            Vector2Int selectGrid = new Vector2Int(x, y) - originArea.Point1;
            Vector2Int tPoint2Pos = originArea.Point2 + selectGrid;

            foreach (var grid in GetAreaGrids(x, y, tPoint2Pos.x, tPoint2Pos.y, isKnapsack))
            {
                grid.ResetColor();
            }
        }

        /// <summary>
        /// In stall mode, a click on a filled cell opens the item info popup, but not while a drag
        /// is active. Backpack items come from the global backpack map, where a missing UID gives
        /// null data. Stall items come from StallUpItem by indexer, so the UID must be present
        /// there.
        /// </summary>
        public void OnPointerClickEvent(int x, int y, bool isKnapsack)
        {

            if (GlobalDataManager.knapsackState != KnapsackState.KS_Stallup)
            {
                return;
            }

            KnapsackGrid[][] gridarray = null;
            KnapsackDataItem data = null;

            if (isKnapsack)
            {
                gridarray = KnapsackGrids;
                if (gridarray[x][y].Data.UID != 0)
                {
                    GlobalDataManager.KnapsackItems.TryGetValue(gridarray[x][y].Data.UID, out KnapsackDataItem itemData);
                    data = itemData;
                }
            }
            else
            {
                gridarray = StallUpGrids;
                if (gridarray[x][y].Data.UID != 0)
                {
                    data = StallUpItem[gridarray[x][y].Data.UID];
                }
            }

            if ((gridarray[x][y].Data.UID != 0) && (!isDroping))
            {
                ShowItemInfo(data, gridarray[x][y], isKnapsack);
            }
        }

        /// <summary>
        /// The popup is placed at the cell's image position with z = 0, and it shows the stall
        /// price mode only for stall items.
        /// </summary>
        private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid, bool isKnapsack)
        {
            Vector3 point = Vector3.zero;
            point = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
            UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas", new object[] { }).GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(dataItem, point, isKnapsack ? KnapsackIntroduceShowPriceEnum.None : KnapsackIntroduceShowPriceEnum.Stallup, true);
        }

        private void HiddenItemInfo()
        {
            UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
        }

        #endregion

        #region 发送信息

        /// <summary>
        /// Backpack move request carrying the item's new top-left cell.
        /// </summary>
        public void SendMoveKnapsackItemMessage(long uid, int startX, int startY)
        {
            Request_Move_The_Location_Of_Item_In_The_Backpack_24006 request = new Request_Move_The_Location_Of_Item_In_The_Backpack_24006();
            request.ItemUUID = uid;
            request.PosInBackpackX = startX;
            request.PosInBackpackY = startY;
            SessionComponent.Instance.SendMessage(request);
        }

        /// <summary>
        /// Moves an item to another top-left cell inside the shop.
        /// </summary>
        public void SendMoveStallupItemMessage(long uid, int startX, int startY)
        {
            Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026 request = new Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026();
            request.MovedItemUUID = uid;
            request.PosInShopX = startX;
            request.PosInShopY = startY;
            SessionComponent.Instance.SendMessage(request);
        }

        /// <summary>
        /// Returns a stall item to the backpack at the given top-left cell.
        /// </summary>
        public void SendMoveStallupToKnapsackMessage(long uid, int startX, int startY)
        {
            Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024 request = new Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024();
            request.MovedItemUUID = uid;
            request.PosInBackpackX = startX;
            request.PosInBackpackY = startY;
            SessionComponent.Instance.SendMessage(request);
        }

        /// <summary>
        /// Lists a backpack item in the shop at the given top-left cell for the given whole-number
        /// price.
        /// </summary>
        public void SendMoveKnapsackToStallupKnapsackMessage(long uid, int startX, int startY, int price)
        {
            Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022 request = new Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022();
            request.MovedItemUUID = uid;
            request.PosInShopX = startX;
            request.PosInShopY = startY;
            request.Price = price;
            SessionComponent.Instance.SendMessage(request);
        }

        /// <summary>
        /// Checks whether the dragged stall item can land on the backpack target. For a single
        /// cell, the backpack cell must be free; the method then logs the item and sends a buy
        /// request with stallUpPlayerUID as the seller. A blocked target shows a hint and moves the
        /// object back. A larger item is checked against the backpack with ContainGridObj.
        /// </summary>
        public void OtherPlayerStallupToKnapsck()
        {
            bool isTargetGridOccupy = false;
            if (originArea.IsSinglePoint)
            {
                if (!KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
                {
                    StallUpItem.TryGetValue(originArea.UID, out KnapsackDataItem data);
                    Debug.Log("Recovered item from stall configId:" + data.ConfigId
                        + "   UUID:" + data.UUID + "  Value: " + data.ITEM_VALUE_PRICE);
                    SendBuyGoodsMessage(stallUpPlayerUID, originArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");
                    ResetGridObj(originArea, isTargetGridOccupy);
                    return;
                }
            }
            else
            {
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, true))
                {
                    ResetGridObj(originArea, isTargetGridOccupy);
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");
                    return;
                }
                StallUpItem.TryGetValue(originArea.UID, out var data);
            }
        }

        /// <summary>
        /// Buy request naming the seller, the item, and the backpack cell that should receive it.
        /// </summary>
        public void SendBuyGoodsMessage(long shopUUID, long goodsUUID, int posX, int posY)
        {
            Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028 request = new Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028();
            request.SellerEntityUUID = shopUUID;
            request.PurchasedItemUUID = goodsUUID;
            request.PosInBackpackX = posX;
            request.PosInBackpackY = posY;
            SessionComponent.Instance.SendMessage(request);
        }

        #endregion

        /// <summary>
        /// Grid sizes, indexed [x][y]: the backpack is 8 by 8 and the stall is 8 columns by 14
        /// rows. GetAreaGrids checks bounds against these.
        /// </summary>
        public const int KNAPSACK_LENGTH_X = 8;
        public const int KNAPSACK_LENGTH_Y = 8;
        public const int STALLUP_LENGTH_X = 8;
        public const int STALLUP_LENGTH_Y = 14;

        /// <summary>
        /// True between OnBeginDrag and OnEndDrag; while it is set, Update moves curDropObj and
        /// clicks do not open item info.
        /// </summary>
        private bool isDroping = false;
        /// <summary>
        /// Object being dragged; ResetGridObj does nothing while it is null.
        /// </summary>
        private GameObject curDropObj = null;

        /// <summary>
        /// Side of the cell whose end-drag handler fired, used as the from side in DragItem and by
        /// OnPriceNoBtn.
        /// </summary>
        private bool originIsKnapsck = false;
        /// <summary>
        /// Side of the last hovered cell, used as the to side in DragItem.
        /// </summary>
        private bool chooseIsKnapsck = false;

        private const string UnitEnityTopItemCanvas = "UnitEnityTopItemCanvas";
        private GameObject topItemCountGo;

        /// <summary>
        /// The row count uses KNAPSACK_LENGTH_X, which equals STALLUP_LENGTH_X; the constructor
        /// gives each row 14 cells.
        /// </summary>
        private KnapsackGrid[][] StallUpGrids = new KnapsackGrid[KNAPSACK_LENGTH_X][];
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LENGTH_X][];
        /// <summary>
        /// Stall items keyed by UUID and filled by NewRefreshStallUpItems; OnStallUpConfirmBtn
        /// requires it to be non-empty, and clicks on stall cells read from it.
        /// </summary>
        private Dictionary<long, KnapsackDataItem> StallUpItem = new Dictionary<long, KnapsackDataItem>();
        private long stallUpPlayerUID;
        private string stallUpName;
        private bool isStallUp = false;

        /// <summary>
        /// Allocates every row up front, so LoadGrids can write cells by index during Awake.
        /// </summary>
        public StallUpCanvasComponent()
        {
            for (int i = 0; i < StallUpGrids.Length; i++)
            {
                StallUpGrids[i] = new KnapsackGrid[STALLUP_LENGTH_Y];
            }
            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LENGTH_Y];
            }
        }
        private GameObject KnapsackLayout;
        private GameObject stallupLayout;
        private GameObject setPriceBg;

        private InputField stallUpNameInput;
        private InputField setPriceInput;
        private Text textGold, textIntegral;

        /// <summary>
        /// Target area of the current drag, updated on hover and sent as the destination.
        /// </summary>
        private KnapsackGridData curChooseArea = new KnapsackGridData();
        /// <summary>
        /// Area of the item where the drag began, shared by every cell that item covers; its UID
        /// exempts the item's own cells from the occupancy test.
        /// </summary>
        private KnapsackGridData originArea = new KnapsackGridData();
        /// <summary>
        /// Starts true, so a drop made before any cell was entered puts the item back.
        /// </summary>
        private bool isExitGrid = true;

    }
}
