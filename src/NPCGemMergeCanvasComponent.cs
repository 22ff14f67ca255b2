/*
 * Runs a drag-and-drop merge window: the player moves items from the 8×8 bag grid into an 8×4
 * merge grid, and the window asks the server to combine them. Pointer callbacks registered on each
 * cell track a drag through shared fields. OnBeginDrag records the source area and object,
 * OnPointerEnter and OnPointerExit compute the hovered target area, and OnEndDrag picks a move
 * between the two grids. Each accepted move updates cell occupancy, sends a move request and edits
 * GlobalDataManager.NPCMergeItems, from which the first matching entry in allMergeMethod is
 * chosen. The synthesis button sends that list's UUIDs with a request chosen by the type of the
 * selected method, and all pointer handlers act only while knapsackState is KS_Gem_Merge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ETModel;

namespace ETHotfix
{
	public class NPCGemMergeCanvasComponent : Component, IAwake, IUGUIStatus, IUpdate
	{
		/// <summary>
		/// Parent of the bag cell objects, taken from the bag canvas's Grids2; each child's name is
		/// parsed as "x_y" by LoadGrids.
		/// </summary>
		private GameObject KnapsackLayout;
		/// <summary>
		/// Parent of the merge cell objects; each child's name is parsed by LoadGrids with its two
		/// numbers swapped into [x][y] order.
		/// </summary>
		private GameObject NpCMergeLayout;
		public const int KNAPSACK_LEGNTH_X = 8;
		public const int KNAPSACK_LEGNTH_Y = 8;
		public const int SHOP_LENGSH_X = 8;
		public const int SHOP_LENGSH_Y = 4;

		/// <summary>
		/// Indexed [x][y]. Both outer arrays have 8 columns; bag columns hold 8 cells and merge
		/// columns hold 4, filled in the constructor.
		/// </summary>
		private KnapsackGrid[][] KnapsackGrids = new KnapsackGrid[KNAPSACK_LEGNTH_X][]; //写死
		private KnapsackGrid[][] NPCMergeGrids = new KnapsackGrid[KNAPSACK_LEGNTH_X][]; //商店写死

		/// <summary>
		/// Target area under the pointer, recomputed by OnPointerEnter for the size of the dragged
		/// item and consumed by OnEndDrag.
		/// </summary>
		private KnapsackGridData curChooseArea = new KnapsackGridData();

		/// <summary>
		/// True from an OnBeginDrag on an occupied cell until OnEndDrag finishes; Update moves
		/// curDropObj only while it is set.
		/// </summary>
		private bool isDroping = false;

		private GameObject curDropObj = null;

		/// <summary>
		/// Area of the item being dragged, taken from the source cell's Data; a failed drop moves
		/// the object back to this area's position.
		/// </summary>
		private KnapsackGridData originArea = new KnapsackGridData();

		/// <summary>
		/// Starts true and is set false by OnPointerEnter. OnPointerExit, or a hovered area that
		/// falls off the grid, sets it true again, so a drop made while it is true cancels the
		/// move.
		/// </summary>
		private bool isExitGrid = true;

		/// <summary>
		/// Set to the source side at drag start, then overwritten by every OnPointerEnter, so at
		/// drop time it names the side that was last entered.
		/// </summary>
		private bool chooseIsKnapsck = false;

		/// <summary>
		/// Bag items currently in the merge space, keyed by UUID. RefreshNPCMergeData rebuilds it.
		/// </summary>
		private Dictionary<long, KnapsackDataItem> ShopItem = new Dictionary<long, KnapsackDataItem>();


		/// <summary>
		/// Candidate recipes. They are tried in insertion order and the first that accepts the
		/// current items wins, so the order of AddMethod calls decides precedence.
		/// </summary>
		private List<MergeMethod> allMergeMethod = new List<MergeMethod>();

		/// <summary>
		/// Recipe matched to the items now in the merge space, or null. It decides which request
		/// the synthesis button sends and what UpdateTips shows.
		/// </summary>
		private MergeMethod useMergeMethod = null;

		private Text titleText;
		private Text TextSynBomSucess;
		private Text TextSynBomWarn;
		private Text TextSynBomTip;
		private Text TextSynTop;
		private Text TextSynTopSucess;
		private Text TextSynTopTip;
		private Text duihuantip;

		private Button BtnSyn;


		/// <summary>
		/// Gives every column its cell array. LoadGrids then fills the cells, so the arrays must
		/// exist before Awake runs.
		/// </summary>
		public NPCGemMergeCanvasComponent()
		{
			for (int i = 0; i < KnapsackGrids.Length; i++)
			{
				KnapsackGrids[i] = new KnapsackGrid[KNAPSACK_LEGNTH_Y];
			}

			for (int i = 0; i < NPCMergeGrids.Length; i++)
			{
				NPCMergeGrids[i] = new KnapsackGrid[SHOP_LENGSH_Y];
			}
		}

		public void ClearMethod()
		{
			allMergeMethod.Clear();
		}

		public void AddMethod(MergeMethod method)
		{
			allMergeMethod.Add(method);
		}

		/// <summary>
		/// The bag canvas must already exist, because its Grids2 layout supplies the bag cells.
		/// LoadGrids needs both layouts assigned before it runs, and movement of the role is
		/// blocked while the window is up.
		/// </summary>
		public void Awake()
		{
			GameObject panel = GetParent<UI>().Panel;
			NpCMergeLayout = panel.transform.Find("bg/ShopGridParent").gameObject;
			KnapsackLayout = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().Grids2;

			GlobalDataManager.RoleCanMove = false;
			LoadGrids();
			MonoReference mono = panel.GetMonoReference();
			BtnSyn = mono.GetButton("BtnSyn");
			BtnSyn.onClick.AddSingleListener(OnClickSynBtn);
			titleText = mono.GetText("titleText");
			TextSynBomSucess = mono.GetText("TextSynBomSucess");
			TextSynBomWarn = mono.GetText("TextSynBomWarn");
			TextSynBomTip = mono.GetText("TextSynBomTip");
			TextSynTop = mono.GetText("TextSynTop");
			TextSynTopSucess = mono.GetText("TextSynTopSucess");
			TextSynTopTip = mono.GetText("TextSynTopTip");
			duihuantip = mono.GetText("duihuantip");
		}

		/// <summary>
		/// With the default true, only the exchange tip shows and the rate, cost and warning texts
		/// are hidden; false shows those texts and hides the tip. TextSynBomTip is left as it is.
		/// </summary>
		public void ShowDuihuan(bool state = true)
		{
			TextSynTopTip.gameObject.SetActive(!state);
			TextSynTopSucess.gameObject.SetActive(!state);
			TextSynTop.gameObject.SetActive(!state);
			TextSynBomWarn.gameObject.SetActive(!state);
			TextSynBomSucess.gameObject.SetActive(!state);
			duihuantip.gameObject.SetActive(state);
		}

		public void SetTitle(string str)
		{
			titleText.text = str;
		}

		/// <summary>
		/// Collects the UUIDs of the merge items in list order and sends them with a request chosen
		/// by the runtime type of useMergeMethod. The first matching `is` check wins, and nothing
		/// is sent when no recipe is selected. Most recipes share the general request and differ
		/// only in the method key. The bag and merge grids are not changed here.
		/// </summary>
		private void OnClickSynBtn()
		{
			List<long> uids = new List<long>();
			foreach (var item in GlobalDataManager.NPCMergeItems)
			{
				uids.Add(item.UUID);
			}

			if (useMergeMethod is MergeMethodDijiMOjingShi)
			{
				//地级魔晶石合成
				SendGeneralSynthsis(uids, "magic_spar");
			}
			else if (useMergeMethod is MergeMethod_NiTianShenHuaWeapon)
			{
				//逆天神话
				SendGeneralSynthsis(uids, "shen_hua_ni_tian");
			}
			else if (useMergeMethod is MergeMethodWing)
			{
				//1代翅膀
				SendWing1Synthsis(uids);
			}
			else if (useMergeMethod is MergeMethodWing2)
			{
				//2代翅膀
				SendWing2Synthsis(uids);
			}
			else if (useMergeMethod is MergeMethodWing3)
			{
				//3代翅膀
				SendWing3Synthsis(uids, "wing");
			}
			else if (useMergeMethod is MergeMethodShenYingZhiyu)
			{
				// Uses the same third-generation wing request as the branch above, with a
				// different method key.
				SendShenyingzhiyuSynthsis(uids, "shenyingzhiyu");
			}
			else if(useMergeMethod is MergeMethodWing2PiFeng)
			{
				// Shares the second-generation wing request, which carries no method key.
				SendWing2Synthsis(uids);
			}
			else if (useMergeMethod is MergeMethodGem)
			{
				//宝石合成
				SendSynthsis(uids);
			}
			else if (useMergeMethod is MergeMethodMaya)
			{
				//玛雅宝宝制作
				SendMayaSynthsis(uids);
			}
			else if (useMergeMethod is MergeMethodYanLang1)
			{
				//初级眼狼兽
				SendZuoQiSynthsis(uids, "yanlangshou1");
			}
			else if (useMergeMethod is MergeMethodYanLang2)
			{
				//中级眼狼兽
				SendZuoQiSynthsis(uids, "yanlangshou2");
			}
			else if (useMergeMethod is MergeMethodYanLang3)
			{
				//高级眼狼兽
				SendZuoQiSynthsis(uids, "yanlangshou3");
			}
			else if (useMergeMethod is MergeMethodGoldYangLangShou)
			{
				// Mount recipes all use the mount request and differ only in the method key sent.
				SendZuoQiSynthsis(uids, "yanlangshou_gold");
			}
			else if (useMergeMethod is MergeMethodHeiWangMaZuoQi)
			{
				SendZuoQiSynthsis(uids, "heiwangma");
			}
			else if (useMergeMethod is HeiwangmaUpgradeYoumingma)
			{
				SendZuoQiSynthsis(uids, "level_up");
			}
			else if (useMergeMethod is MergeMethodYanLangUp)
			{
				// The method key comes from a static field on the recipe type; an empty key sends
				// nothing.
				if(MergeMethodYanLangUp.mergeFun != "")
					SendZuoQiSynthsis(uids, MergeMethodYanLangUp.mergeFun);
			}
			else if (useMergeMethod is MergeMethodCangBaoMap)
			{
				//藏宝图
				SendGeneralSynthsis(uids, "cangbaotu");
			}
			else if (useMergeMethod is MergeMethodTouMingPiFeng)
			{
				SendGeneralSynthsis(uids, "toumingpifeng");
			}
			else if (useMergeMethod is MergeMethodEMoGuangChangPass)
			{
				SendGeneralSynthsis(uids, "emoguangchangtongxingzheng");
			}
			else if (useMergeMethod is MergeMethodPet)
			{
				SendGeneralSynthsis(uids, "chongwujinjie_first");
			}
			else if (useMergeMethod is MergeMethodPet2)
			{
				SendGeneralSynthsis(uids, "chongwujinjie_second");
			}
			else if (useMergeMethod is MergeMethodPet3)
			{
				SendGeneralSynthsis(uids, "chongwujinjie_third");
			}
			else if(useMergeMethod is MergeMethodPet_new)
            {
				SendGeneralSynthsis(uids, "chongwujinjie_first_new");
			}
			else if (useMergeMethod is MergeMethodPet2_new)
			{
				SendGeneralSynthsis(uids, "chongwujinjie_second_new");
			}
			else if (useMergeMethod is MergeMethodPet3_new)
			{
				SendGeneralSynthsis(uids, "chongwujinjie_third_new");
			}
			else if (useMergeMethod is MergeMethodRegeneStone)
			{
				//再生宝石制作
				SendGeneralSynthsis(uids, "zaishengbaoshi");
			}
			else if (useMergeMethod is MergeMethodGuoShi)
			{
				//果实合成
				SendGeneralSynthsis(uids, "guoshi");
			}
			else if (useMergeMethod is RefiningPets)
			{
				//宠物精炼
				SendGeneralSynthsis(uids, "pet_refining");
			}
			else if (useMergeMethod is Merge380SystemEquip)
			{
				//380装备合成
				Scend380Systhsis(uids);
			}
			else if (useMergeMethod is MergeInlayItem2Mounts)
			{
				//坐骑镶嵌道具合成
				SendGeneralSynthsis(uids, "inlay_item_to_mounts");
			}
			else if(useMergeMethod is MergeJiaLuDaZhiYu)
            {
				SendGeneralSynthsis(uids, "fourth_wing_first");
			}
			else if(useMergeMethod is MergeMethodWing4)
            {
				//4代翅膀
				SendGeneralSynthsis(uids, "fourth_wing_second");
			}
			else if(useMergeMethod is MergeMethodZhongJiAngel)
            {
				SendGeneralSynthsis(uids, "zhong_ji_da_tian_shi");
            }
			else if (useMergeMethod is MergeMethodDaTianShiUpGrade)
			{
				SendGeneralSynthsis(uids, "zhu_fu_da_tian_shi");
			}
			else if (useMergeMethod is MergeMethodXueSeTaoZhuang_EquipItem)
			{
				SendGeneralSynthsis(uids, "xue_se_equipment");
			}
			else if (useMergeMethod is MergeMethodAnHeiTaoZhuang_Equip)
			{
				SendGeneralSynthsis(uids, "an_hei_equipment");
			}
			else if (useMergeMethod is MergeMethodShenShengTaoZhuang_Equip)
			{
				SendGeneralSynthsis(uids, "shen_sheng_equipment");
			}
            else if(useMergeMethod is ZhuangBeiDuiHuanJiFen)
            {
				SendGeneralSynthsis(uids, "equip_recycle");
			}
			else if (useMergeMethod is MergeMethodBaoXiang1)
			{
				SendGeneralSynthsis(uids, "BaoXiang1Synthesis");
			}
			else if (useMergeMethod is MergeMethodBaoXiang2)
			{
				SendGeneralSynthsis(uids, "BaoXiang2Synthesis");
			}
			else if (useMergeMethod is MergeMethodBaoXiang3)
			{
				SendGeneralSynthsis(uids, "BaoXiang3Synthesis");
			}
			else if (useMergeMethod is MergeMethodGoldFlag)
			{
				SendGeneralSynthsis(uids, "GoldFlagSynthesis");
			}
			else if (useMergeMethod is MergeMethodZhengFuZheWings)
			{
				SendGeneralSynthsis(uids, "ZhengFuZheWingsSynthesis");
			}

		}

		/// <summary>
		/// Scans every merge cell (8 columns × 4 rows) and stops at the first occupied one.
		/// </summary>
		public bool MergePanelHave()
        {
			for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
			{
				for (int j = 0; j < SHOP_LENGSH_Y; j++)
				{
					KnapsackGrid grid = NPCMergeGrids[i][j];
					if (grid.isOccupy)
					{
                        return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Refuses to close while any merge cell holds an item, so items are never left in the
		/// merge space with the window hidden.
		/// </summary>
		private void OnCloseBtn()
		{
			if (MergePanelHave())
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Hãy trả vật phẩm về túi trước khi đóng.");
				return;
			}

			UGUIComponent.Instance.InVisibilityUI("NPCGemMergeCanvas");
			GlobalDataManager.RoleCanMove = true;
		}


		/// <summary>
		/// 合成后删除使用过的物品
		/// </summary>
		/// <param name="uid"></param>
		public void RemoveItemByUID(long uid)
		{
			// The first matching cell clears the UID of every cell in the item's area, so the
			// remaining cells of a multi-cell item no longer match. The object is hidden and
			// returned to the pool.
			for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
			{
				for (int j = 0; j < SHOP_LENGSH_Y; j++)
				{
					KnapsackGrid grid = NPCMergeGrids[i][j];
					if (grid.Data.UID == uid)
						RemoveItem(grid.Data, false, true);
				}
			}
		}

		/// <summary>
		/// Empties the merge grid visually and returns the objects to the pool. It sends no message
		/// and leaves NPCMergeItems unchanged.
		/// </summary>
		public void ClearLeftPanel()
        {
			for (int i = 0; i < KNAPSACK_LEGNTH_X; i++)
			{
				for (int j = 0; j < SHOP_LENGSH_Y; j++)
				{
					KnapsackGrid grid = NPCMergeGrids[i][j];
					if (grid.isOccupy)
						RemoveItem(grid.Data, false, true);
				}
			}
		}
		private void ClearAll()
		{
			ClearLeftPanel();
		}

		public KnapsackGridData CreateGridData(int startX, int startY, int endX, int endY)
		{
			return new KnapsackGridData() { Point1 = new Vector2Int(startX, startY), Point2 = new Vector2Int(endX, endY) };
		}

		public KnapsackGridData CreateSingleGridData(int x, int y, EquipmentPart EquipmentPart = EquipmentPart.None)
		{
			KnapsackGridData gridData = new KnapsackGridData() { EquipmentPart = EquipmentPart };
			gridData.SetSinglePoint(new Vector2Int(x, y));
			return gridData;
		}

		/// <summary>
		/// A single-cell item marks one cell and is placed on that cell's image. A multi-cell item
		/// stores the same object, corner points and UID in every cell of its area and is centred
		/// between the corner cells. The object is activated last, undoing the hide done by
		/// RemoveItem during a move.
		/// </summary>
		public void AddKnapsackItem(KnapsackGridData index, GameObject go, bool isKnapsack)
		{
			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}

			go.transform.rotation = Quaternion.identity;

			if (index.IsSinglePoint)
			{
				currentGrids[index.Point1.x][index.Point1.y].GridObj = go;
				currentGrids[index.Point1.x][index.Point1.y].IsOccupy = true;
				KnapsackGrid grid = currentGrids[index.Point1.x][index.Point1.y];
				go.transform.position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
				grid.Data.SetSinglePoint(new Vector2Int(index.Point1.x, index.Point1.y));
				grid.Data.UID = index.UID;
			}
			else
			{
				List<KnapsackGrid> knapsackGrids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, true);
				foreach (KnapsackGrid grid in knapsackGrids)
				{
					grid.IsOccupy = true;
					grid.GridObj = go;
					grid.Data.Point1 = new Vector2Int(index.Point1.x, index.Point1.y);
					grid.Data.Point2 = new Vector2Int(index.Point2.x, index.Point2.y);
					grid.Data.UID = index.UID;
				}
				go.transform.position = GetCenterPos(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack);
			}

			go.SetActive(true);

		}

		/// <summary>
		/// Clears occupancy, part and UID over the item's area. For a multi-cell area the last
		/// non-null object found is the one hidden. Drag moves pass isRecycle false so
		/// AddKnapsackItem can reuse the same object; only clearing paths return it to the pool.
		/// </summary>
		public void RemoveItem(KnapsackGridData index, bool isKnapsack, bool isRecycle = false)
		{
			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}

			GameObject tmpObj = null;
			if (index.IsSinglePoint)
			{

				tmpObj = currentGrids[index.Point1.x][index.Point1.y].GridObj;
				currentGrids[index.Point1.x][index.Point1.y].GridObj = null;
				currentGrids[index.Point1.x][index.Point1.y].IsOccupy = false;
				currentGrids[index.Point1.x][index.Point1.y].Data.EquipmentPart = EquipmentPart.None;
				currentGrids[index.Point1.x][index.Point1.y].Data.UID = 0;


			}
			else
			{
				List<KnapsackGrid> knapsackGrids = GetAreaGrids(index.Point1.x, index.Point1.y, index.Point2.x, index.Point2.y, isKnapsack, false);
				foreach (KnapsackGrid grid in knapsackGrids)
				{

					if (grid.GridObj != null)
						tmpObj = grid.GridObj;
					grid.GridObj = null;
					grid.IsOccupy = false;
					grid.Data.EquipmentPart = EquipmentPart.None;
					grid.Data.UID = 0;

				}
			}


			// Hiding happens whether or not the object is recycled.
			if (tmpObj != null)
				tmpObj.SetActive(false);

			if (tmpObj != null && isRecycle)
			{
				ResourcesComponent.Instance.RecycleGameObject(tmpObj);

			}
		}

		/// <summary>
		/// Returns true when the area holds any occupied cell, and also when it is off the grid
		/// (GetAreaGrids returns an empty list), so either case rejects a drop.
		/// </summary>
		public bool ContainGridObj(int startX, int startY, int endX, int endY, bool isKnapsack)
		{
			List<KnapsackGrid> knapsackGrids = GetAreaGrids(startX, startY, endX, endY, isKnapsack);
			if (knapsackGrids.Count <= 0)
			{
				return true;
			}
			foreach (KnapsackGrid grid in knapsackGrids)
			{
				if (grid.IsOccupy)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Midpoint of the two corner cell images, with z forced to 0. For example, images at (0,0)
		/// and (4,2) give (2,1,0).
		/// </summary>
		public Vector3 GetCenterPos(int startX, int startY, int endX, int endY, bool isKnapsack)
		{
			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}
			Vector3 pos;
			Transform pos1 = currentGrids[startX][startY].Image.transform;
			Transform pos2 = currentGrids[endX][endY].Image.transform;
			Vector3 dir = pos2.position - pos1.position;
			float distance = Vector3.Distance(pos1.position, pos2.position) / 2;

			pos = pos1.position + dir.normalized * distance;
			pos.z = 0;
			return pos;
		}

		/// <summary>
		/// Bounds are hard-coded: 0–7 on both axes for the bag, and 0–7 by 0–3 for the merge grid.
		/// Any corner out of range returns an empty list. Both ranges are inclusive, so (1,1)-(2,3)
		/// yields 6 cells, and a start past its end yields none.
		/// </summary>
		private List<KnapsackGrid> GetAreaGrids(int startX, int startY, int endX, int endY, bool isKnapsack, bool isLog = false)
		{
			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}
			List<KnapsackGrid> grids = new List<KnapsackGrid>();
			if (isKnapsack)
			{
				if (startX >= 8 || endX >= 8 || startY >= 8 || endY >= 8 || startX < 0 || endX < 0 || startY < 0 || endY < 0)
				{
					return grids;
				}
			}
			else
			{
				if (startX >= 8 || endX >= 8 || startY >= 4 || endY >= 4 || startX < 0 || endX < 0 || startY < 0 || endY < 0)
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
						grids.Add(currentGrids[i][j]);
					}
					catch (Exception e)
					{
						Debug.LogError(string.Format("i:{0}  j:{1} : {2}", i, j, e));
						return new List<KnapsackGrid>();
					}

				}
			}

			return grids;
		}

		/// <summary>
		/// Moves curDropObj back onto the given area, so it can only be used while a drag holds an
		/// object.
		/// </summary>
		public void ResetGridObj(KnapsackGridData data, bool isKnapsack)
		{
			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}

			if (data.IsSinglePoint)
			{
				Vector3 pos = currentGrids[data.Point1.x][data.Point2.y].Image.transform.position;
				pos.z = 0;
				curDropObj.transform.position = pos;
			}
			else
			{
				Vector3 pos = GetCenterPos(data.Point1.x, data.Point1.y, data.Point2.x, data.Point2.y, isKnapsack);
				curDropObj.transform.position = pos;
			}
		}

		/// <summary>
		/// Bag cells come from the bag canvas's GetGrid for a child named "x_y". A merge child
		/// named "a_b" is stored at NPCMergeGrids[b][a] and registered as x=b, y=a, so "2_5"
		/// becomes column 5, row 2. Names that are not two integers make int.Parse throw.
		/// </summary>
		private void LoadGrids()
		{
			for (int i = 0; i < KnapsackLayout.transform.childCount; i++)
			{
				GameObject obj = KnapsackLayout.transform.GetChild(i).gameObject;
				String[] index = obj.name.Split('_');
				int k = int.Parse(index[0]);
				int l = int.Parse(index[1]);
				KnapsackGrids[k][l] = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>().GetGrid(k, l);
				RegisterEvent(k, l, true, obj);
			}

			for (int i = 0; i < NpCMergeLayout.transform.childCount; i++)
			{
				GameObject obj = NpCMergeLayout.transform.GetChild(i).gameObject;
				String[] index = obj.name.Split('_');
				int k = int.Parse(index[0]);
				int l = int.Parse(index[1]);
				KnapsackGrid knapsackGrid = new KnapsackGrid() { GridObj = null, Image = obj.GetComponent<Image>(), IsOccupy = false };
				NPCMergeGrids[l][k] = knapsackGrid;
				RegisterEvent(l, k, false, obj);
			}

		}


		/// <summary>
		/// During a drag the object follows the mouse, converted through the UI camera, with z kept
		/// at 0 so it stays on the UI plane.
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
		/// Dictionary.Add throws if two merge items share a UUID.
		/// </summary>
		public void RefreshNPCMergeData()
		{
			ClearAll();
			ShopItem.Clear();
			if (GlobalDataManager.NPCMergeItems != null)
			{
				for (var i = 0; i < GlobalDataManager.NPCMergeItems.Count; i++)
				{
					KnapsackDataItem item = GlobalDataManager.NPCMergeItems[i];
					ShopItem.Add(item.UUID, item);
					KnapsackDataItem data = item.Clone();
					data.PosInBackpackY = item.PosInBackpackY % 4;
				}
			}
		}

		/// <summary>
		/// Each closure captures this cell's own coordinates and side, so handlers know which cell
		/// fired without looking it up.
		/// </summary>
		public void RegisterEvent(int x, int y, bool isKnapsack, GameObject go)
		{
			UGUITriggerProxy trigger = go.GetComponent<UGUITriggerProxy>();
			trigger.OnBeginDragEvent += () => { OnBeginDrag(x, y, isKnapsack); };
			trigger.OnEndDragEvent += () => { OnEndDrag(x, y, isKnapsack); };
			trigger.OnPointerEnterEvent += () => { OnPointerEnter(x, y, isKnapsack); };
			trigger.OnPointerExitEvent += () => { OnPointerExit(x, y, isKnapsack); };
			trigger.OnPointerClickEvent += () => { OnPointerClickEvent(x, y, isKnapsack); };
		}

		public void OnBeginDrag(int x, int y, bool isKnapsack)
		{
			if (GlobalDataManager.knapsackState != KnapsackState.KS_Gem_Merge)
			{
				return;
			}

			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}
			// Dragging an empty cell does nothing, and isDroping stays false, so the later
			// OnEndDrag returns early.
			KnapsackGrid grid = currentGrids[x][y];
			if (grid.IsOccupy)
			{
				chooseIsKnapsck = isKnapsack;
				originArea = grid.Data;
				if (isKnapsack)
				{
					curDropObj = KnapsackGrids[x][y].GridObj;
				}
				else
				{
					curDropObj = NPCMergeGrids[x][y].GridObj;
				}
				isDroping = true;
				HiddenItemInfo();
			}
		}

		/// <summary>
		/// The side passed in is treated as the source. The move is chosen from it and from
		/// chooseIsKnapsck, the side last entered: bag to merge, merge to bag, or merge to merge,
		/// while bag to bag snaps back. Any drop made while isExitGrid is true cancels the move.
		/// </summary>
		public void OnEndDrag(int x, int y, bool isKnapsack)
		{
			if (GlobalDataManager.knapsackState != KnapsackState.KS_Gem_Merge)
			{
				return;
			}

			if (!isDroping)
			{
				return;
			}


			if (isExitGrid)
			{
				ResetGridObj(originArea, isKnapsack);
				isDroping = false;
				curDropObj = null;
				return;
			}


			// The target area carries the dragged item's UID, so AddKnapsackItem and the move
			// request refer to the right item.
			curChooseArea.UID = originArea.UID;

			// Dropping a bag item back onto the bag returns it to the cell it came from.
			if (isKnapsack)
			{
				if (!chooseIsKnapsck)
				{
					KnapsckToMerge();
				}
				else
				{
					ResetGridObj(originArea, true);
				}
			}
			else
			{
				if (chooseIsKnapsck)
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
		/// The origin cells still count as occupied during the check, so a move onto an area that
		/// overlaps the item's own origin is refused and the object snaps back.
		/// </summary>
		private void NPCMergeToNPCMerge()
		{
			bool isKnapsack = false;
			if (originArea.IsSinglePoint)
			{
				KnapsackGrid[][] currentGrids = NPCMergeGrids;
				if (!currentGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
				{
					// Remove runs before Add; the reverse order would clear the cells just written
					// whenever the two areas share grids.
					RemoveItem(originArea, isKnapsack);
					AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
				}
				else
				{
					ResetGridObj(originArea, isKnapsack);
				}

			}
			else
			{
				bool contain = ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x,
					curChooseArea.Point2.y, false);
				if (contain)
				{
					ResetGridObj(originArea, isKnapsack);
				}
				else
				{
					RemoveItem(originArea, isKnapsack);
					AddKnapsackItem(curChooseArea, curDropObj, isKnapsack);
				}

			}
		}

		/// <summary>
		/// Items flagged as in use are refused. Otherwise every recipe is re-initialised with the
		/// current merge items plus this item, and the first one that accepts them is kept. If the
		/// placement fails or no recipe accepts, the previous recipe is restored and re-initialised
		/// without the new item, so its state again matches the merge list.
		/// </summary>
		private void KnapsckToMerge()
		{
			GlobalDataManager.KnapsackItems.TryGetValue(curChooseArea.UID, out KnapsackDataItem dataItem);
			if (dataItem.ITEM_VALUE_IS_USING == 1)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Vật phẩm đang sử dụng, không thể ghép");
				ResetGridObj(originArea, true);
				return;
			}

			MergeMethod lastMethod = useMergeMethod;
			useMergeMethod = null;
			foreach (var method in allMergeMethod)
			{
				if (method.Init(GlobalDataManager.NPCMergeItems).AddCheckedItem(dataItem).CanUseThisMerge())
				{
					useMergeMethod = method;
					if (useMergeMethod.isHideTextSynTopSucess)
					{
						TextSynTopSucess.gameObject.SetActive(false);
					}
					break;
				}
			}

			if (useMergeMethod != null)
			{
				if (originArea.IsSinglePoint)
				{
					KnapsackGrid[][] currentGrids = NPCMergeGrids;
					if (!currentGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
					{
						RemoveItem(originArea, true);
						AddKnapsackItem(curChooseArea, curDropObj, false);
						// Sends the move to the server and adds a clone to NPCMergeItems before
						// any reply, then refreshes the tips.
						SendMoveKnapsackItemToMergeMessage(dataItem);
					}
					else
					{
						UGUIComponent.Instance.VisibleUI("HintCanvas", "Không thể đặt vật phẩm tại đây");
						useMergeMethod = lastMethod;
						useMergeMethod?.Init(GlobalDataManager.NPCMergeItems);
						ResetGridObj(originArea, true);
					}

				}
				else
				{
					bool contain = ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y,
						curChooseArea.Point2.x, curChooseArea.Point2.y, false);
					if (!contain)
					{
						RemoveItem(originArea, true);
						AddKnapsackItem(curChooseArea, curDropObj, false);
						SendMoveKnapsackItemToMergeMessage(dataItem);
					}
					else
					{
						UGUIComponent.Instance.VisibleUI("HintCanvas", "Không thể đặt vật phẩm tại đây");
						useMergeMethod = lastMethod;
						useMergeMethod?.Init(GlobalDataManager.NPCMergeItems);
						ResetGridObj(originArea, true);
					}

				}
			}
			else
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Chỉ có thể đặt vật phẩm có thể ghép.");
				useMergeMethod = lastMethod;
				useMergeMethod?.Init(GlobalDataManager.NPCMergeItems);
				ResetGridObj(originArea, true);
			}
		}

		/// <summary>
		/// Moves a merge item back into the bag at curChooseArea. The area's Point1, its top-left
		/// cell for multi-cell items, is sent as the bag position.
		/// </summary>
		public void MergeToKnapsck(int posX, int posY)
		{
			bool isKnapsack = false;
			if (originArea.IsSinglePoint)
			{
				KnapsackGrid[][] currentGrids = KnapsackGrids;
				if (!currentGrids[curChooseArea.Point1.x][curChooseArea.Point1.y].IsOccupy)
				{
					RemoveItem(originArea, false);
					AddKnapsackItem(curChooseArea, curDropObj, true);
					SendMoveKnapsackItemInMergeMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
				}
				else
				{
					UGUIComponent.Instance.VisibleUI("HintCanvas", "Không thể đặt vật phẩm tại đây");

					ResetGridObj(originArea, isKnapsack);
				}

			}
			else
			{
				bool contain = ContainGridObj(curChooseArea.Point1.x, curChooseArea.Point1.y, curChooseArea.Point2.x,
					curChooseArea.Point2.y, true);
				if (contain)
				{
					ResetGridObj(originArea, false);

					UGUIComponent.Instance.VisibleUI("HintCanvas", "Không thể đặt vật phẩm tại đây");
				}
				else
				{

					RemoveItem(originArea, false);
					AddKnapsackItem(curChooseArea, curDropObj, true);
					SendMoveKnapsackItemInMergeMessage(curChooseArea.UID, curChooseArea.Point1.x, curChooseArea.Point1.y);
				}

			}
		}

		/// <summary>
		/// For a multi-cell item the hovered cell is shifted by GetCenterGrid, and the origin's
		/// size is laid out from there. Example: origin (2,3)-(3,5) hovered at (4,4) gives a shift
		/// of (0,-1), so the start is (4,3) and the area is (4,3)-(5,5). Cells are only tinted
		/// here; occupancy is checked at drop time.
		/// </summary>
		public void OnPointerEnter(int x, int y, bool isKnapsack)
		{
			if (GlobalDataManager.knapsackState != KnapsackState.KS_Gem_Merge)
			{
				return;
			}

			isExitGrid = false;

			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}


			chooseIsKnapsck = isKnapsack;


			if (originArea.IsSinglePoint)
			{
				curChooseArea.SetSinglePoint(new Vector2Int(x, y));


				currentGrids[x][y].ReadyColor();
			}
			else
			{
				Vector2Int positionOffset = GetCenterGrid();
				x += positionOffset.x;
				y += positionOffset.y;

				Vector2Int offset = new Vector2Int(x, y) - originArea.Point1;
				Vector2Int t1 = originArea.Point2 + offset;

				List<KnapsackGrid> gridList = GetAreaGrids(x, y, t1.x, t1.y, isKnapsack);
				if (gridList.Count <= 0)
				{
					// An area off the grid counts as outside every cell.
					isExitGrid = true;
					return;
				}

				foreach (KnapsackGrid grid in gridList)
				{
					grid.ReadyColor();
				}

				curChooseArea.Point1 = new Vector2Int(x, y);
				curChooseArea.Point2 = new Vector2Int(t1.x, t1.y);


			}

			curChooseArea.EquipmentPart = EquipmentPart.None;
		}

		/// <summary>
		/// Half of (Point1 - Point2), truncated toward zero. With Point1 at or before Point2 both
		/// parts are zero or negative, so the result shifts the hovered cell back toward the area's
		/// start. For example, (2,3)-(3,5) gives (-1,-2), halved to (0,-1).
		/// </summary>
		private Vector2Int GetCenterGrid()
		{
			Vector2Int size = originArea.Point1 - originArea.Point2;
			size = new Vector2Int((int)(size.x / 2f), (int)(size.y / 2f));
			return size;
		}

		/// <summary>
		/// Repeats the area calculation of OnPointerEnter so that exactly the tinted cells are
		/// reset. An exit fires before the next enter, so moving between cells leaves isExitGrid
		/// false.
		/// </summary>
		public void OnPointerExit(int x, int y, bool isKnapsack)
		{
			if (GlobalDataManager.knapsackState != KnapsackState.KS_Gem_Merge)
			{
				return;
			}

			isExitGrid = true;

			KnapsackGrid[][] currentGrids = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}

			if (originArea.IsSinglePoint)
			{


				currentGrids[x][y].ResetColor();

			}
			else
			{
				Vector2Int positionOffset = GetCenterGrid();
				x += positionOffset.x;
				y += positionOffset.y;
				Vector2Int offset = new Vector2Int(x, y) - originArea.Point1;
				Vector2Int t1 = originArea.Point2 + offset;

				List<KnapsackGrid> gridList = GetAreaGrids(x, y, t1.x, t1.y, isKnapsack);
				foreach (KnapsackGrid grid in gridList)
				{
					grid.ResetColor();
				}
			}
		}

		/// <summary>
		/// Only bag cells that hold an item show its details, and not while a drag is running;
		/// clicks on merge cells do nothing.
		/// </summary>
		public void OnPointerClickEvent(int x, int y, bool isKnapsack)
		{
			if (GlobalDataManager.knapsackState != KnapsackState.KS_Gem_Merge)
			{
				return;
			}

			KnapsackGrid[][] currentGrids = null;
			KnapsackDataItem knapsackDataItem = null;
			if (isKnapsack)
			{
				currentGrids = KnapsackGrids;
				if (currentGrids[x][y].Data.UID != 0)
				{
					GlobalDataManager.KnapsackItems.TryGetValue(currentGrids[x][y].Data.UID, out KnapsackDataItem dataItem);
					knapsackDataItem = dataItem;
				}
			}
			else
			{
				currentGrids = NPCMergeGrids;
			}
			if (currentGrids[x][y].Data.UID != 0 && !isDroping && isKnapsack)
			{
				ShowItemInfo(knapsackDataItem, currentGrids[x][y]);
			}
		}

		private void ShowItemInfo(KnapsackDataItem dataItem, KnapsackGrid grid)
		{


			Vector3 position = Vector3.zero;
			position = new Vector3(grid.Image.transform.position.x, grid.Image.transform.position.y, 0);
			UGUIComponent.Instance.VisibleUI("KnapsackIntroduceCanvas").GetComponent<KnapsackIntroduceCanvasComponent>().ShowKnapsackIntro(dataItem, position, KnapsackIntroduceShowPriceEnum.None, true);

		}

		private void HiddenItemInfo()
		{
			if (UGUIComponent.Instance.GetUI("KnapsackIntroduceCanvas") != null)
				UGUIComponent.Instance.InVisibilityUI("KnapsackIntroduceCanvas");
		}

		/// <summary>
		/// Entering the window enables the pointer handlers through knapsackState. It disposes and
		/// clears any leftover merge items and resets the tips, which also drops the selected
		/// recipe.
		/// </summary>
		public void OnVisible()
		{
			GlobalDataManager.knapsackState = KnapsackState.KS_Gem_Merge;

			GlobalDataManager.RoleCanMove = false;
			useMergeMethod = null;
			foreach (var item in GlobalDataManager.NPCMergeItems)
			{
				item.Dispose();
			}
			GlobalDataManager.NPCMergeItems.Clear();
			ResetTips();

		}

		/// <summary>
		/// Does the same as the parameterless overload; the data argument is ignored.
		/// </summary>
		public void OnVisible(object[] data)
		{
			GlobalDataManager.knapsackState = KnapsackState.KS_Gem_Merge;

			GlobalDataManager.RoleCanMove = false;
			useMergeMethod = null;
			foreach (var item in GlobalDataManager.NPCMergeItems)
			{
				item.Dispose();
			}
			GlobalDataManager.NPCMergeItems.Clear();
			ResetTips();

		}


		/// <summary>
		/// Restores the empty-window texts with a zero rate and a cost of 0 and disables the
		/// button. It also clears useMergeMethod, so callers must not rely on a recipe surviving
		/// this call.
		/// </summary>
		public void ResetTips()
		{
			if (!TextSynTopSucess.gameObject.activeSelf)
			{
				TextSynTopSucess.gameObject.SetActive(true);
			}
			TextSynTopTip.text = "";
			TextSynTopSucess.text = "Tỷ lệ thành công:0%";
			TextSynTop.text = string.Format("Zen yêu cầu:{0}/0", GlobalDataManager.KnapsackCoin);
			TextSynBomWarn.text = "";
			TextSynBomSucess.text = "<color=#FF1432>Hãy đặt vật phẩm cần ghép vào. </color>";
			BtnSyn.interactable = false;
			useMergeMethod = null;
		}

		/// <summary>
		/// The button is disabled first and is only re-enabled at the end, by the recipe's
		/// CanMerge. An empty merge list or no matching recipe returns early with just a prompt.
		/// Recipe text lines are joined with newlines. The equipment-recycle recipe keeps its
		/// existing rate and cost texts.
		/// </summary>
		public void UpdateTips()
		{
			BtnSyn.interactable = false;
			TextSynBomWarn.text = "";
			if (GlobalDataManager.NPCMergeItems.Count == 0)
			{
				TextSynBomSucess.text = "<color=#FF1432>Hãy đặt vật phẩm cần ghép vào. </color>";
				return;
			}
			if (useMergeMethod == null)
			{
				TextSynBomSucess.text = "<color=#FF1432>Combination: Not enough items.</color>";
				return;
			}
			string str = "";
			foreach (string s in useMergeMethod.textBom)
			{
				str += s + "\n";
			}
			TextSynBomSucess.text = str;
			if(useMergeMethod.FailedToDelete)
            {
				TextSynBomWarn.text = "Vật phẩm sẽ bị phá hủy nếu ghép thất bại.";
			}
			if (useMergeMethod != null && !(useMergeMethod is ZhuangBeiDuiHuanJiFen))
			{
				TextSynTopSucess.text = "Tỷ lệ thành công:" + useMergeMethod.SuccessRate + "%";
				TextSynTop.text = string.Format("Zen yêu cầu:{0}({1})", useMergeMethod.Money, UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD);
			}
			BtnSyn.interactable = useMergeMethod.CanMerge();
		}

		/// <summary>
		/// Clearing knapsackState makes every pointer handler a no-op until the window is shown
		/// again. The merge grid is emptied visually, but NPCMergeItems is left for OnVisible to
		/// clear.
		/// </summary>
		public void OnInVisibility()
		{
			GlobalDataManager.knapsackState = KnapsackState.KS_Null;
			ClearAll();
			GlobalDataManager.RoleCanMove = true;
		}

		/// <summary>
		/// 发送物品移动指令
		/// </summary>
		/// <param name="startX"></param>
		/// <param name="startY"></param>
		public void SendMoveKnapsackItemMessage(long uid, int startX, int startY)
		{

			// Bag-to-bag move request; it changes no local grid or list state.
			Request_Move_The_Location_Of_Item_In_The_Backpack_24006 msg = new Request_Move_The_Location_Of_Item_In_The_Backpack_24006();
			msg.ItemUUID = uid;
			msg.PosInBackpackX = startX;
			msg.PosInBackpackY = startY;
			SessionComponent.Instance.SendMessage(msg);
		}

		public void SendMoveKnapsackItemToMergeMessage(KnapsackDataItem targetItem)
		{
			Request_Move_Item_In_Backpack_To_The_Cache_Space_24032 msg = new Request_Move_Item_In_Backpack_To_The_Cache_Space_24032();
			msg.MovedItemUUID = targetItem.UUID;
			SessionComponent.Instance.SendMessage(msg);
			GlobalDataManager.NPCMergeItems.Add(targetItem.Clone());
			UpdateTips();
		}

		/// <summary>
		/// Sends the move, then removes the first local merge item with this UUID. The break is
		/// required because removing from a List during foreach would throw on the next step.
		/// </summary>
		public void SendMoveKnapsackItemInMergeMessage(long uid, int startX, int startY)
		{
			Request_Move_Item_To_Backpack_From_The_Cache_Space_24034 msg = new Request_Move_Item_To_Backpack_From_The_Cache_Space_24034();
			msg.MovedItemUUID = uid;
			msg.PosInBackpackX = startX;
			msg.PosInBackpackY = startY;
			SessionComponent.Instance.SendMessage(msg);
			foreach (var item in GlobalDataManager.NPCMergeItems)
			{
				if (item.UUID == uid)
				{
					GlobalDataManager.NPCMergeItems.Remove(item);
					break;
				}
			}
			// The equipment-recycle recipe stays selected as items leave, and the tips are not
			// refreshed in that case.
			if (useMergeMethod != null && useMergeMethod is ZhuangBeiDuiHuanJiFen)
				return;

			useMergeMethod = null;
			foreach (var method in allMergeMethod)
			{
				// Recipes are re-checked against the remaining items only; the removed item is not
				// added back.
				if (method.Init(GlobalDataManager.NPCMergeItems).CanUseThisMerge())
				{
					useMergeMethod = method;
					if (!useMergeMethod.isHideTextSynTopSucess)
					{
						TextSynTopSucess.gameObject.SetActive(true);
					}
					break;
				}
			}
			UpdateTips();
		}

		/// <summary>
		/// Every Send*Synthsis method copies the UUIDs into a request and sends it without waiting
		/// for a reply; none of them changes the grids or NPCMergeItems.
		/// </summary>
		public void SendSynthsis(List<long> allItemUIdlist)
		{
			Log.Info("Notify server of item synthesis");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Gems_Synthesis_27000 msg = new Request_Gems_Synthesis_27000();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			SessionComponent.Instance.SendMessage(msg);
		}

		//1代翅膀
		public void SendWing1Synthsis(List<long> allItemUIdlist)
		{
			Log.Info("Wings (Generation 1) synthesis complete");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Generation_Wings_Synthesis_27006 msg = new Request_Generation_Wings_Synthesis_27006();
			msg.AllItemUUID.AddRange(allItemUIdlist);

			SessionComponent.Instance.SendMessage(msg);
		}

		//2代翅膀
		public void SendWing2Synthsis(List<long> allItemUIdlist)
		{
			Log.Info("Wings (Generation 2) synthesis complete");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Second_Generation_Wings_Synthesis_27008 msg = new Request_Second_Generation_Wings_Synthesis_27008();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			SessionComponent.Instance.SendMessage(msg);
		}

		//3代翅膀
		public void SendWing3Synthsis(List<long> allItemUIdlist, string mergeMethod)
		{
			Log.Info("Wings (Generation 3) synthesis complete");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Third_Wing_Synthesis_27012 msg = new Request_Third_Wing_Synthesis_27012();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			msg.Method = mergeMethod;
			SessionComponent.Instance.SendMessage(msg);
		}

		//神影之羽
		public void SendShenyingzhiyuSynthsis(List<long> allItemUIdlist, string mergeMethod)
		{
			Log.Info("Condor’s Feather crafted");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Third_Wing_Synthesis_27012 msg = new Request_Third_Wing_Synthesis_27012();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			msg.Method = mergeMethod;
			SessionComponent.Instance.SendMessage(msg);
		}

		//玛雅宝宝制作
		public void SendMayaSynthsis(List<long> allItemUIdlist)
		{
			Log.Info("Chaos item crafted");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Maya_Item_Synthesis_27002 msg = new Request_Maya_Item_Synthesis_27002();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			SessionComponent.Instance.SendMessage(msg);
		}

		//坐骑
		public void SendZuoQiSynthsis(List<long> allItemUIdlist, string mergeMethod)
		{
			Log.Info("Mount crafted");
			Log.Info(allItemUIdlist.Count.ToString());
			Request_Mounts_Synthesis_27010 msg = new Request_Mounts_Synthesis_27010();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			msg.Method = mergeMethod;
			SessionComponent.Instance.SendMessage(msg);
		}

		/// <summary>
		/// 发送合成请求
		/// </summary>
		/// <param name="allItemUIdlist"></param>
		public void SendGeneralSynthsis(List<long> allItemUIdlist, string mergeMethod)
		{
			Log.Info(allItemUIdlist.Count.ToString());
			Request_General_Synthesis_27014 msg = new Request_General_Synthesis_27014();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			msg.Method = mergeMethod;
			SessionComponent.Instance.SendMessage(msg);
		}

		/// <summary>
		/// 380装备合成
		/// </summary>
		/// <param name="allItemUIdlist"></param>
		public void Scend380Systhsis(List<long> allItemUIdlist)
		{
			// The 380 equipment request carries no method key.
			Request_380_Item_Synthesis_27004 msg = new Request_380_Item_Synthesis_27004();
			msg.AllItemUUID.AddRange(allItemUIdlist);
			SessionComponent.Instance.SendMessage(msg);
		}




	}
}
