/*
 * Drives an NPC reduction panel where the player drags items from the knapsack grid onto an 8-by-4
 * staging grid and then requests a clear-regeneration synthesis. LoadGrid binds UGUITriggerProxy
 * events on every cell of both panels. Pointer enter and exit compute and highlight the footprint
 * the dragged item would cover. Begin drag records the source footprint and object, Update makes
 * the object follow the mouse, and end drag hands off to the move routine for the source and
 * target panels. Moves between panels send a request and keep GlobalDataManager.NPCMergeItems in
 * step, and the first ReductionMethod that accepts the staged items sets the tips and the
 * synthesis button. Every pointer handler does nothing unless GlobalDataManager.knapsackState is
 * KS_Reduction, which OnVisible sets and OnInVisibility replaces with KS_Null.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class NPCReductionCanvasComponent : Component, IAwake,IUGUIStatus, IUpdate
    {
        /// <summary>
        /// Both grids have 8 entries on the first index. The knapsack grid has 8 on the second
        /// index and the NPC grid 4, and these are the limits GetAreaGrids checks.
        /// </summary>
        public const int KNAPSACK_LAGNTH_X = 8;
        public const int KNAPSACK_LAGNTH_Y = 8;
        public const int SHOP_LENGSH_X = 8;
        public const int SHOP_LENGSH_Y = 4;
        /// <summary>
        /// Knapsack cells come from HKnapsackCanvasComponent.GetGrid in LoadGrid, while the NPC
        /// cells are created in LoadGrid.
        /// </summary>
        KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LAGNTH_X][];
        KnapsackGrid[][] NpcReductionkGrids = new KnapsackGrid[KNAPSACK_LAGNTH_X][];
        GameObject KnapsackLayout;
        GameObject NpcReductionLayout;
        /// <summary>
        /// True from a begin drag on an occupied cell until the next end drag. Update moves
        /// curDropObj only while it is set, and clicks show no item info while it is set.
        /// </summary>
        bool isDroping = false;
        GameObject curDropObj;
        /// <summary>
        /// Footprint under the pointer, written by OnPointerEnter; the end-drag moves place the
        /// item here.
        /// </summary>
        KnapsackGridData curChooseArea = new KnapsackGridData();
        /// <summary>
        /// Footprint of the dragged item, read from the source cell's Data in OnBeginDrag; it is
        /// used to remove the item from its old cells or to snap it back.
        /// </summary>
        KnapsackGridData origiArea = new KnapsackGridData();
        /// <summary>
        /// Panel of the cell last entered. OnEndDrag compares it with the panel whose cell raised
        /// the event.
        /// </summary>
        bool chooseIsKnapsck = false;
        /// <summary>
        /// True after leaving a cell, or when the shifted footprint falls off the grid. An end drag
        /// while it is true snaps the item back instead of moving it.
        /// </summary>
        bool isExitGrid = true;
        /// <summary>
        /// Filled in RefreshNPCMergeData and keyed by UUID; Dictionary.Add throws if two staged
        /// items share a UUID.
        /// </summary>
        Dictionary<long, KnapsackDataItem> ShopItem = new Dictionary<long, KnapsackDataItem>();
        /// <summary>
        /// The first method that accepts the staged items. Null keeps the synthesis button disabled
        /// and makes OnClickSynBtn send nothing.
        /// </summary>
        ReductionMethod uesReductionMethod;

        Text titleText;
        Text TextSynBomSucess;
        Text TextSynBomWarn;
        Text TextSynBomTip;
        Text TextSynTop;
        Text TextSynTopSucess;
        Text TextSynTopTip;

        Button BtnSyn;

        /// <summary>
        /// Candidates tried in list order; the first whose CanUseThisMerge returns true is used.
        /// </summary>
        List<ReductionMethod> allReductionMethod = new List<ReductionMethod>();
        /// <summary>
        /// Only the rows are allocated here; every cell stays null until LoadGrid assigns it.
        /// </summary>
        public NPCReductionCanvasComponent()
        {
            //init
            for(int i= 0; i< KnapsackGrids.Length;i++)
            {
                KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LAGNTH_X];
            }

            for (int i = 0; i < NpcReductionkGrids.Length; i++)
            {
                NpcReductionkGrids[i] = new KnapsackGrid[SHOP_LENGSH_Y];
            }
        }

        public void ClearMethod()
        {
            allReductionMethod.Clear();
        }
        public void AddMethod(ReductionMethod method)
        {
            allReductionMethod.Add(method);
        }

        /// <summary>
        /// The order matters. Both layouts must be found before LoadGrid walks their children.
        /// LoadGrid must also run before AddMethods, because RefreshNPCMergeData calls ClearAll,
        /// which reads every NPC cell, and those cells are null until LoadGrid fills them.
        /// </summary>
        public void Awake()
        {
            GameObject panel = this.GetParent<UI>().Panel;
            NpcReductionLayout = panel.transform.Find("bg/ShopGridParent").gameObject;
            // The knapsack cells belong to the KnapsackCanvas UI, so that UI must already exist
            // when this panel wakes.
            KnapsackLayout = UGUIComponent.Instance.GetUI(UIType.KnapsackCanvas).GetComponent<HKnapsackCanvasComponent>().Grids2;
            GlobalDataManager.RoleCanMove = false;
            LoadGrid();
            AddMethods();

            MonoReference reference = panel.GetMonoReference();

            BtnSyn = reference.GetButton("BtnSyn");
            BtnSyn.onClick.AddSingleListener(OnClickSynBtn);

            titleText = reference.GetText("titleText");
            TextSynBomSucess = reference.GetText("TextSynBomSucess");
            TextSynBomWarn = reference.GetText("TextSynBomWarn");
            TextSynBomTip = reference.GetText("TextSynBomTip");
            TextSynTop = reference.GetText("TextSynTop");
            TextSynTopSucess = reference.GetText("TextSynTopSucess");
            TextSynTopTip = reference.GetText("TextSynTopTip");
        }
        /// <summary>
        /// MergeMethodClearAtrs is the only method registered, so it is the only one KnapsckToMerge
        /// can pick.
        /// </summary>
        private void AddMethods()
        {
            RefreshNPCMergeData();

            ClearMethod();
            AddMethod(new MergeMethodClearAtrs());
        }


        /// <summary>
        /// Collects the UUID of every staged item. A request goes out only when the current method
        /// is MergeMethodClearAtrs, under the name "clear_regeneration"; otherwise the click sends
        /// nothing.
        /// </summary>
        private void OnClickSynBtn()
        {
            List<long> allItemUids = new List<long>();
            foreach (KnapsackDataItem item in GlobalDataManager.NPCMergeItems)
            {
                allItemUids.Add(item.UUID);
            }

            if(uesReductionMethod is MergeMethodClearAtrs)
            {
                SendGeneralSynthsis(allItemUids, "clear_regeneration");
            }

        }
        private void LoadGrid()
        {
            for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
            {
                GameObject cube = KnapsackLayout.transform.GetChild(i).gameObject;

                // Cell names have the form "a_b". int.Parse throws if a part is not an integer,
                // and a name without '_' makes splits[1] throw.
                string[] splits = cube.name.Split('_');

                int x = int.Parse(splits[0]);
                int y = int.Parse(splits[1]);

                // For knapsack cells the first name number is the first index, so "3_5" becomes
                // KnapsackGrids[3][5].
                KnapsackGrids[x][y] = UGUIComponent.Instance.GetUI(UIType.KnapsackCanvas).GetComponent<HKnapsackCanvasComponent>().GetGrid(x, y);
                RegisterEvent(x, y, true, cube);
            }


        

            for (int i = 0; i < NpcReductionLayout.transform.childCount; i++)
            {
                GameObject cube = NpcReductionLayout.transform.GetChild(i).gameObject;

                string[] splits = cube.name.Split('_');
                int x = int.Parse(splits[0]);
                int y = int.Parse(splits[1]);

                // NPC cells start empty, with no item object.
                KnapsackGrid grid = new KnapsackGrid
                {
                    GridObj = (null),
                    Image = cube.GetComponent<Image>(),
                    IsOccupy = (false)
                };

                // Here the indices are swapped: the second name number becomes the first index (0
                // to 7) and the first becomes the second (0 to 3), so "2_5" becomes
                // NpcReductionkGrids[5][2]. RegisterEvent gets the same order, so the handlers
                // index consistently.
                NpcReductionkGrids[y][x] = grid;
                RegisterEvent(y, x, false, cube);
            }
        }

        /// <summary>
        /// Each lambda captures this call's own x, y and isKnapsack, so every cell reports its own
        /// coordinates and panel.
        /// </summary>
        private void RegisterEvent(int x,int y,bool isKnapsack, GameObject go)
        {
            UGUITriggerProxy uGUITriggerProxy = go.GetComponent<UGUITriggerProxy>();
            uGUITriggerProxy.OnBeginDragEvent += () => OnBeginDrag(x,y,isKnapsack);
            uGUITriggerProxy.OnEndDragEvent += () => OnEndDrag(x, y,isKnapsack);
            uGUITriggerProxy.OnPointerEnterEvent += () => OnPointerEnter(x, y, isKnapsack);
            uGUITriggerProxy.OnPointerExitEvent += () => OnPointerExit(x, y,isKnapsack);
            uGUITriggerProxy.OnPointerClickEvent += () => OnPointerClickEvent(x, y, isKnapsack);
        }

        /// <summary>
        /// Only a knapsack cell with a nonzero UID shows item info, and only when no drag is in
        /// progress; clicks on NPC cells do nothing.
        /// </summary>
        private void OnPointerClickEvent(int x,int y,bool isKnapsack)
        {
            if(GlobalDataManager.knapsackState != KnapsackState.KS_Reduction)
            {
                return;
            }

            KnapsackGrid[][] curKnapsackGrids = null;

            KnapsackDataItem dataItem = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
                if(curKnapsackGrids[x][y].Data.UID!=0)
				{
                    GlobalDataManager.KnapsackItems.TryGetValue(curKnapsackGrids[x][y].Data.UID, out KnapsackDataItem knapsackDataItem);
                    dataItem = knapsackDataItem;
                }
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            if (curKnapsackGrids[x][y].Data.UID != 0 && !isDroping && isKnapsack)
            {
                ShowItemInfo(dataItem, curKnapsackGrids[x][y]);
            }
        }

        private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid)
        {
            Vector3 pos = Vector3.zero;
            pos = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
            UGUIComponent.Instance.VisibleUI(UIType.KnapsackIntroduceCanvas).GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(dataItem, pos, KnapsackIntroduceShowPriceEnum.None);
        }

        /// <summary>
        /// Rebuilds the same shifted footprint that OnPointerEnter built for this cell, so exactly
        /// those cells lose their highlight.
        /// </summary>
        private void OnPointerExit(int x, int y, bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Reduction)
            {
                return;
            }

            isExitGrid = true;

            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            if (origiArea.IsSinglePoint)
            {
                curKnapsackGrids[x][y].ResetColor();
            }
            else
            {
                Vector2Int centerPos = GetCenterGrid();

                x = x + centerPos.x;
                y = y + centerPos.y;

                Vector2Int dirVec = new Vector2Int(x, y) - origiArea.Point1;
                Vector2Int area2 = origiArea.Point2 + dirVec;

                var grids = GetAreaGrids(x, y, area2.x, area2.y, isKnapsack);
                foreach (KnapsackGrid grid in grids)
                {
                    grid.ResetColor();
                }
            }
        }

        /// <summary>
        /// Returns half of Point1 minus Point2 on each axis, using integer division that truncates
        /// toward zero. Point1 (2,1) and Point2 (3,3) give (-1,-2), which becomes (0,-1).
        /// </summary>
        Vector2Int GetCenterGrid()
        {
            Vector2Int length = origiArea.Point1 - origiArea.Point2;
            length = new Vector2Int((int)(length.x / 2), (int)(length.y / 2));
            return length;
        }

        /// <summary>
        /// For a single-cell item only the hovered cell is highlighted. A larger footprint is moved
        /// so the hovered cell lands near its middle.
        /// </summary>
        private void OnPointerEnter(int x,int y,bool isKnapsack)
        {
            if(GlobalDataManager.knapsackState !=  KnapsackState.KS_Reduction)
            {
                return;
            }
            isExitGrid = false;

            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }    
            // Set before the branch, so the hovered panel is recorded even when the footprint
            // falls off the grid.
            chooseIsKnapsck = isKnapsack;    
            if (origiArea.IsSinglePoint)
            {
                curChooseArea.SetSinglePoint(new Vector2Int(x, y));
                curKnapsackGrids[x][y].ReadyColor();
            }
            else
            {
                // Worked example: with origiArea (2,1)-(3,3) and the pointer on (4,4), the offset
                // (0,-1) gives anchor (4,3). dirVec is then (2,2) and area2 is (5,5), so cells
                // (4,3)-(5,5) light up, the same 2-by-3 size.
                Vector2Int centerPos = GetCenterGrid();

                x = x + centerPos.x;
                y = y + centerPos.y;

                Vector2Int dirVec = new Vector2Int(x, y) - origiArea.Point1;
                Vector2Int area2 = origiArea.Point2 + dirVec;

                List<KnapsackGrid> readGrids = GetAreaGrids(x, y, area2.x, area2.y, isKnapsack);
                // Footprint off the grid: no highlight, and the pointer counts as outside every cell.
                if (readGrids.Count <= 0)
                {
                    isExitGrid = true;
                    return;
                }
                foreach (KnapsackGrid grid in readGrids)
                {
                    grid.ReadyColor();
                }

                // Written only when the footprint fits. After the early return above, the previous
                // value stays, but isExitGrid makes the end drag snap back.
                curChooseArea.Point1 = new Vector2Int(x, y);
                curChooseArea.Point2 = new Vector2Int(area2.x, area2.y);
            }

            curChooseArea.EquipmentPart = EquipmentPart.None;
        }

        /// <summary>
        /// isKnapsack is the panel of the cell raising the event, and chooseIsKnapsck is the panel
        /// last entered. Knapsack to NPC, NPC to knapsack and NPC to NPC each have a routine. A
        /// drag between knapsack cells takes no branch, and only the flags are cleared.
        /// </summary>
        private void OnEndDrag(int x,int y,bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Reduction)
            {
                return;
            }
            if (!isDroping)
            {
                return;
            }
            // Dropped outside any cell, so the object goes back over its original footprint and no
            // cell data changes.
            if (isExitGrid)
            {
                ResetGridObj(origiArea,isKnapsack);
                isDroping= false;
                curDropObj = null;
                return;
            }
            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            // The target footprint takes the dragged item's UID, which AddKnapsackItem writes into
            // the new cells.
            curChooseArea.UID = origiArea.UID;

            if (isKnapsack)
            {
                if (chooseIsKnapsck == false)
                {
                    KnapsckToMerge();
                }
            }
            else
            {
                if (chooseIsKnapsck == true)
                {
                    MergeToKnapsck(x, y);
                }
                else
                {
                    NPCMergeToNPCMerge();
                }
            }
            isDroping = false;
            curDropObj = null;
        }

        /// <summary>
        /// An item marked in use is rejected. Otherwise a method is sought with the staged items
        /// plus this item, and the item moves only if one accepts and the target cells are free.
        /// </summary>
        private void KnapsckToMerge()
        {
            GlobalDataManager.KnapsackItems.TryGetValue(curChooseArea.UID, out KnapsackDataItem knapsackDataItem);
            if (knapsackDataItem.ITEM_VALUE_IS_USING == 1)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Item is in use，cannot be restored"});
                ResetGridObj(origiArea, true);
                return;
            }

            // Cleared before the search, so a rejected item leaves no method chosen.
            uesReductionMethod = null;
            foreach (var method in allReductionMethod)
            {
                if(method.Init(
                    GlobalDataManager.NPCMergeItems).AddCheckedItem(knapsackDataItem).CanUseThisMerge())
                {
                    uesReductionMethod = method;
                    break;
                }
            }


            if (uesReductionMethod != null)
            {
                if (origiArea.IsSinglePoint)
                {
                    if (!NpcReductionkGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
                    {
                        // RemoveItem hides the object and AddKnapsackItem shows it again at the
                        // new place, so removal must come first.
                        RemoveItem(origiArea, true);
                        AddKnapsackItem(curChooseArea, curDropObj, false);
                        SendMoveKnapsackItemToMergeMessage(knapsackDataItem);

                    }
                    else
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Cannot place item here" });
                        ResetGridObj(origiArea, true);

                    }
                }
                else
                {
                    // ContainGridObj also reports true when the footprint is off the NPC grid, so
                    // that case is rejected with the same hint.
                    if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, false))
                    {
                        RemoveItem(origiArea, true);
                        AddKnapsackItem(curChooseArea, curDropObj, false);
                        SendMoveKnapsackItemToMergeMessage(knapsackDataItem);

                    }
                    else
                    {

                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Cannot place item here" });
                        ResetGridObj(origiArea, true);
                    }
                }
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Can only place items with enhancement attributes" });
                ResetGridObj(origiArea, true);
            }
        }

        /// <summary>
        /// Moves a staged item back into the knapsack grid. The request carries the footprint's
        /// anchor Point1 as the backpack position.
        /// </summary>
        private void MergeToKnapsck(int x, int y)
        {
            bool isKnapsack = false;
            if (origiArea.IsSinglePoint)
            {
                if (!KnapsackGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
                {
                    RemoveItem(origiArea, false);
                    AddKnapsackItem(curChooseArea, curDropObj, true);
                    SendMoveKnapsackItemInMergeMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Cannot place item here" });
                    ResetGridObj(origiArea, isKnapsack);
                }
            }
            else
            {
                if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, true))
                {
                    RemoveItem(origiArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, true);
                    SendMoveKnapsackItemInMergeMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
                }
                else
                {
                    ResetGridObj(origiArea, isKnapsack);
                    UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Cannot place item here" });
                }
            }

        }
        /// <summary>
        /// Rearranges an item inside the staging grid. No request is sent, and a blocked target
        /// only snaps the item back, with no hint.
        /// </summary>
        private void NPCMergeToNPCMerge()
        {
            bool isKnapsack = false;
            if (origiArea.IsSinglePoint)
            {
                if (!NpcReductionkGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
                {
                    RemoveItem(origiArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                }
                else
                {
                    ResetGridObj(origiArea, isKnapsack);
                }
            }
            else
            {
                if (!ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x, curChooseArea.Point2.y, isKnapsack))
                {
                    RemoveItem(origiArea, isKnapsack);
                    AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
                }
                else
                {
                    ResetGridObj(origiArea, isKnapsack);
                }
            }

        }

        /// <summary>
        /// True means the item cannot be placed there. An empty cell list, which means off the
        /// grid, counts as blocked.
        /// </summary>
        private bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            List<KnapsackGrid> grids = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
            if (grids.Count <= 0) return true;
            foreach (KnapsackGrid grid in grids)
            {
                if (grid.IsOccupy) return true;
            }
            return false;

        }


        /// <summary>
        /// Collects the inclusive rectangle from start to end. Any corner outside the panel's
        /// limits gives an empty list, and a start above its end on either axis also gives nothing.
        /// For example, (4,3)-(5,5) on the knapsack yields 6 cells, column by column.
        /// </summary>
        private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
        {
            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            List<KnapsackGrid> list = new List<KnapsackGrid>();
            if (isKnapsack)
            {
                if (startX >= KNAPSACK_LAGNTH_X || endX >= KNAPSACK_LAGNTH_X || startY >= KNAPSACK_LAGNTH_Y || endY >= KNAPSACK_LAGNTH_Y || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return list;
                }
            }
            else
            {
                if (startX >= KNAPSACK_LAGNTH_X || endX >= KNAPSACK_LAGNTH_X || startY >= SHOP_LENGSH_Y || endY >= SHOP_LENGSH_Y || startX < 0 || endX < 0 || startY < 0 || endY < 0)
                {
                    return list;
                }
            }
            for (int i = startX; i <= endX; i++)
            {
                for (int j = startY; j <= endY; j++)
                {
                    try
                    {
                        list.Add(curKnapsackGrids[i][j]);
                    }
                    catch (Exception e)
                    {
                        // An indexing failure is logged and answered with an empty list, which
                        // callers treat as off-grid or blocked.
                        Log.Error(string.Format("i:{0}  j:{1} : {2}", i, j, e));
                        return new List<KnapsackGrid>();
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Only moves curDropObj back over its original footprint. Cell data is left alone because
        /// a failed move never changed it.
        /// </summary>
        private void ResetGridObj(KnapsackGridData data, bool isKnapsack)
        {
            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            if (data.IsSinglePoint)
            {
                Vector3 pos = curKnapsackGrids[data.Point1.x][data.Point2.y].Image.transform.position;
                pos.z = 0f;
                curDropObj.transform.position = pos;

            }
            else
            {
                Vector3 pos = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, isKnapsack);
                curDropObj.transform.position = pos;
            }
        }

        /// <summary>
        /// Moves from the start cell half the distance toward the end cell, which is the midpoint
        /// of the two cell images. When start and end are the same cell, dir normalizes to zero and
        /// the start position is returned.
        /// </summary>
        private Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
        {
            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            Transform grid1 = curKnapsackGrids[startX][startY].Image.transform;
            Transform grid2 = curKnapsackGrids[endX][endY].Image.transform;

            Vector3 dir = grid2.position - grid1.position;

            float dis = Vector3.Distance(grid1.position, grid2.position) / 2;

            Vector3 targetPos = grid1.position + (dir.normalized * dis);
            targetPos.z = 0;

            return targetPos;
        }

        /// <summary>
        /// Writes the object, occupancy, full footprint and UID into every covered cell, so a later
        /// begin drag on any of these cells recovers the whole footprint through its Data.
        /// </summary>
        private void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
        {
            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }

            // The object is set upright before it is placed.
            go.transform.rotation = Quaternion.identity;
            if (index.IsSinglePoint)
            {
                curKnapsackGrids[index.Point1.x][index.Point1.y].GridObj = go;
                curKnapsackGrids[index.Point1.x][index.Point1.y].IsOccupy = true;
                var temp = curKnapsackGrids[index.Point1.x][index.Point1.y];
                go.transform.position = new Vector3(temp.Image.transform.position.x, temp.Image.transform.position.y, 0);

                temp.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
                temp.Data.UID = index.UID;
            }
            else
            {

                List<KnapsackGrid> grids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, true);
                foreach (var grid in grids)
                {
                    grid.IsOccupy = true;
                    grid.GridObj = go;

                    grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
                    grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);

                    grid.Data.UID = index.UID;
                }
                go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
            }

            // Reverses the SetActive(false) done by RemoveItem earlier in the same move.
            go.SetActive(true);
        }
        /// <summary>
        /// Empties every cell of the footprint and takes the object from whichever cell holds it.
        /// The object is hidden, and it is returned to ResourcesComponent only when isRecycle is
        /// true, as in ClearLeftPanel.
        /// </summary>
        private void RemoveItem(KnapsackGridData index, bool isKnapsack, bool isRecycle = false)
        {
            KnapsackGrid[][] curKnapsackGrids = null;
            if (isKnapsack)
            {
                curKnapsackGrids = KnapsackGrids;
            }
            else
            {
                curKnapsackGrids = NpcReductionkGrids;
            }
            GameObject obj = null;
            if (index.IsSinglePoint)
            {
                obj = curKnapsackGrids[index.Point1.x][index.Point1.y].GridObj;
                curKnapsackGrids[index.Point1.x][index.Point1.y].GridObj = null;
                curKnapsackGrids[index.Point1.x][index.Point1.y].IsOccupy = false;
                curKnapsackGrids[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
                curKnapsackGrids[index.Point1.x][index.Point1.y].Data.UID = 0;
            }
            else
            {
                List<KnapsackGrid> list = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
                foreach (var grid in list)
                {
                    if (grid.GridObj != null)
                    {
                        obj = grid.GridObj;
                    }
                    grid.GridObj = null;
                    grid.IsOccupy = false;
                    grid.Data.EquipmentPart = EquipmentPart.None;
                    grid.Data.UID = 0;
                }
            }

            obj?.SetActive(false);
            if (obj != null && isRecycle)
            {
                ResourcesComponent.Instance.RecycleGameObject(obj);
            }
        }

        /// <summary>
        /// Begin drag on an empty cell is ignored. isDroping then stays false, so the matching end
        /// drag returns at once.
        /// </summary>
        private void OnBeginDrag(int x,int y,bool isKnapsack)
        {
            if (GlobalDataManager.knapsackState != KnapsackState.KS_Reduction)
                return;
            KnapsackGrid curGrid = null;
            if (isKnapsack)
            {
                curGrid = KnapsackGrids[x][y];
            }
            else
            {
                curGrid= NpcReductionkGrids[x][y];
            }
            if (!curGrid.IsOccupy)
            {
                return;
            }
            chooseIsKnapsck = isKnapsack;

            // The cell's Data holds the whole footprint written by AddKnapsackItem, not just this
            // cell.
            origiArea = curGrid.Data;

            if (isKnapsack)
            {
                curDropObj = KnapsackGrids[x][y].GridObj;
            }
            else
            {
                curDropObj = NpcReductionkGrids[x][y].GridObj;
            }

            isDroping = true;
            HiddenItemInfo();
        }

        private void HiddenItemInfo()
        {
            if (UGUIComponent.Instance.GetUI(UIType.KnapsackIntroduceCanvas) != null)
            {
                UGUIComponent.Instance.InVisibilityUI(UIType.KnapsackIntroduceCanvas);
            }
        }

        /// <summary>
        /// NPCMergeItems gets a clone, not the knapsack's own entry. The caller has already set
        /// uesReductionMethod, so UpdateTips shows the chosen method.
        /// </summary>
        public void SendMoveKnapsackItemToMergeMessage(KnapsackDataItem targetItem)
        {
            Request_Move_Item_In_Backpack_To_The_Cache_Space_24032 request_Move_Item_Message = new Request_Move_Item_In_Backpack_To_The_Cache_Space_24032();
            request_Move_Item_Message.MovedItemUUID = targetItem.UUID;
            SessionComponent.Instance.SendMessage(request_Move_Item_Message);
            GlobalDataManager.NPCMergeItems.Add(targetItem.Clone());
            UpdateTips();

        }

        public void SendMoveKnapsackItemInMergeMessage(long uid,int startX,int startY)
        {
            Request_Move_Item_To_Backpack_From_The_Cache_Space_24034 request_Move_Item_Message = new Request_Move_Item_To_Backpack_From_The_Cache_Space_24034();
            request_Move_Item_Message.MovedItemUUID = uid;
            request_Move_Item_Message.PosInBackpackX = startX;
            request_Move_Item_Message.PosInBackpackY = startY ;
            SessionComponent.Instance.SendMessage(request_Move_Item_Message);
            foreach(KnapsackDataItem knapsackDataItem in GlobalDataManager.NPCMergeItems)
            {
                if(knapsackDataItem.UUID == uid)
                {
                    // Breaking right after Remove keeps the foreach from continuing over a changed
                    // list, which would throw InvalidOperationException. Only the first item with
                    // this UUID is removed.
                    GlobalDataManager.NPCMergeItems.Remove(knapsackDataItem);
                    break;
                }
            }

            // The method is chosen again from the items still staged, with no extra item added.
            uesReductionMethod = null;
            foreach (var method in allReductionMethod)
            {
                if(method.Init(
                    GlobalDataManager.NPCMergeItems).CanUseThisMerge())
                {
                    uesReductionMethod = method;
                    break;
                }
            }

            UpdateTips();
        }

        /// <summary>
        /// The button is turned off first, so every early return leaves it disabled. Only CanMerge
        /// on a chosen method can enable it.
        /// </summary>
        private void UpdateTips()
        {
            BtnSyn.interactable = false;
            if(GlobalDataManager.NPCMergeItems.Count == 0)
            {
                TextSynBomSucess.text = "<color=#FF1432>Please place the enhanced equipment here.</color>";
                return;
            }
            if(uesReductionMethod == null)
            {
                TextSynBomSucess.text = "<color=#FF1432>Enhanced Equipment ×1</color>";
                return;
            }
            string txt = "";
            foreach (string str in uesReductionMethod.textBom)
            {
                txt += str +"\n";
            }
            TextSynBomSucess.text = txt;
            TextSynTop.text = string.Format("Required Gold:{0}({1})", uesReductionMethod.Money, uesReductionMethod.Money);
            BtnSyn.interactable = uesReductionMethod.CanMerge();
        }


        /// <summary>
        /// Clears and recycles the staging grid and gives movement back to the role. Setting
        /// KS_Null makes every pointer handler ignore input afterwards.
        /// </summary>
        public void OnInVisibility()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Null;
            ClearAll();
            GlobalDataManager.RoleCanMove = true;
        }

        void ClearAll()
        {
            ClearLeftPanel();
        }
        /// <summary>
        /// Walks every NPC cell. A multi-cell item is removed at its first occupied cell, and
        /// RemoveItem clears its whole footprint, so later cells of that item are found empty.
        /// </summary>
        public void ClearLeftPanel()
        {

            for (int i = 0; i < KNAPSACK_LAGNTH_X; i++)
            {
                for (int j = 0; j < SHOP_LENGSH_Y; j++)
                {
                    KnapsackGrid grid =    NpcReductionkGrids[i][j];
                    if (grid.isOccupy)
                    {
                        RemoveItem(grid.Data, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Entering KS_Reduction turns on all pointer handlers. The staged item list is disposed
        /// and emptied and the tips reset, but the grid cells are cleared in OnInVisibility, not
        /// here.
        /// </summary>
        public void OnVisible()
        {
            GlobalDataManager.knapsackState = KnapsackState.KS_Reduction;
            GlobalDataManager.RoleCanMove = false;
            uesReductionMethod = null;
            foreach (KnapsackDataItem item in GlobalDataManager.NPCMergeItems)
            {
                item.Dispose();
            }
            GlobalDataManager.NPCMergeItems.Clear();
            ResetTips();
        }

        public void OnVisible(params object[] data)
        {
        }

        public void ResetTips()
        {
            TextSynTopTip.text = string.Empty;
            TextSynTop.text = string.Format("Required gold:{0}/0", GlobalDataManager.KnapsackCoin);
            TextSynBomSucess.text = "<color=#FF1432>Synthesis: Restore Enhanced Equipment</color>";
            BtnSyn.interactable = false;
            uesReductionMethod = null;
        }

        /// <summary>
        /// While dragging, the object follows the mouse, converted through the UI camera, with z
        /// set to 0.
        /// </summary>
        public void Update()
        {
            if (isDroping)
            {
                Vector3 position = CameraComponent.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
                position.z = 0f;
                curDropObj.transform.position = position;
            }
        }

        /// <summary>
        /// Empties the staging grid and then indexes the current NPCMergeItems by UUID into
        /// ShopItem.
        /// </summary>
        public void RefreshNPCMergeData()
        {
            ClearAll();
            ShopItem.Clear();
            if (GlobalDataManager.NPCMergeItems != null)
            {
                for (int i = 0; i < GlobalDataManager.NPCMergeItems.Count; i++)
                {
                    KnapsackDataItem knapsackDataItem = GlobalDataManager.NPCMergeItems[i];
                    ShopItem.Add(knapsackDataItem.UUID, knapsackDataItem);
                    knapsackDataItem.Clone().PosInBackpackY = knapsackDataItem.PosInBackpackY % 4;
                }
            }
        }

        /// <summary>
        /// True if any NPC cell is occupied.
        /// </summary>
        public bool MergePanelHave()
        {
            for (int i = 0; i < KNAPSACK_LAGNTH_X; i++)
            {
                for (int j = 0; j < SHOP_LENGSH_Y; j++)
                {
                    if (NpcReductionkGrids[i][j].isOccupy)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends one synthesis request carrying every given UUID and the method name.
        /// </summary>
        public void SendGeneralSynthsis(List<long> allItemUIdlist, string mergeMethod)
        {
            Debug.Log("Normal Synthesis：" + mergeMethod);
            Log.Info(allItemUIdlist.Count.ToString());
            Request_General_Synthesis_27014 request_General_Synthesis_Messag = new Request_General_Synthesis_27014();
            request_General_Synthesis_Messag.AllItemUUID.AddRange(allItemUIdlist);
            request_General_Synthesis_Messag.Method = mergeMethod;
            SessionComponent.Instance.SendMessage(request_General_Synthesis_Messag);
        }


    }
}
