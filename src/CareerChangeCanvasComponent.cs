/*
 * Shows one career-change quest from config: its title, description, required gold, reward items
 * with 3D models, and monster kill requirements or kill progress. OnVisible(data) passes the quest
 * id into InitView. The accept button sends an accept request, and the complete button sends a
 * submit request and closes the panel. A CAREER_TASK_CHANGE event for the shown id redraws the
 * view. Item slots are reused children of itemPanel, while the models loaded on each draw are
 * tracked in tempItemList and recycled by ClearView.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class CareerChangeCanvasComponent : Component, IAwake, IUGUIStatus
	{
		private MonoReference monoReference;

		private Text monsterInfo;
		private Text taskInfo;
		private Text taskTitle;
		private Text needGoldText;	

		private GameObject item;
		private GameObject itemPanel;

		private Button CompleteBtn;
		private Button GetTaskBtn;

        private int currConfigID;
		/// <summary>
		/// Holds every model object loaded by InitView so that ClearView can recycle it before the
		/// next draw or on close.
		/// </summary>
		private List<GameObject> tempItemList = new List<GameObject>();

		public void Awake()
		{
			GameObject panel = this.GetParent<UI>().Panel;
			monoReference = panel.GetMonoReference();
			monoReference.GetButton("MaskClose").onClick.AddSingleListener(OnCloseBtn);
            CompleteBtn = monoReference.GetButton("CompleteBtn");
            GetTaskBtn = monoReference.GetButton("GetTaskBtn");
            CompleteBtn.onClick.AddSingleListener(OnCompleteBtn);
            GetTaskBtn.onClick.AddSingleListener(OnGetTaskBtn);
            monsterInfo = monoReference.GetText("monsterInfo");
            taskInfo = monoReference.GetText("taskInfo");
            taskTitle = monoReference.GetText("taskTitle");
            needGoldText = monoReference.GetText("needGoldText");
            item = monoReference.GetGameObject("item");
            itemPanel = monoReference.GetGameObject("itemPanel");

            Game.EventManager.AddEventHandler<int>(EventTypeId.CAREER_TASK_CHANGE, OnTaskStateChange);
        }

        private void OnTaskStateChange(int configID)
        {
            // Events are ignored while the panel is hidden or when they carry a different quest
            // id.
            if (monoReference.gameObject.activeSelf && currConfigID == configID)
            {
                InitView(currConfigID);
            }
        }

        private void OnGetTaskBtn()
        {
            SendAcceptTask(currConfigID);
        }

        private void OnCompleteBtn()
        {
            SendCompleteTask(currConfigID);
            // The panel closes right after the submit is sent, without waiting for a reply.
            OnCloseBtn();
        }

        private void OnCloseBtn()
        {
            ClearView();
            UGUIComponent.Instance.InVisibilityUI(UIType.CareerChangeCanvas);
        }

        // Cleanup
        private void ClearView()
        {
            // in Scene
            for (int i = 0; i < itemPanel.transform.childCount; i++)
            {
                // Slot objects are hidden, not destroyed, and InitView reactivates them by index.
                itemPanel.transform.GetChild(i).gameObject.SetActive(false);
            }
            // Temporary
            for (int i = 0; i < tempItemList.Count; i++)
            {
                ResourcesComponent.Instance.RecycleGameObject(tempItemList[i]);
            }
            tempItemList.Clear();
        }

        // Initialize the UI, Config is the ConfigTask ID
		public void InitView(int configID)
		{
            Log.Info("Loading class change panel：" + configID);
			// The id is stored first so that later event checks and button presses refer to this
			// quest.
			currConfigID = configID;
            ClearView();

			Config_CareerChangingTask configCareerChangingTask =
				ConfigComponent.Instance.GetItem<Config_CareerChangingTask>(configID);
			
			taskTitle.text = configCareerChangingTask.Title;
            taskInfo.text = configCareerChangingTask.Info;
			needGoldText.text = configCareerChangingTask.RequireMoney.ToString();

			// Items is parsed as pairs of [item id, count].
			int[][] items = configCareerChangingTask.Items.ToObject<int[][]>();
            int currentIndex = 0;
            for (int i = 0; i < items.Length; i++)
            {
                // An item id of 0 ends the list. With [[101,2],[0,0],[105,1]], only the first item
                // is shown.
                if(items[i][0] == 0)break;
                Transform itemTrans = null;
                // Existing children are reused by index. When there are more items than children,
                // the "item" template is cloned under itemPanel and given the template's scale.
                if (itemPanel.transform.childCount > currentIndex)
                {
                    itemTrans =itemPanel.transform.GetChild(currentIndex);
                }
                else
                {
                    itemTrans = UnityEngine.Object.Instantiate(item, itemPanel.transform, false).transform;
                    itemTrans.transform.localScale = item.transform.localScale;
                }

                var configItem = ConfigComponent.Instance.GetItem<Config_Equipment>(items[i][0]);

                itemTrans.Find("Text").GetComponent<Text>().text = $"{configItem.Name}x{items[i][1]}";

				Transform imageTrans = itemTrans.Find("Image");
				// Each reward model is loaded separately, placed at the image slot's world x and y
				// with z set to 0, and tracked for recycling.
				GameObject gameObject = ResourcesComponent.Instance.LoadGameObject(
					AssetBundleHelper.ToABExtension(configItem.ResName), configItem.ResName);
				gameObject.transform.rotation = Quaternion.identity;
				gameObject.transform.position = new Vector3(imageTrans.position.x, imageTrans.position.y, 0);
				UnityEngineExtend.SubUI(gameObject);
				tempItemList.Add(gameObject);

				itemTrans.gameObject.SetActive(true);
				currentIndex++;
            }

            // The quest counts as current only when the role's active career task has the same
            // Index. That decides whether the complete button or the accept button is shown.
            bool isCurrentTask = GlobalDataManager.currCareerTask != null && GlobalDataManager.currCareerTask.Index == configID;
            CompleteBtn.gameObject.SetActive(isCurrentTask);
            GetTaskBtn.gameObject.SetActive(!isCurrentTask);
            
            string summonInfo = "";

			int[][] summons = configCareerChangingTask.Monster.ToObject<int[][]>();

            if (!isCurrentTask)
            {
                // For a quest that is not active, the requirements come from the config. Entries
                // with a monster id of 0 or less are skipped.
                for (int i = 0; i < summons.Length; i++)
                {
                    if (summons[i][0] > 0)
                    {
                        var monster = ConfigComponent.Instance.GetItem<Config_Monster>(summons[i][0]);
                        summonInfo += $"Kill {monster.Name} {summons[i][1]} monsters\n" ;
                    }
                }
            }
            else
            {
                // For the active quest, the lines come from the kill statistics, and the required
                // count is looked up in the config. If several config entries match, the last one
                // wins, and if none match, the count is 0. For example, stats {7, 3} with config
                // [[7,10]] give "Kill <name> 3/10 monsters".
                foreach (var item in GlobalDataManager.currCareerTask.AllKillMonsterStatistics)
                {
					if(item.MonsterIndex > 0)
					{
						Debug.Log(item.KillCount);
						var monster = ConfigComponent.Instance.GetItem<Config_Monster>((int)item.MonsterIndex);
						int count = 0;
                        for (int i = 0; i < summons.Length; i++)
                        {
                            if (summons[i][0] == item.MonsterIndex)
                            {
                                count = summons[i][1];
                            }
                        }
                        summonInfo += $"Kill {monster.Name} <color=green>{item.KillCount}</color>/{count} monsters\n";
					}
                }
            }

            // When no kill line was built, a fixed hint text is shown instead.
            monsterInfo.text = summonInfo == ""
                ? "Hãy tiêu diệt quái trong phạm vi ±7 cấp so với nhân vật để nhận vật phẩm nhiệm vụ"
                : summonInfo;
        }

        public void SendAcceptTask(int configID)
        {
            // The quest's config id is sent as QuestIndex, and the same applies to the submit
            // request.
            Request_Accept_Career_Changing_Task_25200 msg = new Request_Accept_Career_Changing_Task_25200();
            msg.QuestIndex = configID;
            SessionComponent.Instance.SendMessage(msg);
        }

        public void SendCompleteTask(int configID)
        {
            Request_Submit_Career_Changing_Task_25202 msg = new Request_Submit_Career_Changing_Task_25202();
            msg.QuestIndex = configID;
            SessionComponent.Instance.SendMessage(msg);
        }

        public void OnVisible()
        {
            // The parameterless version only blocks movement and does not redraw the view.
            GlobalDataManager.RoleCanMove = false;
        }

        public void OnVisible(object[] data)
        {
            GlobalDataManager.RoleCanMove = false;
            // data[0] must be a boxed int holding the quest config id.
            InitView((int)data[0]);
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }
    }
}
