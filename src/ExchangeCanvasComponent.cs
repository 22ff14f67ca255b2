/*
 * Runs the player-to-player trade window. It lays out three cell grids: the player's knapsack
 * (8×8, taken from the knapsack canvas), the player's own offer (8×4) and the other party's offer
 * (8×4). Items can be dragged between the knapsack and the own offer, and each such move sends an
 * add or remove trade request. Pointer handlers on every cell share the drag state: begin-drag
 * records the picked item's area, enter and exit highlight and compute the target area, and
 * end-drag moves the item or snaps it back. Gold input, the confirm toggle and the partner's gold
 * and confirmation events keep the offer's money and confirmation in step. OnVisible must run
 * first, because every pointer handler is gated on the exchange knapsack state it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ETModel;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace ETHotfix
{
    public class ExchangeCanvasComponent : Component, IAwake ,IUGUIStatus
    {
        /// <summary>
        /// Entity id of the trading partner, parsed from the first OnVisible argument and used to
        /// read its level; zeroed when the window hides.
        /// </summary>
        private long exchangeroleUUId;
        MonoReference monoReference;
        /// <summary>
        /// Knapsack cells indexed [x][y] with x and y below 8; LoadGrids fills them from the
        /// knapsack canvas's GetGrid instead of creating new cells.
        /// </summary>
        private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LEGNTH_X][];
        /// <summary>
        /// Own offer cells, indexed [x][y] with x below EXCHANGE_X (8) and y below EXCHANGE_Y (4).
        /// </summary>
        private KnapsackGrid[][] MyExchangeGrids = new KnapsackGrid[EXCHANGE_X][];
        /// <summary>
        /// Other party's offer cells, same shape; their items can be inspected by click but
        /// OnBeginDrag never starts a drag from them.
        /// </summary>
        private KnapsackGrid[][] OtherExchangeGrids = new KnapsackGrid[EXCHANGE_X][];

        private Text otherName;
        private Text otherMoney;
        private Text otherZhangMeng;
        private Text otherLev;
        private Text myName;

        private Text togText;
        private InputField myMoney;
        private Toggle Tog_Confirm;
        private Text confirm;
        /// <summary>
        /// Last accepted gold text; ChangePrice writes it back into the input field whenever a new
        /// value is rejected.
        /// </summary>
        private string curInputMoney;
        /// <summary>
        /// True while the other party has confirmed (set by ShoeExchangeTip); ChangePrice then
        /// refuses gold edits.
        /// </summary>
        private bool iscanChange;
        private Transform otherGrids;
        private Transform myGrids;
        private Transform KnapsackLayout;
        /// <summary>
        /// Target area computed while hovering: the corner points Point1 and Point2 of the cells
        /// the dragged item would cover. OnEndDrag gives it the dragged item's UID.
        /// </summary>
        KnapsackGridData curChooseArea = new KnapsackGridData();
        /// <summary>
        /// Area data of the cell where the current drag began. Every cell of a multi-cell item
        /// carries the item's full corners, so this describes the whole item and decides
        /// single-cell versus area handling in every handler.
        /// </summary>
        KnapsackGridData originArea = new KnapsackGridData();
        public const int KNAPSACK_LEGNTH_X = 8;
        public const int KNAPSACK_LEGNTH_Y = 8;
        public const int EXCHANGE_X = 8;
        public const int EXCHANGE_Y = 4;
         
        /// <summary>
        /// True from a successful OnBeginDrag until OnEndDrag finishes; OnEndDrag does nothing
        /// without it, and clicks show no item info while it is set.
        /// </summary>
        private bool isDroping;
        /// <summary>
        /// True when the pointer last left a cell, entered the other party's grid, or entered a
        /// cell whose shifted area did not fit; OnEndDrag then snaps the item back instead of
        /// moving it.
        /// </summary>
        bool isExitGrid = true;
        /// <summary>
        /// Visual object of the item being dragged; the move helpers place it on the drop cells or
        /// ResetGridObj puts it back.
        /// </summary>
        GameObject curDropObj;
        /// <summary>
        /// Whether the last cell the pointer entered belongs to the knapsack; OnEndDrag uses it as
        /// the drop side.
        /// </summary>
        private bool chooseIsKnapsck;
        /// <summary>
        /// Overlay image whose raycastTarget is switched on while the local player has confirmed
        /// the trade.
        /// </summary>
        private Image Mask;
        /// <summary>
        /// Allocates only the rows of each jagged grid; the cell objects come from LoadGrids in
        /// Awake, so the grids hold nulls until then.
        /// </summary>
        public ExchangeCanvasComponent()
        {
            for (int i = 0; i < KnapsackGrids.Length; i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LEGNTH_Y];
                    
            }
            for (int i = 0; i < MyExchangeGrids.Length; i++)
            {
                MyExchangeGrids[i] = new KnapsackGrid[EXCHANGE_Y];
                    
            }
            for (int i = 0; i < OtherExchangeGrids.Length; i++)
            {
                OtherExchangeGrids[i] = new KnapsackGrid[EXCHANGE_Y];
                    
            }
        }
        public void Awake()
        {
            // All widgets are looked up by name on the panel's MonoReference, so these names must
            // match the prefab.
            monoReference = this.GetParent<UI>().Panel.GetMonoReference();
            otherName = monoReference.GetText("name");
            otherMoney = monoReference.GetText("money");
            otherZhangMeng = monoReference.GetText("zhanmeng");
            otherLev = monoReference.GetText("lev");
            myName = monoReference.GetText("myName");
            myMoney = monoReference.GetInputField("mymoney");
            // Every change of the gold field's text, including the text ChangePrice writes itself,
            // goes through ChangePrice.
            myMoney.onValueChanged.AddListener(ChangePrice);
            confirm = monoReference.GetText("confirm");
            confirm.text = "Other player hasn’t confirmed. Proceed with trade?";
            Mask = monoReference.GetImage("Mask");
            // The mask starts out not catching raycasts; ConfirmExchange switches this together
            // with the confirm toggle.
            Mask.raycastTarget = false;
            Tog_Confirm = monoReference.GetToggle("Tog_Confirm");
            Tog_Confirm.onValueChanged.AddSingleListener(ConfirmExchange);
            togText = monoReference.GetText("Label");
            otherGrids = monoReference.GetGameObject("ShopGridParent").transform;
            myGrids = monoReference.GetGameObject("MyGridParent").transform;
            // The knapsack canvas must already exist, because its Grids2 transform holds the
            // knapsack cells this window reuses and LoadGrids walks it.
            KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2.transform;

            // Runs after all transforms above are resolved, since it walks their children.
            LoadGrids();
            // The other party's gold and confirmation arrive as events; both handlers are removed
            // again in Dispose.
            Game.EventManager.AddEventHandler<long>("ChangeGold", ChangeOherMoney);
            Game.EventManager.AddEventHandler<bool>("ConfirmExchange", ShoeExchangeTip);
        }

        /// <summary>
        /// Handles the partner's confirmation event and the reset in OnVisible: besides switching
        /// the prompt, it sets iscanChange, which locks the gold input while the partner has
        /// confirmed.
        /// </summary>
        private void ShoeExchangeTip(bool isshow)
        {
            iscanChange = isshow;
            if (isshow)
            {
                confirm.text = "Other player confirmed. Confirm trade?";
            }
            else
            {
                confirm.text = "Other player hasn’t confirmed. Proceed with trade?";
            }
           
        }

        /// <summary>
        /// Listener of the confirm toggle: checking it sends the confirm request and turns the
        /// mask's raycast on, unchecking sends the cancel request and turns it off; the label
        /// always offers the opposite action.
        /// </summary>
        private void ConfirmExchange(bool isexchange)
        {
            if (isexchange)
            {
                SessionComponent.Instance.SendMessage(new Request_Confirm_Trade_24214());
                togText.text = "Cancel trade";
                Mask.raycastTarget = true;
            }
            else
            {
                SessionComponent.Instance.SendMessage(new Request_Cancel_Trade_Confirm_24216());
                togText.text = "Confirm trade";
                Mask.raycastTarget = false;
            }
            
        }

        /// <summary>
        /// Clearing the toggle goes through its value-changed listener, so when it was on this also
        /// sends the cancel request via ConfirmExchange(false).
        /// </summary>
        public void RestChange()
        {
            Tog_Confirm.isOn = false;
        }

        /// <summary>
        /// Validates each gold entry: the value must parse as a non-negative long and is capped at
        /// the local role's gold; rejected text is replaced by curInputMoney and nothing is sent.
        /// </summary>
        private void  ChangePrice(string price)
        {
            // Once the partner has confirmed, any edit is undone with a hint.
            if (iscanChange)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "The other party has confirmed the trade. Zen can no longer be modified");
                myMoney.text = curInputMoney;
                return;
            }
            // An empty field is accepted silently: no request is sent and curInputMoney keeps the
            // previous value.
            if (price != string.Empty)
            {
                if (!long.TryParse(price, out var inputGold) || inputGold < 0)
                {
                    myMoney.text = curInputMoney;
                    return;
                }
                // Example: with 500 gold, typing 800 replaces the text with 500, stores it as
                // curInputMoney and sends 500.
                if (inputGold > UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD)
                {
                    myMoney.text = UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD.ToString();
                    curInputMoney = myMoney.text;
                }
                else
                {
                    curInputMoney = price;
                    myMoney.text = price;
                }
                // The amount sent is read back from the field, so it is the capped value, not the
                // typed one.
                SessionComponent.Instance.SendMessage(new Request_Trade_Reset_Gold_Coin_24205() { Gold = int.Parse(myMoney.text) });
            }
            }
        
        /// <summary>
        /// Handler of the ChangeGold event; shows the amount of gold the other party offers.
        /// </summary>
        public void ChangeOherMoney(long money)
        {
            otherMoney.text = money.ToString();
        }

        /// <summary>
        /// Binds the three grids to their UI cells, whose names must be two integers joined by an
        /// underscore.
        /// </summary>
        void LoadGrids()
        {
            for (int i = 0; i < KnapsackLayout.childCount; i++)
            {
                var item = KnapsackLayout.transform.GetChild(i).gameObject;
                var idx = item.name.Split('_');
                var p1 = int.Parse(idx[0]);
                var p2 = int.Parse(idx[1]);
                // Knapsack cells are named x_y and taken from the knapsack canvas, not created
                // here.
                KnapsackGrids[p1][p2] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(p1, p2);
                RegisterEvent(p1, p2, GridType.Knapsack, item);
            }
            for (int i = 0; i < myGrids.childCount; i++)
            {
                var item = myGrids.transform.GetChild(i).gameObject;
                var idx = item.name.Split('_');
                var p1 = int.Parse(idx[0]);
                var p2 = int.Parse(idx[1]);
                KnapsackGrid grid = new KnapsackGrid()
                {
                    GridObj = null,
                    Image =item.GetComponent<Image>(),
                    IsOccupy = false,
                };
                // Offer cells are named y_x, so the parts are swapped: a child named 2_5 becomes
                // MyExchangeGrids[5][2], and its first part must be below EXCHANGE_Y.
                MyExchangeGrids[p2][p1] = grid;
                RegisterEvent(p2, p1, GridType.MyExchange, item);
            }
            for (int i = 0; i < otherGrids.childCount; i++)
            {
                var item = otherGrids.transform.GetChild(i).gameObject;
                var idx = item.name.Split('_');
                var p1 = int.Parse(idx[0]);
                var p2 = int.Parse(idx[1]);
                KnapsackGrid grid = new KnapsackGrid()
                {
                    GridObj = null,
                    Image = item.GetComponent<Image>(),
                    IsOccupy = false,
                };
                // Same swapped y_x naming as the own offer grid.
                OtherExchangeGrids[p2][p1] = grid;
                RegisterEvent(p2, p1, GridType.OtherExchang, item); 
            }
        }


        /// <summary>
        /// Each lambda captures its own cell coordinates and grid type, so all five pointer
        /// callbacks know which cell raised them.
        /// </summary>
        public void RegisterEvent(int x, int y, GridType gridType, GameObject go)
        {
            var trigger2d = go.GetComponent<UGUITriggerProxy>();
            trigger2d.OnBeginDragEvent += () => { OnBeginDrag(x, y, gridType); };
            trigger2d.OnEndDragEvent += () => { OnEndDrag(x, y, gridType); };
            trigger2d.OnPointerEnterEvent += () => { OnPointerEnter(x, y, gridType); };
            trigger2d.OnPointerExitEvent += () => { OnPointerExit(x, y, gridType); };
            trigger2d.OnPointerClickEvent += () => { OnPointerClickEvent(x, y, gridType); };
        }

        /// <summary>
        /// Shows the item info popup for an occupied cell (UID not 0) unless a drag is in progress.
        /// The item data is looked up in the collection matching the grid: KnapsackItems,
        /// MyExchangeItems or OtherExchangeItems.
        /// </summary>
        private void OnPointerClickEvent(int x, int y, GridType gridType)
        {
            // Every pointer handler returns at once unless the trade window is open; this matters
            // because the knapsack cells also belong to the knapsack canvas.
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Exchange)
                return;
            KnapsackGrid[][] grids = null;
            KnapsackDataItem dataItem = null;
            switch (gridType)
            {
                case GridType.Null:
                    return;
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    if (grids[x][y].Data.UID != 0)
                    {
                        GlobalDataManager.KnapsackItems.TryGetValue(grids[x][y].Data.UID, out var item);
                        dataItem = item;
                    }
                    if (grids[x][y].Data.UID != 0 && isDroping == false)
                        ShowItemInfo(dataItem, grids[x][y]);
                   
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    if (grids[x][y].Data.UID != 0)
                    {
                        GlobalDataManager.MyExchangeItems.TryGetValue(grids[x][y].Data.UID, out var item);
                        dataItem = item;
                    }
                    if (grids[x][y].Data.UID != 0 && isDroping == false)
                        ShowItemInfo(dataItem, grids[x][y]);
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    if (grids[x][y].Data.UID != 0)
                    {
                        GlobalDataManager.OtherExchangeItems.TryGetValue(grids[x][y].Data.UID, out var item);
                        dataItem = item;
                    }
                    if (grids[x][y].Data.UID != 0 && isDroping == false)
                        ShowItemInfo(dataItem, grids[x][y]);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Undoes the highlight that OnPointerEnter drew for the same cell by recomputing the same
        /// shifted area, and marks the pointer as outside any drop cell until the next enter.
        /// </summary>
        private void OnPointerExit(int x, int y, GridType gridType)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Exchange)
                return;
            isExitGrid = true;
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;

                    break;
                default:
                    break;
            }
            if (originArea.IsSinglePoint)
            {
                grids[x][y].ResetColor();
            }
            else
            {
                // Same area arithmetic as OnPointerEnter, so exactly the highlighted cells are
                // reset; an out-of-range area yields an empty list and nothing changes.
                Vector2Int center = GetCenterGrid();
                x = x + center.x;
                y = y + center.y;
                Vector2Int origin = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int newAreaPoint = originArea.Point2 + origin;
                var list = GetAreaGrids(x, y, newAreaPoint.x, newAreaPoint.y, gridType);
                foreach (var item in list)
                {
                    item.ResetColor();
                }
            }
        }

        /// <summary>
        /// Highlights the cells the item described by originArea would cover if dropped here, and
        /// records them in curChooseArea.
        /// </summary>
        private void OnPointerEnter(int x, int y, GridType gridType)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Exchange)
                return;
            KnapsackGrid[][] grids =null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;

                    break;
                default:
                    break;
            }
            // Entering the other party's grid counts as leaving, so nothing can be dropped there;
            // chooseIsKnapsck tells OnEndDrag which side the drop targets.
            isExitGrid = gridType == GridType.OtherExchang;
            chooseIsKnapsck = gridType == GridType.Knapsack;

            if (originArea.IsSinglePoint)
            {
                // A single-cell item simply targets the hovered cell.
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                grids[x][y]?.ReadyColor();
            }
            else
            {
                // The pointer is treated as the item's centre: the first corner is the hovered
                // cell plus GetCenterGrid, and the second keeps the item's size. Example: item
                // from (2,3) to (3,5), hovered (4,4): GetCenterGrid gives (0,-1), so Point1 is
                // (4,3), the shift from the old Point1 is (2,0) and Point2 is (5,5).
                Vector2Int center = GetCenterGrid();
                x = x + center.x;
                y = y + center.y;
                Vector2Int origin = new Vector2Int(x, y) - originArea.Point1;
                Vector2Int newAreaPoint = originArea.Point2 + origin;
                var list = GetAreaGrids(x, y, newAreaPoint.x, newAreaPoint.y, gridType);
                // If the shifted area falls outside the grid, the list is empty and the pointer
                // counts as outside every cell.
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        item.ReadyColor();
                    }
                    curChooseArea.Point1 = new Vector2Int(x, y);
                    curChooseArea.Point2 = new Vector2Int(newAreaPoint.x, newAreaPoint.y);
                }
                else
                {
                    isExitGrid = true;
                    return;
                }
            }
            // The chosen area never carries an equipment part.
            curChooseArea.EquipmentPart = EquipmentPart.None;            
        }        

        /// <summary>
        /// Completes a drag. The gridType passed here is treated as the grid the item came from,
        /// and chooseIsKnapsck as the drop side. Knapsack to offer goes to KnapsckToMerge, offer to
        /// knapsack to MergeToKnapsck, and offer to offer to NPCMergeToNPCMerge; a
        /// knapsack-to-knapsack drop changes nothing here.
        /// </summary>
        private void OnEndDrag(int x, int y, GridType gridType)
        {
            
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Exchange)
                return;
            if (!isDroping)
                return; ;
            // The target needs the item's UID before the move helpers run, because they look up
            // and store the item by curChooseArea.UID.
            curChooseArea.UID = originArea.UID;
            // A pointer outside any valid cell turns the drop into the Null case, and the
            // snap-back below runs.
            switch (isExitGrid ? GridType.Null : gridType)
            {
                case GridType.Null:
                    break;
                case GridType.Knapsack:
                    var knapsckGrid = KnapsackGrids;
                    if (chooseIsKnapsck)
                        break;
                    else
                        KnapsckToMerge();
                    break;
                case GridType.MyExchange:
                    var MergeGrids = MyExchangeGrids;
                    if (chooseIsKnapsck == false)                   
                        NPCMergeToNPCMerge();                   
                    else
                        MergeToKnapsck(x,y);                    
                    break;
                case GridType.OtherExchang:
                    var OtherExchangeGrids = this.OtherExchangeGrids;
                    break;
                default:
                    break;
            }

            // Puts the object back on the cells it came from; a drop refused inside the move
            // helpers has already been snapped back there.
            if (isExitGrid)
            {
                ResetGridObj(originArea, gridType);
                isDroping = false;
                curDropObj = null;
                return;
            }
            else
            {
                isDroping = false;
                curDropObj = null;
            }
        }
        /// <summary>
        /// Starts a drag only from an occupied knapsack or own-offer cell; for the other party's
        /// grid, grid stays null and nothing starts.
        /// </summary>
        private void OnBeginDrag(int x, int y, GridType gridType)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Exchange)
                return;
          
            KnapsackGrid grid = null;
            switch (gridType)
            {
                case GridType.Null:
                    break;
                case GridType.Knapsack:
                    grid = KnapsackGrids[x][y];
                    curDropObj = (KnapsackGrids[x][y].GridObj);
                    break;
         
                case GridType.MyExchange:
                    grid = MyExchangeGrids[x][y];
                    curDropObj = (MyExchangeGrids[x][y].GridObj);
                    break;
                case GridType.OtherExchang:
                    break;
                default:
                    break;
            }
            // grid is still null for the other-offer and Null cases, so no drag starts there.
            if (grid == null || grid.IsOccupy == false)
                return;
            // The cell's data describes the whole item, so dragging any of its cells picks up the
            // full area.
            originArea = grid.Data;

            isDroping = true;
            // Any open item info popup is closed when a drag starts.
            HiddenItemInfo();
        }

        /// <summary>
        /// Closes the item info canvas only when it has been created.
        /// </summary>
        void HiddenItemInfo()
        {
            if (UGUIComponent.Instance.GetUI("KnapsackIntroduceCanvas") != null)
            {
                UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
            }
        }

        /// <summary>
        /// Moves curDropObj back to the area in data: onto the one cell for a single-cell item,
        /// otherwise to the area centre from GetCenterPos, with z kept at 0.
        /// </summary>
        public void ResetGridObj(KnapsackGridData data,GridType gridType)
        {
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = null;
                    break;
                default:
                    break;
            }
            if (data.IsSinglePoint)
            {
                var pos = grids[data.Point1.x][data.Point2.y].Image.transform.position;
                pos.z = 0;
                curDropObj.transform.position = pos;
                return;
            }            
            var point = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, gridType);
            curDropObj.transform.position = point;
        }

        /// <summary>
        /// Returns the world point halfway between the first and last cell of an area: pos1 moved
        /// toward pos2 by half their distance, with z set to 0. If both cells sit at the same
        /// position, the normalised difference is zero and the first cell's position comes back.
        /// </summary>
        public Vector3 GetCenterPos(int startX, int startY, int endX, int endY,GridType gridType)
        {
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    break;
                default:
                    break;
            }
            var pos1 = grids[startX][startY].Image.transform;
            var pos2 = grids[endX][endY].Image.transform;
            Vector3 dVector = pos2.position - pos1.position;
            float dis = Vector3.Distance(pos1.position, pos2.position) / 2;
            var pos = (pos1.position + dVector.normalized * dis);
            pos.z = 0;
            return pos;
        }

        /// <summary>
        /// Half of Point1 minus Point2 of the dragged item, truncated toward zero on each axis.
        /// Example: (2,3) to (3,5) gives (-1,-2), then (0,-1); along an axis one or two cells wide
        /// the offset is 0.
        /// </summary>
        Vector2Int GetCenterGrid()
        {
            Vector2Int dirGrid = originArea.Point1 - originArea.Point2;
            dirGrid = new Vector2Int((int)(dirGrid.x / 2), (int)(dirGrid.y / 2));
            return dirGrid;
        }

        /// <summary>
        /// Opens the item info canvas at the cell's x and y, with z 0.
        /// </summary>
        void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid)
        {
            Vector3 ITempPos = Vector3.zero;
            ITempPos = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
            KnapsackIntroduceCanvasComponent UIKnapsackItemIntro = UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").GetComponent<KnapsackIntroduceCanvasComponent>();
            UIKnapsackItemIntro.ShowKnapsackIntro(dataItem, ITempPos);
        }

        /// <summary>
        /// Moves a knapsack item into the own offer. Items in use or bound are refused with a hint,
        /// as is a target cell or area that is occupied or out of range. On success, the grid move
        /// is followed by the add-trade request with the item UUID and the target's first corner.
        /// </summary>
        void KnapsckToMerge()
        {
            GlobalDataManager.KnapsackItems.TryGetValue(curChooseArea.UID, out var dataItem);
            if (dataItem.IsUsing())
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Item is in use and cannot be synthesized");
                ResetGridObj(originArea, GridType.Knapsack);
                return;
            }
            if (dataItem.IsBind())
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Bound item – cannot drop, trade, sell, or store");
                ResetGridObj(originArea, GridType.Knapsack);
                return;
            }

            if (originArea.IsSinglePoint)
            {
                if (MyExchangeGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy==false)
                {
                    // Removal comes first: RemoveItem hides curDropObj and AddKnapsackItem shows
                    // it again at the new cells.
                    RemoveItem(originArea, GridType.Knapsack);
                   
                    AddKnapsackItem(curChooseArea, curDropObj, GridType.MyExchange);

                    SessionComponent.Instance.SendMessage(new Request_Add_Trade_Item_24208
                    {
                        AddedItemUuid = dataItem.UUID,
                        PosX = curChooseArea.Point1.x,
                        PosY = curChooseArea.Point1.y
                    });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");
                    ResetGridObj(originArea, GridType.Knapsack);
                }
            }
            else
            {
                // ContainGridObj also reports true for an area outside the grid, so such drops are
                // refused too.
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, GridType.MyExchange)==false)
                {
                    RemoveItem(originArea, GridType.Knapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, GridType.MyExchange);

                    SessionComponent.Instance.SendMessage(new Request_Add_Trade_Item_24208
                    {
                        AddedItemUuid = dataItem.UUID,
                        PosX = curChooseArea.Point1.x,
                        PosY = curChooseArea.Point1.y
                    });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");
                    ResetGridObj(originArea, GridType.Knapsack);
                }
            }       

        }
   
        /// <summary>
        /// Moves an item from the own offer back to the knapsack, refusing occupied or out-of-range
        /// targets; after the move it sends the remove-trade request with the item's UID.
        /// </summary>
        public void MergeToKnapsck(int posX, int posY)
        { 
            if (originArea.IsSinglePoint)
            {
                if (KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy==false)
                {
                    RemoveItem(originArea, GridType.MyExchange);
                    AddKnapsackItem(curChooseArea, curDropObj, GridType.Knapsack);
                    SessionComponent.Instance.SendMessage(new Request_Remove_Trade_Item_24210
                    {
                        RemovedItemUuid =curChooseArea.UID
                    });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");
                    ResetGridObj(originArea, GridType.MyExchange);
                }
                    
            }
            else
            {
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, GridType.Knapsack))
                {
                    ResetGridObj(originArea, GridType.MyExchange);
                    UGUIComponent.Instance.VisibleUI("HintCanvas", "Cannot place items here");

                    return;
                }
                else
                {
                    RemoveItem(originArea, GridType.MyExchange);
                    AddKnapsackItem(curChooseArea, curDropObj, GridType.Knapsack);
                    SessionComponent.Instance.SendMessage(new Request_Remove_Trade_Item_24210
                    {
                        RemovedItemUuid = curChooseArea.UID
                    });
                }
            }
        }

        /// <summary>
        /// Rearranges an item within the own offer; no request is sent for this move, and a refused
        /// target snaps back without a hint.
        /// </summary>
        private void NPCMergeToNPCMerge()
        {
            if (originArea.IsSinglePoint)
            {
                if (MyExchangeGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy == false)
                {
                    RemoveItem(originArea, GridType.MyExchange);

                    AddKnapsackItem(curChooseArea, curDropObj, GridType.MyExchange);

                }
                else 
                    ResetGridObj(originArea, GridType.MyExchange);
            }
            else
            {
                // The check includes the cells the item itself still holds, so a target that
                // overlaps its current place is refused.
                if (ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, GridType.MyExchange))
                {
                    ResetGridObj(originArea, GridType.MyExchange);
                    return;

                }
                else
                {
                    RemoveItem(originArea, GridType.MyExchange);
                    AddKnapsackItem(curChooseArea, curDropObj, GridType.MyExchange);
                }
            }
        }

        /// <summary>
        /// Places go on the cells given by index and writes occupancy, object and item data into
        /// each cell. For the offer grids it also records the item in the matching
        /// GlobalDataManager dictionary, keyed by UID.
        /// </summary>
        public void AddKnapsackItem(KnapsackGridData index, GameObject go, GridType gridType)
        {
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    // For the own offer the entry is taken from KnapsackItems; if the UID is not
                    // there, the dictionary is left unchanged.
                    if (GlobalDataManager.KnapsackItems.TryGetValue(index.UID,out var myItem))
                        GlobalDataManager.MyExchangeItems[index.UID] =myItem;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    // For the other party's grid the data comes from index.itemData instead.
                    GlobalDataManager.OtherExchangeItems[index.UID] = index.itemData;
                    break;
                default:
                    break;
            }
            // The object is unrotated here and activated at the end, whatever state the drag left
            // it in.
            go.transform.rotation = Quaternion.identity;
            if (index.IsSinglePoint)
            {
                grids[index.Point1.x][index.Point1.y].GridObj = go;
                grids[index.Point1.x][index.Point1.y].IsOccupy = true;
                var grid = grids[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
                grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                grid.Data.UID = index.UID;
            }
            else
            {
                var x_start = index.Point1.x;
                var y_start = index.Point1.y;
                var x_end = index.Point2.x;
                Vector2Int origin = index.Point2;
                // Every cell of the area gets the same corners and UID, which is what lets
                // OnBeginDrag and RemoveItem work from any one of its cells.
                var areaList = GetAreaGrids(x_start, y_start, x_end, origin.y, gridType, true);
                foreach (var item in areaList)
                {
                    item.IsOccupy = true;
                    item.GridObj = go;
                    item.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    item.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
                    item.Data.UID = index.UID;
                }
                var point = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y,gridType);
                go.transform.position = point;
            }
            go.SetActive(true);
        }

        /// <summary>
        /// Clears the cells of an item and hides its object. The object goes back to the resource
        /// pool only when isRecycle is set; the drag moves leave it false because they place the
        /// same object again.
        /// </summary>
        public void RemoveItem(KnapsackGridData index, GridType gridType, bool isRecycle=false)
        {
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    break;
                default:
                    break;
            }
            GameObject recycleObj = null;
            if (index.IsSinglePoint)
            {
                recycleObj = grids[index.Point1.x][index.Point1.y].GridObj;
                grids[index.Point1.x][index.Point1.y].GridObj = null;
                grids[index.Point1.x][index.Point1.y].IsOccupy = false;
                grids[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                grids[index.Point1.x][index.Point1.y].Data.UID =0;
            }
            else
            {
                // All cells of the area share one object, so the last non-null one found is the
                // one hidden.
                var list = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, gridType);
                foreach (var item in list)
                {
                    if (item.GridObj != null)
                    {
                        recycleObj = item.GridObj;
                    }
              
                    item.GridObj = null;
                    item.IsOccupy = false;
                    item.Data.EquipmentPart = EquipmentPart.None;
                    item.Data.UID =0;
                }
            }
            recycleObj?.SetActive(false);
            if (recycleObj != null&&isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(recycleObj);
            }
        }
        /// <summary>
        /// Reports whether an area cannot take an item: true if any cell is occupied, or if the
        /// area is out of range and the list is empty.
        /// </summary>
        public bool ContainGridObj(int startX,int startY,int endX,int endY,GridType gridType)
        {
            var list = GetAreaGrids(startX, startY, endX, endY, gridType);
            if (list.Count<=0)
            {
                return true;
            }
            foreach(KnapsackGrid item in list)
            {
                if (item.IsOccupy == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the cells of the inclusive rectangle from (startX,startY) to (endX,endY). Any
        /// corner out of range gives an empty list, as does an index error during collection, which
        /// is logged. Example: (1,0) to (2,1) returns four cells; if start exceeds end on an axis,
        /// nothing is added.
        /// </summary>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, GridType gridType , bool isLog = false)
        {
            KnapsackGrid[][] grids = null;
            List<KnapsackGrid> knapsackGrids = new List<KnapsackGrid>();
            switch (gridType)
            {
                case GridType.Knapsack:
                    grids = KnapsackGrids;
                    if (startX >= KNAPSACK_LEGNTH_X || endX >= KNAPSACK_LEGNTH_X|| startY >= KNAPSACK_LEGNTH_Y || endY >= KNAPSACK_LEGNTH_Y|| startX < 0 || endX < 0 || startY < 0 || endY < 0 )
                        return knapsackGrids;
                    break;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    if (startX >= EXCHANGE_X || endX >= EXCHANGE_X || startY >= EXCHANGE_Y || endY >= EXCHANGE_Y || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                        return knapsackGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    if (startX >= EXCHANGE_X || endX >= EXCHANGE_X || startY >= EXCHANGE_Y || endY >= EXCHANGE_Y || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                        return knapsackGrids;
                    break;
                default:
                    break;
            }
           
           
            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    try
                    {
                        knapsackGrids.Add(grids[i][j]);
                    }
                    catch(Exception e)
                    {
                        Log.Error($"i:{i}  j:{j} : {e}");
                        return new List<KnapsackGrid>();
                    }
                }
            }
            return knapsackGrids;
        }

        /// <summary>
        /// Removes and recycles each item in an offer grid whose UID matches, scanning all 8×4
        /// cells. The first matching cell of a multi-cell item makes RemoveItem zero the UID in all
        /// its cells, so a nonzero UID is removed once.
        /// </summary>
        public void RemoveItemByUID(long uid, GridType gridType)
        {
            KnapsackGrid grid = null;
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {

                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    break;
                case GridType.Knapsack:
                    break;
                default:
                    break;
            }
            for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
            {
                for (int j = 0; j < EXCHANGE_Y; j++)
                {

                    grid = grids[i][j];
                    if (grid.Data.UID == uid)
                    {
                        RemoveItem(grid.Data, gridType, true);
                    }
                }
            }
        }

        /// <summary>
        /// Removes and recycles every item in one offer grid; the knapsack is never cleared here. A
        /// multi-cell item is cleared at the first of its cells found, and its other cells are
        /// skipped because their GridObj is then null.
        /// </summary>
        public void ClearItem(GridType gridType)
        {

            KnapsackGrid grid = null;
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {
                case GridType.Knapsack:
                    return;
                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    break;
                default:
                    break;
            }
            for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
            {
                for (int j = 0; j < EXCHANGE_Y; j++)
                {
                    grid = grids[i][j];
                    if (grid.GridObj != null)
                    {
                        RemoveItem(grid.Data, gridType, true);
                    }
                }
            }
        }

        /// <summary>
        /// True if any cell of the given offer grid holds an item object.
        /// </summary>
        public bool IsHaveItem(GridType gridType)
        {
            KnapsackGrid[][] grids = null;
            switch (gridType)
            {


                case GridType.MyExchange:
                    grids = MyExchangeGrids;
                    break;
                case GridType.OtherExchang:
                    grids = OtherExchangeGrids;
                    break;
             
                default:
                    break;
            }
            for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
            {
                for (int j = 0; j < EXCHANGE_Y; j++)
                {
                    if (grids[i][j].GridObj != null)
                        return true;
                }
            }
            return false;
        }

        public void OnVisible()
        {
           
           
        }

        /// <summary>
        /// Resets the window for a new trade. data[0] is the partner's entity id, parsed as long,
        /// and data[1] is its display name; the partner's entity must be available from
        /// UnitEntityComponent for its level to show.
        /// </summary>
        public void OnVisible(object[] data)
        {
            this.curInputMoney = string.Empty;
            iscanChange = false;
            this.otherMoney.text = string.Empty;
            this.myMoney.text = string.Empty;
            Tog_Confirm.isOn = false;
            togText.text = "Confirm trade";
            ShoeExchangeTip(false);
            // Only the offer item dictionaries are emptied here; the offer grids themselves are
            // left as they are.
            GlobalDataManager.MyExchangeItems.Clear();
            GlobalDataManager.OtherExchangeItems.Clear();
            Mask.raycastTarget = false;
            exchangeroleUUId = long.Parse(data[0].ToString());
            this.myName.text = UnitEntityComponent.Instance.LocalRole.RoleName;
            this.otherLev.text = UnitEntityComponent.Instance.Get(exchangeroleUUId).Property.ENTITY_PROP_LEVEL.ToString();
            this.otherName.text = data[1].ToString();
            this.otherZhangMeng.text = string.Empty;
            // Set last; from here on the pointer handlers react.
            GlobalDataManager.knapsackState = KnapsackState.KS_Exchange;
        }
        /// <summary>
        /// Returning the knapsack state to KS_Null makes all pointer handlers ignore input again,
        /// including those on the knapsack canvas's cells.
        /// </summary>
        public void OnInVisibility()
        {
            exchangeroleUUId = 0;
            otherName.text = string.Empty;
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
        }

        /// <summary>
        /// Returns true when the own offer grid holds no item object.
        /// </summary>
        internal bool IsHaveItem()
        {
            return !IsHaveItem(GridType.MyExchange);
        }

        /// <summary>
        /// Unsubscribes the two event handlers added in Awake.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Game.EventManager.RemoveEventHandler<long>("ChangeGold", ChangeOherMoney);
            Game.EventManager.RemoveEventHandler<bool>("ConfirmExchange", ShoeExchangeTip);
        }
    }
}
