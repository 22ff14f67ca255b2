/*
 * Runs a panel of tasks whose rewards the player claims one at a time. Awake maps the children of
 * Content, in sibling order, to task ids starting at 1 and wires each child's "bg" button to
 * OnClickTask. A claim sends a request to the server, and the "SucceedTask" event later greys out
 * the claimed row and shows the reward text. CurrenTaskID carries the id from the click to that
 * event. Showing the panel stops role movement and disables every row up to
 * GlobalDataManager.AlreadyGetTaskId; hiding it lets the role move again.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;
using Text = UnityEngine.UI.Text;

namespace ETHotfix
{
    public class XinShouTasksCanvasComponent : Component, IAwake, IUGUIStatus
    {
        private MonoReference monoReference;
        private Transform ItemContent;
        private Transform TempTransform;

        /// <summary>
        /// 存储Item
        /// </summary>
        private Dictionary<int, Transform> Items = new Dictionary<int, Transform>();

        /// <summary>
        /// 当前任务的ID
        /// </summary>
        private int CurrenTaskID;

        public void Awake()
        {
            monoReference = this.GetParent<UI>().Panel.GetMonoReference();
            ItemContent = monoReference.GetGameObject("Content").transform;
            monoReference.GetButton("Closebtn").onClick.AddSingleListener(() =>
            {
                UGUIComponent.Instance.InVisibilityUI("XinShouTasksCanvas");
            });
            for (int i = 0; i < ItemContent.childCount; i++)
            {
                TempTransform = ItemContent.GetChild(i);
                // Copied into a local so each lambda keeps its own id; capturing i would give
                // every button the loop's final value.
                int taskId = i + 1;
                TempTransform.Find("bg").GetComponent<Button>().onClick.AddSingleListener(() =>
                {
                    OnClickTask(taskId);
                });
                // Items keys start at 1 to match task ids, so the first child is task 1.
                Items[i + 1] = TempTransform;
            }
            
            // Removed again in Dispose, so a disposed panel stops reacting to the event.
            Game.EventManager.AddEventHandler("SucceedTask", SucceedTask);
        }

        /// <summary>
        /// 已经领取过
        /// </summary>
        public void AlreadyGetTask(int taskId)
        {
            // Disables rows 1 to taskId inclusive; for example, taskId 3 greys rows 1, 2 and 3,
            // and taskId 0 greys none. An id above the row count throws KeyNotFoundException.
            for (int i = 1; i <= taskId; i++)
            {
                Items[i].Find("bg").GetComponent<Button>().interactable = false;
                Items[i].Find("Mask").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 当点击领取任务时候
        /// </summary>
        private void OnClickTask(int task_id)
        {
            //如果当前任务无法领取，直接返回
            CurrenTaskID = 0;
            // An id with no config does nothing; otherwise the local role's level is checked
            // against ReqLevel before any request is sent.
            Config_NoviceTask config = ConfigComponent.Instance.GetItem<Config_NoviceTask>(task_id);
            if (config != null)
            {
                if (UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_LEVEL >= config.ReqLevel)
                {
                    // Set only when a request is actually sent, so SucceedTask marks the row that
                    // was really claimed.
                    CurrenTaskID = task_id;
                    SessionComponent.Instance.SendMessage(new Request_Receive_Novice_Rewards_25400()
                    {
                        TaskID = task_id
                    });
                }
                else
                {
                    UGUIComponent.Instance.VisibleUI("HintCanvas","Current level insufficient, unable to claim");
                }
            }
        }
        
        private void SucceedTask()
        {
            // The event carries no id, so the row comes from the last click that sent a request.
            Config_NoviceTask config = ConfigComponent.Instance.GetItem<Config_NoviceTask>(CurrenTaskID);
            if (config != null)
            {
                Items[CurrenTaskID].Find("bg").GetComponent<Button>().interactable = false;
                Items[CurrenTaskID].Find("Mask").gameObject.SetActive(true);
                UGUIComponent.Instance.VisibleUI("HintCanvas","Claim Successful\n"+config.RewItem);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            Game.EventManager.RemoveEventHandler("SucceedTask", SucceedTask);
        }

        public void OnVisible()
        {
            // Also refreshes the greyed rows each time the panel is shown.
            GlobalDataManager.RoleCanMove = false;
            AlreadyGetTask(GlobalDataManager.AlreadyGetTaskId);
        }

        public void OnVisible(object[] data)
        {
        }

        public void OnInVisibility()
        {
            GlobalDataManager.RoleCanMove = true;
        }
    }
}
