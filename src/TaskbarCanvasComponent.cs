/*
 * Drives the quest panel. Each time the panel is shown, it rebuilds a list from the task config
 * table, keeping only quests for the local role's class. Selecting an entry fills the bottom
 * detail area and decides which of the accept, move, give-up and prize buttons appear. Button
 * clicks send quest requests through the session and disable the clicked button; the matching
 * server callbacks re-enable it and swap the visible buttons. The selected quest id is kept in
 * currTaskId, so clicks and callbacks act on it, and the role is kept from moving while the panel
 * is open.
 */
using System;
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class TaskbarCanvasComponent : Component,IAwake,IUGUIStatus
	{
		//获取任务
		const int CAN_GET_TASK = 0;
		//等级太低
		const int LEVEL_TOO_MIN = 1;
		//等级太高
		const int LEVEL_TOO_MAX = 2;
		//无效任务
		const int NONE = 3;
		
		ETModel.MonoReference monoReference;

		GameObject Bottom;
		GameObject taskItem;

		GameObject Content;

		//金币值
		Text goldText;
		//经验值
		Text expText;

		//需要等级
		Text needLevelText;
		Text taskName;
		
		Button GetTaskBtn;
		Button MoveBtn;
		Button GiveUpBtn;
		Button GetPrizeBtn;

		/// <summary>
		/// Highlight of the chosen entry, hidden when another entry is picked; currTaskMono lets
		/// the prize callback hide that entry's complete mark.
		/// </summary>
		GameObject  currSelectTask;
		ETModel.MonoReference currTaskMono;

		/// <summary>
		/// Set only by an entry's click handler; requests send it as int, so Convert.ToInt32 throws
		/// if the id exceeds int range.
		/// </summary>
		long currTaskId;//当前选中的任务ID

		/// <summary>
		/// Looks up widgets by name, wires the buttons, and starts with the detail area, all action
		/// buttons and the template item hidden; the template stays hidden and is only cloned.
		/// </summary>
		public void Awake()
		{
			monoReference = this.GetParent<UI>().Panel.GetMonoReference();

			Bottom = monoReference.GetGameObject("Bottom");
			taskItem = monoReference.GetGameObject("taskItem");

			Content = monoReference.GetGameObject("Content");

			goldText = monoReference.GetText("goldText");
			expText = monoReference.GetText("expText");
			needLevelText = monoReference.GetText("needLevelText");
			taskName = monoReference.GetText("taskName");
			GetTaskBtn = monoReference.GetButton("GetTaskBtn");
			MoveBtn = monoReference.GetButton("MoveBtn");
			GiveUpBtn = monoReference.GetButton("GiveUpBtn");
			GetPrizeBtn = monoReference.GetButton("GetPrizeBtn");

			//开始任务
			GetTaskBtn.onClick.AddSingleListener(OnGetTaskBtn);
            MoveBtn.onClick.AddSingleListener(OnMoveBtn);
            GiveUpBtn.onClick.AddSingleListener(OnGiveUpBtn);
            GetPrizeBtn.onClick.AddSingleListener(OnGetPrizeBtn);

            monoReference.GetButton("CloseButton").onClick.AddSingleListener(OnCloseButton);
            Bottom.SetActive(false);
            GetTaskBtn.gameObject.SetActive(false);
            MoveBtn.gameObject.SetActive(false);
            GiveUpBtn.gameObject.SetActive(false);
            GetPrizeBtn.gameObject.SetActive(false);
            taskItem.SetActive(false);
        }

		private void OnCloseButton()
		{
			UGUIComponent.Instance.InVisibilityUI(UIType.TaskbarCanvas);
		}

		#region 按钮点击事件

		/// <summary>
		/// For NONE (no config for the id) nothing happens and no hint is shown. After sending, the
		/// button stays non-interactable until OnGetTaskBtnCB, so repeated clicks cannot send
		/// repeated requests.
		/// </summary>
		private void OnGetTaskBtn()
		{
			int ret =canGetTask();
			switch (ret)
			{
				case CAN_GET_TASK:
					
					var resq = new Request_Execution_Quest_25000();
					resq.QuestIndex = Convert.ToInt32(currTaskId);
					SessionComponent.Instance.SendMessage(resq);
					
					GetTaskBtn.interactable = false;
				
					GlobalDataManager.IsTask = true;
					break;
				case LEVEL_TOO_MIN:
					UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[]{"Insufficient level，failed to accept task"});
					break;
				case LEVEL_TOO_MAX:
					UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[] { "Level exceeds limit，failed to accept task" });
					break;
			}
		}

		//判断是否满足此任务条件，以下形同
		private int canGetTask()
		{
			// The level range is inclusive: with ReqLevelMin 10 and ReqLevelMax 20, levels 10 and
			// 20 pass, 9 gives LEVEL_TOO_MIN and 21 gives LEVEL_TOO_MAX.
			Config_Task curConfig = ConfigComponent.Instance.GetItem<Config_Task>(currTaskId);
			long level = UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL;
			if (curConfig != null)
			{
				if (curConfig.ReqLevelMin<=level&& curConfig.ReqLevelMax >= level)
				{
					return CAN_GET_TASK;
				}
				else if (curConfig.ReqLevelMin >level)
				{
					return LEVEL_TOO_MIN;
				}
				else if (curConfig.ReqLevelMax < level)
				{
					return LEVEL_TOO_MAX;
				}
				
			}
			return NONE;
		}

		/// <summary>
		/// Claims the reward and keeps the button disabled until OnGetPrizeBtnCB. For quest id 1,
		/// if the role is on Lorencia's main map at level 5 or more, it also points the new-player
		/// guide at a fixed position.
		/// </summary>
		private void OnGetPrizeBtn()
		{
			var resq = new Request_Receive_Quest_Rewards_25002();
			resq.QuestIndex = Convert.ToInt32 (currTaskId);
			SessionComponent.Instance.SendMessage(resq);
			GetPrizeBtn.interactable = false;
			
			GlobalDataManager.IsTask = false;

            if (currTaskId == 1)
            {
                if (SceneComponent.Instance.CurSceneName == MapNames.Lorencia_MainMap.ToString() && UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL >= 5)
                {
                    UnitEntityComponent.Instance.LocalRole.GetComponent<NewPeopleLead>().SetTarget(new Vector3(322, 0, 390));
                    NewPeopleLead.Instances.lead.transform.position = new Vector3(320.38f, 10f, 386.57f);
                }
            }
		}

		/// <summary>
		/// Gives up the selected quest; GiveUpBtn stays disabled until OnGiveUpBtnCB.
		/// </summary>
		private void OnGiveUpBtn()
		{
			var resq = new Request_Qive_Up_Quest_25001();
			resq.QuestIndex = Convert.ToInt32(currTaskId);
			SessionComponent.Instance.SendMessage(resq);
			GiveUpBtn.interactable = false;
			
			GlobalDataManager.IsTask = false;
			
		}

		private void OnMoveBtn()
		{
			// On a false result the panel stays open and IsTask is left unchanged.
			if(TaskComponent.Instance.AutoNav(Convert.ToInt32(currTaskId)))
			{
				GlobalDataManager.IsTask = true;
				OnCloseButton();
            }
		}
		#endregion

		#region 服务器回调
		//接收任务成功
		public void OnGetTaskBtnCB()
		{
			// Re-enables the button disabled on send, then swaps accept for give-up and move,
			// since the quest is now active.
			GetTaskBtn.interactable = true;
			GetTaskBtn.gameObject.SetActive(false);
			GiveUpBtn.gameObject.SetActive(true);
			MoveBtn.gameObject.SetActive(true);
			UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, new object[]{"Task accepted successfully"});
		}

		//放弃任务成功
		public void OnGiveUpBtnCB()
		{
			GiveUpBtn.interactable = true;
			GiveUpBtn.gameObject.SetActive(false);
			MoveBtn.gameObject.SetActive(false);
			GetTaskBtn.gameObject.SetActive(true);
		}

		//领取奖励成功
		public void OnGetPrizeBtnCB(Struct_Quest_Rewards reward)
		{
			// After the prize the quest can be accepted again, so accept shows. The complete mark
			// is hidden only on the entry currTaskMono points to, the last one selected.
			GetPrizeBtn.interactable = true;
			
			GetPrizeBtn.gameObject.SetActive(false);
			MoveBtn.gameObject.SetActive(false);
			GetTaskBtn.gameObject.SetActive(true);
			//如果领取奖励此时处于开启栏目状态将当前任务的完成设置为隐藏
			if (currTaskMono != null)
			{
				currTaskMono.GetText("complete").gameObject.SetActive(false);
			}
			
		}

		//任务完成,收到该通知后放弃任务按钮失效，
		public void OnMissionComplete()
		{
			// On completion the prize button replaces give-up, while move is left as it was.
			GetPrizeBtn.gameObject.SetActive(true);
			GiveUpBtn.gameObject.SetActive(false);
		}
		#endregion
		
		//进来时界面处理
		public void OnVisible()
		{
			// Only this overload rebuilds the list; OnVisible(object[]) below only blocks
			// movement.
			UpdateTopTaskPanel();

			GlobalDataManager.RoleCanMove = false;
		}

		//刷新面板
		private void UpdateTopTaskPanel()
		{
			//先改变可用状态
			ClearPanel();
			// Resets to no selection: everything is hidden and all buttons are interactable again,
			// so no disabled state from an earlier request carries over.
			Bottom.SetActive(false);
			GetTaskBtn.gameObject.SetActive(false);
			MoveBtn.gameObject.SetActive(false);
			GiveUpBtn.gameObject.SetActive(false);
			GetPrizeBtn.gameObject.SetActive(false);

			GetTaskBtn.interactable = true;
			MoveBtn.interactable = true;
			GiveUpBtn.interactable = true;
			GetPrizeBtn.interactable = true;

			//获取全部任务配置表
			RoleType type = UnitEntityComponent.Instance.LocalRole.RoleType;
			var configs = ConfigComponent.Instance.GetAll<Config_Task>();
			ETModel.MonoReference firstMono=null;
			//改变面板
			for (int i = 0; i < configs.Length; i++)
			{
				int indx = i;
				Config_Task curConfig = configs[indx] as Config_Task;
				//判断任务是否是选角色对应的任务
				if (isMyTask(type,curConfig))
				{
					GameObject taskItemGo = null;
					bool isComplete = false;
					//写个回收机制，减少实例化次数
					if (Content.transform.childCount>indx)
					{
						taskItemGo = Content.transform.GetChild(indx).gameObject;
					}
					else
					{
						taskItemGo = GameObject.Instantiate(taskItem);
					}
					
					taskItemGo.transform.SetParent(Content.transform);
					taskItemGo.transform.localScale = Vector3.one;
					ETModel.MonoReference mono = taskItemGo.GetMonoReference();
					
					//第一个任务变为当前选中任务
					if(indx==0)
					{
						firstMono = mono;
					}

					GameObject selectGo = mono.GetImage("select").gameObject;
					mono.GetText("taskText").text =" - "+curConfig.TaskName;
                    
					//任务完成图标
					Text complete = mono.GetText("complete");
					complete.gameObject.SetActive(false);
					
					//显示选中图标
					selectGo.gameObject.SetActive(false);
					// isComplete is read once per refresh and captured by the click handler below,
					// so the handler sees a later completion only after the next rebuild.
					if (TaskComponent.Instance.Tasks.TryGetValue((int)curConfig.Id, out var roleTask) && roleTask.IsComplete)
					{
						isComplete = roleTask.IsComplete;
						complete.gameObject.SetActive(true);
					}

					//按钮点击函数
					mono.GetButton("taskButton").onClick.AddSingleListener(() => {
						MoveBtn.gameObject.SetActive(false);
						GiveUpBtn.gameObject.SetActive(false);
						GetPrizeBtn.gameObject.SetActive(false);
						GetTaskBtn.gameObject.SetActive(false);
						currTaskId = curConfig.Id;
						GlobalDataManager.currTaskId= curConfig.Id;
						
						if (currSelectTask!=null)
						{
							currSelectTask.SetActive(false);
						}
						selectGo.SetActive(true);
						currSelectTask = selectGo;
						currTaskMono = mono;
						
						taskName.text =curConfig.TaskName+"  Kill"+ curConfig.MonsterName + " x"+curConfig.Quantity.ToString();
						needLevelText.text = curConfig.ReqLevelMin.ToString();
						expText.text = curConfig.Experience.ToString();
						goldText.text = curConfig.Gold.ToString();

						if (TaskComponent.Instance.Tasks.ContainsKey((int)curConfig.Id))
						{
							//任务已经开启
							MoveBtn.gameObject.SetActive(true);
							GiveUpBtn.gameObject.SetActive(!isComplete);
							GetPrizeBtn.gameObject.SetActive(isComplete);
						}
						else
						{
							GetTaskBtn.gameObject.SetActive(true);
						}

						Bottom.SetActive(true);
					});

					taskItemGo.SetActive(true);
				}
			}
			//点击第一项任务按钮
			if (firstMono!=null)
			{
				// A simulated click, so the panel opens with the first entry's details and buttons
				// already set.
				firstMono.GetButton("taskButton").onClick.Invoke();
			}
			
		}

		/// <summary>
		/// Each class reads its own flag column and matches only when it equals 1; any other role
		/// type gets no quests.
		/// </summary>
		private bool isMyTask(RoleType type,Config_Task config)
		{
			switch (type)
			{
				case RoleType.CLASS_WIZARD:
					return config.DW == 1;
				case RoleType.CLASS_DARKLORD:
					return config.DL == 1;
				case RoleType.CLASS_KNIGHT:
					return config.DK == 1;
				case RoleType.CLASS_MAGUMSA:
					return config.MG == 1;
				case RoleType.CLASS_MONK:
					return config.MONK == 1;
				case RoleType.CLASS_SUMMONER:
					return config.SUM == 1;
				case RoleType.CLASS_ELF:
					return config.ELF == 1;
				case RoleType.CLASS_DREAM:
					return config.DREAM == 1;
				
			}
			return false;
		}

		/// <summary>
		/// 清空任务界面上的任务项
		/// </summary>
		private void ClearPanel()
		{
			// Hides rather than destroys, so UpdateTopTaskPanel can reuse the children by
			// position.
			for (int i = 0; i < Content.transform.childCount; i++)
			{
				Content.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		
		public void OnVisible(object[] data)
		{
			GlobalDataManager.RoleCanMove = false;
		}

		
		/// <summary>
		/// Restores movement blocked by either OnVisible overload.
		/// </summary>
		public void OnInVisibility()
		{
			GlobalDataManager.RoleCanMove = true;
		}
	}
}
