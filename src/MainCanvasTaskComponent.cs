/*
 * Keeps the main canvas task list in step with the role's tasks. Start finds "Task/Content", keeps
 * its first child as the row template, subscribes to ROLETASK_CHANGE and ROLETASK_GIVEUP, and
 * draws once. Each redraw reads TaskComponent.Instance.Tasks and fills up to five rows with
 * kill-count text and a complete marker. It also wires each row's button either to claim the
 * reward or to auto-navigate. Rows past the task count are hidden rather than destroyed, so later
 * redraws can reuse them.
 */
using System.Collections.Generic;
using ETModel;
using System.Linq;
using UnityEngine;

namespace ETHotfix
{
    public class MainCanvasTaskComponent : Component, IStart
    {
        private GameObject taskItem;
        private RectTransform Content;
        private TaskbarCanvasComponent taskCanvas;

        public void Start()
        {
            GameObject goPanel = this.GetParent<UI>().Panel;

            this.Content = goPanel.transform.Find("Task/Content") as RectTransform;
            // Child 0 is the template cloned for extra rows, so Content must start with at least
            // one child.
            taskItem = this.Content.GetChild(0).gameObject;
            Game.EventManager.AddEventHandler("ROLETASK_CHANGE", OnRereshTaskList);
            Game.EventManager.AddEventHandler("ROLETASK_GIVEUP", OnRereshTaskList);

            OnRereshTaskList();
        }

        void OnRereshTaskList()
        {
            // Returns without drawing if the tasks are not available yet; the next subscribed
            // event triggers another attempt.
            if (TaskComponent.Instance == null || TaskComponent.Instance.Tasks == null)
            {
                Log.Warning("[MainCanvasTask] TaskComponent not ready yet.");
                return;
            }

            // Rows follow the enumeration order of the dictionary's Values.
            List<RoleTask> tasks = TaskComponent.Instance.Tasks.Values.ToList();

            //显示前五个任务
            for (int i = 0; i < tasks.Count && i < 5; i++)
            {
                // curIndex copies i for the click lambdas. A for-loop variable is shared across
                // iterations, so capturing i would see its final value.
                int curIndex = i;
                var config = ConfigComponent.Instance.GetItem<Config_Task>(tasks[i].Index);
                if (config == null)
                {
                    // A task with no config leaves its row untouched, so that row keeps whatever
                    // it showed before.
                    Log.Warning($"[MainCanvasTask] No Config_Task found for task index {tasks[i].Index}, skipping.");
                    continue;
                }

                Transform taskIcon = null;
                // Row i reuses existing child i; otherwise a clone of the template is appended
                // under the template's parent.
                if (i < Content.childCount)
                {
                    taskIcon = Content.GetChild(i);
                }
                else
                {
                    taskIcon = GameObject.Instantiate(taskItem, taskItem.transform.parent).transform;
                }

                if (taskIcon != null)
                {
                    var completeIcon = taskIcon.Find("Complete");
                    var taskTextTransform = taskIcon.Find("TaskText");
                    if (taskTextTransform == null)
                    {
                        Log.Warning($"[MainCanvasTask] Could not find 'TaskText' child on task item at index {i}.");
                        continue;
                    }
                    if (completeIcon == null)
                    {
                        Log.Warning($"[MainCanvasTask] Could not find 'Complete' child on task item at index {i}.");
                        continue;
                    }

                    var taskText = taskTextTransform.GetComponent<UnityEngine.UI.Text>();
                    if (taskText == null)
                    {
                        Log.Warning($"[MainCanvasTask] 'TaskText' child has no Text component at index {i}.");
                        continue;
                    }

                    // Example: MonsterName "Wolf", 3 kills and Quantity 10 give "Kill Wolf: 3/10".
                    taskText.text = $"Kill {config.MonsterName}: {tasks[i].KillMonsterCount}/{config.Quantity}";
                    taskIcon.gameObject.SetActive(true);
                    completeIcon.gameObject.SetActive(tasks[i].IsComplete);

                    // A completed task shows white text, and a click sends the reward claim for
                    // that task's index. An unfinished task shows green text, and a click starts
                    // auto-navigation to it.
                    if (tasks[i].IsComplete)
                    {
                        taskText.color = Color.white;

                        //完成领取奖励
                        taskIcon.GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(() =>
                        {
                            var msg = new Request_Receive_Quest_Rewards_25002();
                            // The lambda captures this redraw's tasks list, so the click uses the
                            // task set read at draw time, not the current one.
                            msg.QuestIndex = System.Convert.ToInt32(tasks[curIndex].Index);
                            SessionComponent.Instance.SendMessage(msg);
                        });
                    }
                    else
                    {
                        taskText.color = Color.green;

                        taskIcon.GetComponent<UnityEngine.UI.Button>().onClick.AddSingleListener(() =>
                        {
                            TaskComponent.Instance.AutoNav(tasks[curIndex].Index);
                        });
                    }
                }
            }

            //隐藏其他显示(做隐藏的原因是显示的时候从prefab实例化剩余对象即可)
            if (Content.childCount > tasks.Count)
            {
                // Starts at tasks.Count. Example: 3 tasks and 7 rows hide rows 3 to 6.
                for (int i = tasks.Count; i < Content.childCount; i++)
                {
                    Content.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        public override void Dispose()
        {
            // Makes a second Dispose call a no-op, so the handlers are removed only once.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            Game.EventManager.RemoveEventHandler("ROLETASK_CHANGE", OnRereshTaskList);
            Game.EventManager.RemoveEventHandler("ROLETASK_GIVEUP", OnRereshTaskList);
        }
    }

}
