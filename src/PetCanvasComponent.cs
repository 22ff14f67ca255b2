/*
 * Drives the pet panel: it lists the local role's pets in a row of icon slots, shows the chosen
 * pet's model, stats, tier, skills and talent item, and sends summon, take-back,
 * return-to-backpack, discard and attribute-point requests to the server. Awake looks up the
 * widgets and wires the buttons once. OnVisible rebuilds the list from GlobalDataManager.PetInfos
 * and picks a pet. ChoosePet fills the detail view, and MoveToIndex redraws the slot window. The
 * click handlers read the selection, the slot window and the attribute texts as shared state, so
 * the texts also serve as the current values. A PET_DATA_REFRESH event rebuilds the view and keeps
 * the selected pet.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class PetCanvasComponent : Component, IAwake, IUGUIStatus
	{
		private MonoReference monoReference;
		
		/// <summary>
		/// Pet whose details are shown; null means nothing is selected, and most action handlers
		/// check it before sending anything.
		/// </summary>
		PetInfo CurChooseInfo;
		// 物品内容
		GameObject PetContent;
		GameObject tipWindow;
		public enum WindowEnum
		{
			DestoryPet,
			ReGetPet
		}

		/// <summary>
		/// Tells OnYesBtn which request the shared confirmation window sends; it is set just before
		/// the window opens and starts as ReGetPet.
		/// </summary>
		WindowEnum currState = WindowEnum.ReGetPet;
		// 按钮
		private GameObject useBtn;
		private GameObject recycleBtn;
		private GameObject DestoryBtn;

		private GameObject huishouBtn;
		
		GameObject Content;
		Text isSelectText;
		Text tipText;

		// 玩家宠物列表
		List<PetInfo> currPetInfo = new List<PetInfo>();

		public int currSelectIndex = 0;// 当前选中的位置
		/// <summary>
		/// Index last passed to MoveToIndex. The first visible pet is 0 while this is below 4 and
		/// currPageIndex - 3 from then on, so 6 puts pets 3, 4, 5, … in slots 0, 1, 2, ….
		/// </summary>
		public int currPageIndex = 0;// 当前翻页的位置
		Text nameText;
		Text levelText;
		Text expText;
		Text strText;
		Text agiText;
		Text vitText;
		Text intText;
		Text attrPointText;

		Image skill1Img;
		Image skill2Img;
		Image skill3Img;


		/// <summary>
		/// Attribute points of the selected pet as read in ChoosePet, and passed to
		/// AddRoleAttributeCanvas. SendAddAttr does not lower it; it only changes attrPointText.
		/// </summary>
		private long currentAttrPoint;

		/// <summary>
		/// Config indices grouped by tier for GetPetStage; no index appears in two groups.
		/// </summary>
		List<long> Pet1 = new List<long>() { 1,2,3,4,5,6,7,35 };
		List<long> Pet2 = new List<long>() { 8, 10, 12, 14,16,18 };
		List<long> Pet3 = new List<long>() { 9, 11, 13, 15 ,17,19};
		List<long> PetShenHua_1 = new List<long>() { 20,21,22,23,24,25 };
		List<long> PetShenHua_2 = new List<long>() { 26, 27, 28, 29 };
		List<long> PetShenHua_3 = new List<long>() { 30, 31, 32 };
		List<long> PetZhousi = new List<long>() { 33, 34 };

		
		/// <summary>
		/// The Info sub-panel has its own MonoReference, with name and level texts separate from
		/// nameText and levelText.
		/// </summary>
		MonoReference infoMono; 
		Text petClass;
		Text petName;
		
		Transform AtrContent;
		GameObject prefab;
		Transform KnapsckIntro;
		
		public void Awake()
		{
			// Every widget lookup and listener is set up once here, and the rest of the class
			// assumes these fields are non-null.
			monoReference = this.GetParent<UI>().Panel.GetMonoReference();

			infoMono = monoReference.GetGameObject("Info").GetComponent<MonoReference>();
			petClass = infoMono.GetText("levelText");
			petName = infoMono.GetText("nameText");
			AtrContent = infoMono.GetGameObject("Content").transform;
			KnapsckIntro = infoMono.GetGameObject("KnapsckIntro").transform;
		
			// 获取
			PetContent = monoReference.GetGameObject("PetContent");
			useBtn = monoReference.GetButton("UseBtn").gameObject;
			recycleBtn = monoReference.GetButton("RecycleBtn").gameObject;
			DestoryBtn = monoReference.GetButton("DestoryBtn").gameObject;
			tipWindow = monoReference.GetGameObject("tipWindow");
			huishouBtn = monoReference.GetButton("HuiShouBtn").gameObject;
			
			// 添加事件
			monoReference.GetButton("UseBtn").onClick.AddSingleListener(OnUseBtn);
			monoReference.GetButton("RecycleBtn").onClick.AddSingleListener(OnRecycleBtn);
			// The destroy button opens the same return-to-backpack confirmation as HuiShouBtn.
			monoReference.GetButton("DestoryBtn").onClick.AddSingleListener(OnHuiShouBtn);
			monoReference.GetButton("CloseBtn").onClick.AddSingleListener(OnCloseBtn);
			monoReference.GetButton("LeftBtn").onClick.AddSingleListener(OnLeftBtn);
			monoReference.GetButton("RightBtn").onClick.AddSingleListener(OnRightBtn);
			monoReference.GetButton("yesBtn").onClick.AddSingleListener(OnYesBtn);
			monoReference.GetButton("noBtn").onClick.AddSingleListener(OnNoBtn);
			monoReference.GetButton("tipMaskBtn").onClick.AddSingleListener(OnNoBtn);
			monoReference.GetButton("CloseMask").onClick.AddSingleListener(OnCloseBtn);
			monoReference.GetButton("HuiShouBtn").onClick.AddSingleListener(OnHuiShouBtn);
			monoReference.GetButton("addIntBtn").onClick.AddSingleListener(OnaddIntBtn);
			monoReference.GetButton("addVitBtn").onClick.AddSingleListener(OnaddVitBtn);
			monoReference.GetButton("addAgiBtn").onClick.AddSingleListener(OnaddAgiBtn);
			monoReference.GetButton("addStrBtn").onClick.AddSingleListener(OnaddStrBtn);
			
			// 内容
			Content = monoReference.GetGameObject("Content");
			nameText = monoReference.GetText("nameText");
			levelText = monoReference.GetText("levelText");
			expText = monoReference.GetText("expText");
			strText = monoReference.GetText("strText");
			agiText = monoReference.GetText("agiText");
			vitText = monoReference.GetText("vitText");
			intText = monoReference.GetText("intText");
			attrPointText = monoReference.GetText("attrPointText");
			isSelectText = monoReference.GetText("isSelectText");

			skill1Img = monoReference.GetImage("skill1Img");
			skill2Img = monoReference.GetImage("skill2Img");
			skill3Img = monoReference.GetImage("skill3Img");
			tipText = monoReference.GetText("tipText");
			// 添加宠物点击事件
			for (int i = 0; i < PetContent.transform.childCount; i++)
			{
				// Copies the loop variable so each closure keeps its own slot number.
				int cIndex = i;
				PetContent.transform.GetChild(i).GetComponent<Button>().onClick.AddSingleListener(() =>
				{
					int re = cIndex;
					// Turns the slot number into a pet index using the same window start as
					// MoveToIndex. With currPageIndex 5 the window starts at pet 2, so slot 0
					// selects pet 2.
					if (currPageIndex >= 4)
					{
						re = re + currPageIndex - 3;
					}
					ChoosePet(re);
				});
			}

			// 属性界面初始化
			RefshItem();
			// 添加刷新监听
			Game.EventManager.AddEventHandler("PET_DATA_REFRESH", Refresh);
		}

		/// <summary>
		/// Matches the attribute rows in Content by GameObject name to attribute ids 0 to 3
		/// (strength, agility, stamina, intelligence, the same order SendAddAttr uses). Rows with
		/// any other name get no listener.
		/// </summary>
		void RefshItem()
		{
			for (int i = 0; i < Content.transform.childCount; i++)
			{
				switch (Content.transform.GetChild(i).name)
				{
					case "Power":
					{
						SetChild(Content.transform.GetChild(i),0);
					}
					
						break;
					case "Agl":
					{
						SetChild(Content.transform.GetChild(i),1);
					}
					
						break;
					case "Mil":
					{
						SetChild(Content.transform.GetChild(i),2);
					}
					
						break;
					case "zhilii":
					{
						SetChild(Content.transform.GetChild(i),3);
					}
					
						break;
				}
			}
		}

		/// <summary>
		/// Makes every child named AddBtn_1 open AddRoleAttributeCanvas. The label sent is the text
		/// of the row's first child with the full-width colon turned into a space, and it is taken
		/// when the listener is wired. The selected pet and currentAttrPoint are read at click
		/// time, so a click with no selection does nothing.
		/// </summary>
		void SetChild(Transform transform,int type)
		{
			for (int j=0; j < transform.childCount; j++)
			{
				if (transform.GetChild(j).name == "AddBtn_1")
				{
					string attrname = transform.GetChild(0).GetComponent<Text>().text.ToString();
					attrname = attrname.Replace('：', ' ');
					transform.GetChild(j).GetComponent<Button>().onClick.AddSingleListener(() =>
					{
						if (CurChooseInfo != null)
						{
							//单独点击加号按钮
							long  petuid =   CurChooseInfo.UUID;
							UGUIComponent.Instance.VisibleUI("AddRoleAttributeCanvas", false, type,attrname,petuid, currentAttrPoint);   
						}
					});
				}
				
			}
		}

		/// <summary>
		/// Adds data.value points to attribute data.key (0 to 3) on the shown texts only and takes
		/// them from attrPointText. Points 5 with (1, 3) give agility +3 and leave 2 points. A move
		/// that would go below zero, or an unknown key, changes nothing.
		/// </summary>
		private void ChangePetAtrText(Pair<int,int> data)
		{
			int currAttrPoint = Convert.ToInt32(attrPointText.text);
			if (currAttrPoint - data.value < 0)
			{
				return;
			}

			switch (data.key)
			{
				
				case 0:
					strText.text = (Convert.ToInt32(strText.text) + data.value).ToString();
					attrPointText.text = (Convert.ToInt32(attrPointText.text) - data.value).ToString();

					break;
				case 1:
					agiText.text = (Convert.ToInt32(agiText.text) + data.value).ToString();
					
					attrPointText.text = (Convert.ToInt32(attrPointText.text) - data.value).ToString();
					break;
				case 2:
					vitText.text = (Convert.ToInt32(vitText.text) + data.value).ToString();
					
					attrPointText.text = (Convert.ToInt32(attrPointText.text) - data.value).ToString();
					break;
				case 3:
					intText.text = (Convert.ToInt32(intText.text) + data.value).ToString();
					
					attrPointText.text = (Convert.ToInt32(attrPointText.text) - data.value).ToString();
					break;
			}
		}
		
		// 添加力量
		private void OnaddStrBtn()
		{
			// SendAddAttr has already lowered the shown points; this adds the matching point to
			// the shown stat.
			if (SendAddAttr(0))
			{
				strText.text = (Convert.ToInt32(strText.text) + 1).ToString();
			}
		}
		
		// 添加敏捷
		private void OnaddAgiBtn()
		{
			if (SendAddAttr(1))
				{
				agiText.text = (Convert.ToInt32(agiText.text) + 1).ToString();
			}
		}
		
		// 添加耐力
		private void OnaddVitBtn()
		{
			if (SendAddAttr(2))
			{
				vitText.text = (Convert.ToInt32(vitText.text) + 1).ToString();
			}
		}
		
		// 添加智力
		private void OnaddIntBtn()
		{
			if (SendAddAttr(3))
			{
				intText.text = (Convert.ToInt32(intText.text) + 1).ToString();
			}
		}

		/// <summary>
		/// Sends a one-point request on attrID for the selected pet and lowers attrPointText at
		/// once, without waiting for a reply. It returns false and sends nothing when no pet is
		/// selected or the shown points are zero or less, and the caller then leaves the stat text
		/// alone.
		/// </summary>
		bool SendAddAttr(int attrID)
		{
			if (CurChooseInfo == null)
			{
				return false;
			}

			// 当前
			int attrPoint = Convert.ToInt32(attrPointText.text);
			if (attrPoint <= 0)
			{
				return false;
			}

			Request_Pet_Increase_Attribute_26004 request_Pet_Increase_Attribute_26004 =
				new Request_Pet_Increase_Attribute_26004();
			request_Pet_Increase_Attribute_26004.PetUUID = CurChooseInfo.UUID;
			request_Pet_Increase_Attribute_26004.Value = 1;
			request_Pet_Increase_Attribute_26004.AttrID = attrID;
			SessionComponent.Instance.SendMessage(request_Pet_Increase_Attribute_26004);
			attrPointText.text = (attrPoint - 1).ToString();
			
			return true;
			
		}
		
		
		// 回收宠物
		private void OnHuiShouBtn()
		{
			if (CurChooseInfo != null)
			{
				// The pet that is out in the scene has to be taken back before this flow may
				// start.
				if (UnitEntityComponent.Instance.LocalPetInfo != null && CurChooseInfo.UUID == UnitEntityComponent.Instance.LocalPetInfo.UUID)
				{
					UGUIComponent.Instance.VisibleUI("HintCanvas","Please retrieve your pet before recycling");
					return;
				}

				// Only opens the confirmation window; OnYesBtn sends the request.
				currState = WindowEnum.ReGetPet;
				tipText.text = "Recycling a pet will cost 1 Yuanbao";
				tipWindow.SetActive(true);
			}
			else
			{
				Log.Info("No pet selected for recycling");
			}
		}

		// 关闭窗口
		private void OnCloseBtn()
		{
			UGUIComponent.Instance.InVisibilityUI("PetCanvas");
		}

		/// <summary>
		/// Steps back only while currPageIndex is at least the slot count. With 4 slots, index 4
		/// goes to 3, which shows pets 0 to 3 again, and at 3 the button does nothing.
		/// </summary>
		private void OnLeftBtn()
		{
			if (currPageIndex >= PetContent.transform.childCount)
			{
				MoveToIndex(currPageIndex - 1);
			}
		}

		/// <summary>
		/// The first press jumps currPageIndex to the slot count, which moves the window by one (4
		/// slots: index 4 shows pets 1 to 4), and later presses add one. MoveToIndex ignores any
		/// index at or past the pet count, so the window stops at the last pet.
		/// </summary>
		private void OnRightBtn()
		{
			if (currPageIndex >= PetContent.transform.childCount)
			{
				MoveToIndex(currPageIndex+1);
			}
			else
			{
				MoveToIndex(PetContent.transform.childCount);
			}
		}

		// 弹窗
		private void OnYesBtn()
		{
			// currState chooses the request, and both requests read CurChooseInfo, which the
			// handlers that opened the window had checked.
			if (currState == WindowEnum.DestoryPet)
			{
				Request_Discard_Pets_In_Backpack_26002 request_Discard_Pets_In_Backpack_26002 = new Request_Discard_Pets_In_Backpack_26002();
				request_Discard_Pets_In_Backpack_26002.DiscardPetUUID = CurChooseInfo.UUID;
				SessionComponent.Instance.SendMessage(request_Discard_Pets_In_Backpack_26002);
				tipWindow.SetActive(false);
			}
			else if (currState == WindowEnum.ReGetPet)
			{
				Request_Take_Back_Pet_To_Backpack_26003 request_Take_Back_Pet_To_Backpack_26003 = new Request_Take_Back_Pet_To_Backpack_26003();
				request_Take_Back_Pet_To_Backpack_26003.RetrievedPetUUID = CurChooseInfo.UUID;
				SessionComponent.Instance.SendMessage(request_Take_Back_Pet_To_Backpack_26003);
				tipWindow.SetActive(false);
			}
		}

		private void OnNoBtn()
		{
			tipWindow.SetActive(false);
		}
		
		// 释放宠物
		private void OnUseBtn()
		{
			// Summoning needs a selected pet and no pet already out in the scene.
			if (CurChooseInfo != null && UnitEntityComponent.Instance.LocalPetInfo == null)
			{
				if (CurChooseInfo.IsAlive)
				{
					Request_Release_Pet_To_The_Scene_26000 request_Release_Pet_To_The_Scene_26000 = new Request_Release_Pet_To_The_Scene_26000();
					request_Release_Pet_To_The_Scene_26000.ReleasedPetUUID = CurChooseInfo.UUID;
					SessionComponent.Instance.SendMessage(request_Release_Pet_To_The_Scene_26000);
				
					// Stored globally as the summoned pet; OnRecycleBtn sets it back to 0.
					GlobalDataManager.PetUUID = CurChooseInfo.UUID;
					return;
				
					
				}
				UGUIComponent.Instance.VisibleUI("HintCanvas","The current pet is dead. Please revive it before summoning");
			}
			
			else if (UnitEntityComponent.Instance.LocalPetInfo != null)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas","A pet has already been summoned");
			}
			else
			{
				Log.Info("No pet selected for release");
			}
		}

		// 收回宠物
		private void OnRecycleBtn()
		{
			if (CurChooseInfo != null)
			{
				// The take-back request carries no UUID, and a selection is the only condition for
				// sending it.
				Request_Take_Back_Pet_From_The_Scene_26001 request_Take_Back_Pet_From_The_Scene_26001 = new Request_Take_Back_Pet_From_The_Scene_26001();
				SessionComponent.Instance.SendMessage(request_Take_Back_Pet_From_The_Scene_26001);
				
				GlobalDataManager.PetUUID = 0;
				return;
				
			}
			Log.Info("No pet selected for recycling");
		}

		// 丢弃宠物
		private void OnDesotryBtn()
		{
			if (CurChooseInfo != null)
			{
				// Same guard as OnHuiShouBtn, but this sets up the discard request for OnYesBtn.
				if (UnitEntityComponent.Instance.LocalPetInfo != null && CurChooseInfo.UUID == UnitEntityComponent.Instance.LocalPetInfo.UUID)
				{
					UGUIComponent.Instance.VisibleUI("HintCanvas","Please retrieve your pet before destroying it");
					return;
				}

				currState = WindowEnum.DestoryPet;
				tipText.text = "Are you sure you want to destroy the pet?";
				tipWindow.SetActive(true);
			}
			else
			{
				Log.Info("No pet selected for discard");
			}
		}
		//宠物
		void Refresh()
		{
			// OnVisible forces RoleCanMove to false; saving and restoring it means a data refresh
			// does not change whether the role can move.
			bool roleCanMove = GlobalDataManager.RoleCanMove;
			// Saved before OnVisible, whose ChoosePet replaces the selection with the summoned or
			// first pet. The old pet is then found again by UUID rather than by index, so the
			// choice holds even if the order changed.
			PetInfo lastChoose = CurChooseInfo;
			OnVisible();
			GlobalDataManager.RoleCanMove = roleCanMove;
			if (lastChoose != null)
			{
				for (int i = 0; i < currPetInfo.Count; i++)
				{
					if (currPetInfo[i].UUID == lastChoose.UUID)
					{
						ChoosePet(i);
						break;
					}
				}
			}
			RefshItem();	
		}

		// 选择宠物
		public void ChoosePet(int petIndex)
		{
			// Indices at or past the end of the list are ignored.
			if (petIndex >= currPetInfo.Count)
			{
				return;
			}

			PetInfo petInfo = currPetInfo[petIndex];
			currSelectIndex = petIndex;
			CurChooseInfo = petInfo;

			// Redraws the current slot window so the highlight moves to the new selection.
			MoveToIndex(currPageIndex);

			// A pet flagged IsBattle gets the take-back button; any other pet gets the summon
			// button.
			if (petInfo.IsBattle)
			{
				ShowRecycleBtn();
			}
			else
			{
				ShowUseBtn();
			}

			DestoryBtn.SetActive(true);
			isSelectText.gameObject.SetActive(false);

			// pet entity
			this.GetParent<UI>().GetComponent<PetCanvasModelComponent>().ShowPet(petInfo);
				
			// pet info
			UnitEntity battleUnitEntity = UnitEntityComponent.Instance.Get(petInfo.UUID);

			var pet = ConfigComponent.Instance.GetItem<Config_Pet>(petInfo.ConfigIndex);
			var petConfigInfo = ConfigComponent.Instance.GetItem<Config_PetInfo>(petInfo.ConfigIndex);
			// The model is already shown when this returns, and the text fields keep their earlier
			// values.
			if (pet == null)
			{
				Debug.LogError("Pet ID not found：" + petInfo.ConfigIndex);
				return;
			}

			long level = 0;
			long exp = 0;
			long str = 0;
			long agi = 0;
			long vit = 0;
			long ene = 0;
			long point = 0;
			if (battleUnitEntity != null)
			{
				level = battleUnitEntity.Property.ENTITY_PROP_LEVEL;
				exp = battleUnitEntity.Property.ENTITY_PROP_EXP;
				str = battleUnitEntity.Property.ENTITY_PROP_STR;
				agi = battleUnitEntity.Property.ENTITY_PROP_AGI;
				vit = battleUnitEntity.Property.ENTITY_PROP_VIT;
				ene = battleUnitEntity.Property.ENTITY_PROP_ENE;
				point = battleUnitEntity.Property.ENTITY_PROP_POINTS;
				currentAttrPoint = point;

			}
			else
			{
				foreach (var propItem in GlobalDataManager.CacheUnitEnityProperty[petInfo.UUID])
				{
					switch (propItem.PropID)
					{
						case (int) MessageEntityPropID.ENTITY_PROP_LEVEL:
							level = propItem.Value;
							break;
						case (int) MessageEntityPropID.ENTITY_PROP_EXP:
							exp = propItem.Value;
							break;
						
						case (int) MessageEntityPropID.ENTITY_PROP_STR:
							str = propItem.Value;
							break;
					
						case (int) MessageEntityPropID.ENTITY_PROP_AGI:
							agi = propItem.Value;
							break;
					
						case (int) MessageEntityPropID.ENTITY_PROP_VIT:
							vit = propItem.Value;
							break;

					
						case (int) MessageEntityPropID.ENTITY_PROP_ENE:
							ene = propItem.Value;
							break;
					
						case (int) MessageEntityPropID.ENTITY_PROP_POINTS:
							point = propItem.Value;
							break;
					}
				}

				currentAttrPoint = point;
			}
			
			nameText.text = pet.PetName;
			petName.text = pet.PetName;
			petClass.text = GetPetStage(petInfo.ConfigIndex);
			
			// 展示天赋技能
			ShowPetAtr(petInfo.PetEagUUID);
			
			// 等级
			levelText.text = level + "Level";
			// Shown as the current exp, a slash, then the cap that GlobalDataManager.GetMaxExp
			// gives for this level.
			expText.text = exp + "/" +GlobalDataManager.GetMaxExp(level);
			
			strText.text = str.ToString();
			agiText.text = agi.ToString();
			vitText.text = vit.ToString();
			intText.text = ene.ToString();
			
			// 属性点
			attrPointText.text = point.ToString();
			
			// 宠物技能
			if (petConfigInfo == null)
			{
				Debug.LogError("PetInfo not found, Pet ID missing：" + petInfo.ConfigIndex);
				return;
			}

			// Each skill icon is shown only when its skill config entry exists.
			Config_Skill skill_1 = ConfigComponent.Instance.GetItem<Config_Skill>(petConfigInfo.Skill_1);
			if (skill_1 != null)
			{
				skill1Img.sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(skill_1.Icon);
			}

			skill1Img.gameObject.SetActive(skill_1 != null);

			Config_Skill skill_2 = ConfigComponent.Instance.GetItem<Config_Skill>(petConfigInfo.Skill_2);
			if (skill_2 != null)
			{
				skill2Img.sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(skill_2.Icon);
			}
			
			skill2Img.gameObject.SetActive(skill_2 != null);

			Config_Skill skill_3 = ConfigComponent.Instance.GetItem<Config_Skill>(petConfigInfo.Skill_3);
			if (skill_3 != null)
			{
				skill3Img.sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.SkillIcons).GetSprite(skill_3.Icon);
			}

			skill3Img.gameObject.SetActive(skill_3 != null);




		}

		/// <summary>
		/// huishouBtn is hidden both here and in ShowRecycleBtn.
		/// </summary>
		public void ShowUseBtn()
		{
			useBtn.SetActive(true);
			recycleBtn.SetActive(false);
			huishouBtn.SetActive(false);
		}

		public void ShowRecycleBtn()
		{
			useBtn.SetActive(false);
			recycleBtn.SetActive(true);
			huishouBtn.SetActive(false);
		}

		// 释放资源
		public override void Dispose()
		{
			// Guards against a second Dispose. Removing the handler means later PET_DATA_REFRESH
			// events no longer reach this component.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();

			Game.EventManager.RemoveEventHandler("PET_DATA_REFRESH", Refresh);
		}
		
		/// <summary>
		/// Resets the view, then takes the local role's list from GlobalDataManager.PetInfos.
		/// currPetInfo becomes the same list object held there, not a copy. The selection defaults
		/// to the last pet flagged IsBattle, or else 0. MoveToIndex places the window and ChoosePet
		/// fills the details. If the role has no entry, the view stays cleared. In all cases
		/// RoleCanMove is set to false while the panel is open.
		/// </summary>
		public void OnVisible()
		{
			// 清空缓存
			ClearItemPanel();
			ClearView();

			// 数据
			List<PetInfo> tempPetInfos;
			if (GlobalDataManager.PetInfos.TryGetValue(GlobalDataManager.LocalRoleUID, out tempPetInfos))
			{
				currPetInfo = tempPetInfos;
				currSelectIndex = 0;
				//查找当前正在遛出的出战宠物
				for (int i = 0; i < tempPetInfos.Count; i++)
				{
					if (tempPetInfos[i].IsBattle)
					{
						currSelectIndex = i;
					}
				}
				MoveToIndex(currSelectIndex);

				// An empty list leaves the cleared view and no selection.
				if (tempPetInfos.Count > 0)
				{
					ChoosePet(currSelectIndex);
				}
				
			}

			GlobalDataManager.RoleCanMove = false;
		}
		
		/// <summary>
		/// Fills the slots in order starting at pet 0 when index is below 4, else at index - 3, so
		/// index 6 with 4 slots shows pets 3 to 6. An index at or past the pet count changes
		/// nothing, not even currPageIndex. Only the slot holding currSelectIndex is highlighted. A
		/// slot past the list, or whose pet config is missing, has its icon hidden.
		/// </summary>
		private void MoveToIndex(int index)
		{
			if (index < currPetInfo.Count)
			{
				currPageIndex = index;
				ClearItemPanel();
				int j = 0;
				if (index >= 4)
				{
					j = index - 3;
				}
				for (int i = 0; i < PetContent.transform.childCount; i++)
				{
					bool isExit = true;
					if (j < currPetInfo.Count)
					{
						Config_Pet pet = ConfigComponent.Instance.GetItem<Config_Pet>(currPetInfo[j].ConfigIndex);
						if (pet != null)
						{
							// 是否选中
							PetContent.transform.GetChild(i).transform.Find("select").gameObject.SetActive(j == currSelectIndex);
							// Icon
							PetContent.transform.GetChild(i).transform.Find("icon").GetComponent<Image>().sprite = CommonAssets.GetMonoReference(CommonAssetsKeys.PetIcons).GetSprite(pet.IconResName);
							PetContent.transform.GetChild(i).transform.Find("icon").gameObject.SetActive(true);
						}
						else
						{
							isExit = false;
						}
					}
					else
					{
						isExit = false;
					}

					if (!isExit)
					{
						PetContent.transform.GetChild(i).transform.Find("icon").gameObject.SetActive(false);
					}
					j++;
				}
			}
		}

		// 清空宠物格子
		void ClearItemPanel()
		{
			// Each slot must have children named select and icon.
			for (int i = 0; i < PetContent.transform.childCount; i++)
			{
				PetContent.transform.GetChild(i).transform.Find("select").gameObject.SetActive(false);
				PetContent.transform.GetChild(i).transform.Find("icon").gameObject.SetActive(false);
			}
		}
		
		// 清空view
		void ClearView()
		{
			// 停止渲染
			this.GetParent<UI>().GetComponent<PetCanvasModelComponent>().RecycleCurrentPet();
			
			nameText.text = "--";
			levelText.text = "--";
			expText.text = "--";
			strText.text = "--";
			agiText.text = "--";
			vitText.text = "--";
			intText.text = "--";
			attrPointText.text = "--";
			skill1Img.gameObject.SetActive(false);
			skill2Img.gameObject.SetActive(false);
			skill3Img.gameObject.SetActive(false);
			useBtn.SetActive(false);
			recycleBtn.SetActive(false);
			DestoryBtn.SetActive(false);
			isSelectText.gameObject.SetActive(true);
		}

		/// <summary>
		/// Only blocks role movement; the pet list is loaded by the parameterless OnVisible.
		/// </summary>
		public void OnVisible(object[] data)
		{
			GlobalDataManager.RoleCanMove = false;
		}

		/// <summary>
		/// Returns the label of the first group that holds the config index; 12 is in Pet2 and
		/// gives Tier 2. An index in no group gives null.
		/// </summary>
		private string GetPetStage(long petIndex)
		{
			if (Pet1.Contains(petIndex))
			{
				return "Tier 1";
			}else if (Pet2.Contains(petIndex))
			{
				return "Tier 2";
			}else if (Pet3.Contains(petIndex))
			{
				return "Tier 3";
			}
			else if (PetShenHua_1.Contains(petIndex))
			{
				return "Mythic Tier 1";
			}
			else if (PetShenHua_2.Contains(petIndex))
			{
				return "Mythic Tier 2";
			}
			else if (PetShenHua_3.Contains(petIndex))
			{
				return "Mythic Tier 3";
			}
			else if (PetZhousi.Contains(petIndex))
			{
				return "Zeus Tier 3";
			}

			return null;

		}

		/// <summary>
		/// Looks up the talent item by the pet's PetEagUUID in GlobalDataManager.PetsDic. When it
		/// is not there, the item panel keeps whatever it last showed.
		/// </summary>
		private void ShowPetAtr(long petuid)
		{
			if (!GlobalDataManager.PetsDic.ContainsKey(petuid))
			{
				return;
			}
			
			KnapsackDataItem knapsackDataItem;
			GlobalDataManager.PetsDic.TryGetValue(petuid,out knapsackDataItem);
			SetItem(knapsackDataItem);
		}

		/// <summary>
		/// Fills three lists under KnapsckIntro from the item's strings. Rows are reused by
		/// position, any extra rows are cloned from the first child of Content (so that child must
		/// exist), and leftover rows stay hidden.
		/// </summary>
		private void SetItem(KnapsackDataItem kanpasckItem)
		{
			Transform UseType = KnapsckIntro.Find("UseType");
			// This local Content is a child of KnapsckIntro and hides the field of the same name.
			Transform Content = KnapsckIntro.Find("Content");
			Transform OtherAttr = KnapsckIntro.Find("OtherAttr");

			List<string> text = kanpasckItem.GetNumericalString();
			GameObject gameObject = Content.GetChild(0).gameObject;
			for (int i = 0; i < Content.childCount; i++)
			{
				Content.GetChild(i).gameObject.SetActive(false);
			}
			for (int k = 0; k < text.Count; k++)
			{
				Transform child = null;
				if (Content.childCount <= k)
				{
					child = GameObject.Instantiate(gameObject, Content).transform;
				}
				else
				{
					child = Content.GetChild(k);
				}
				child.Find("Text").GetComponent<Text>().text = text[k];
				child.gameObject.SetActive(true);
			}
			
			text = kanpasckItem.GetUseTypeString();
			
			for (int k = 0; k < UseType.childCount; k++)
			{
				UseType.GetChild(k).gameObject.SetActive(false);
			}
			
			for (int k = 0; k < text.Count; k++)
			{
				// Only lines containing 98FF00 get a row; all other lines are skipped.
				if(text[k].Contains("98FF00"))
				{
					Transform child = null;
					if (UseType.childCount <= k)
					{
						child = GameObject.Instantiate(gameObject, UseType).transform;
					}
					else
					{
						child = UseType.GetChild(k);
					}
					child.Find("Text").GetComponent<Text>().text = text[k];
					child.gameObject.SetActive(true);
				}
			}
			
			text = kanpasckItem.GetOtherNumericalString();
			
			for (int k = 0; k < OtherAttr.childCount; k++)
			{
				OtherAttr.GetChild(k).gameObject.SetActive(false);
			}
			
			for (int k = 0; k < text.Count; k++)
			{
				Transform child = null;
				if (OtherAttr.childCount <= k)
				{
					child = GameObject.Instantiate(gameObject, OtherAttr).transform;
				}
				else
				{
					child = OtherAttr.GetChild(k);
				}
				child.Find("Text").GetComponent<Text>().text = text[k];
				child.gameObject.SetActive(true);
			}

			// Only the size of the Content list is recomputed.
			Content.GetComponent<VerticalLayoutGroup>().RefreshSizeDelta();
		}

		/// <summary>
		/// Lets the role move again, drops the selection and clears the view, which also returns
		/// the model to the pool.
		/// </summary>
		public void OnInVisibility()
		{
			GlobalDataManager.RoleCanMove = true;
			CurChooseInfo = null;
			ClearView();
		}
	}
}
