/*
 * Keeps the local player's shared tasks in memory and steers the player toward a task's target.
 * SetTask takes status updates keyed by task index: it either refreshes a known task and shows a
 * progress hint, or records a new task silently. Both SetTask and RemoveTask broadcast an event so
 * listeners can refresh. AutoNav reads the task's configuration and either walks the player
 * locally, asks the server to move them to another scene, or refuses when the map has no target.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 共享任务
    /// </summary>
    public class RoleTask
    {
        public int Index { get; set; }

        public int KillMonsterCount { get; set; }

        public bool IsComplete { get; set; }
    }
    /// <summary>
    /// 悬赏任务
    /// </summary>
    public class TaskComponent : Component, IAwake
    {

        /// <summary>
        /// Keys are task config indices and match RoleTask.Index, so each task index has at most
        /// one entry.
        /// </summary>
        public Dictionary<int, RoleTask> Tasks { get; set; } = new Dictionary<int, RoleTask>();

        public static TaskComponent Instance { get; private set; }

        public void Awake()
        {
            // Instance is only assigned here, so it stays null until a TaskComponent has been
            // awakened.
            Instance = this;
        }

        public void SetTask(Struct_Quest_Status data)
        {
            Config_Task taskConfig = ConfigComponent.Instance.GetItem<Config_Task>(data.Index);
            // Only an update to a task that is already known shows the progress hint and clears
            // GlobalDataManager.IsTask. A first update is stored without a hint.
            if (Tasks.TryGetValue(data.Index, out RoleTask task))
            {
                task.KillMonsterCount = data.Count;
                task.IsComplete = data.IsComplete;
                // For example, with Count 3 and Quantity 10 the hint reads TaskName, then "  Kill"
                // directly followed by MonsterName, then " 3/10". When IsComplete is true a second
                // line is appended.
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "<color=white>" + taskConfig.TaskName + "  Kill" + taskConfig.MonsterName + " " + data.Count + "/" + taskConfig.Quantity + (data.IsComplete ? "\n tasks completed" : string.Empty) + "</color>");
                GlobalDataManager.IsTask = false;
            }
            else
            {
                task = new RoleTask();
                task.Index = data.Index;
                task.KillMonsterCount = data.Count;
                task.IsComplete = data.IsComplete;
                Tasks.Add(task.Index, task);
            }
            // The event is broadcast on both branches, after the dictionary has been updated.
            Game.EventManager.BroadcastEvent("ROLETASK_CHANGE");
        }

        public void RemoveTask(int taskIndex)
        {
            if (Tasks.ContainsKey(taskIndex))
            {
                Tasks.Remove(taskIndex);
            }
            // "ROLETASK_GIVEUP" is broadcast even when the index was not stored.
            Game.EventManager.BroadcastEvent("ROLETASK_GIVEUP");
        }

        /// <summary>
        /// 不同地图寻路到目标地点
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool AutoNav(int index)
        {
            Config_Task taskConfig = ConfigComponent.Instance.GetItem<Config_Task>(index);
            // && binds tighter than ||, so the task is refused when SceneType is 0 or when both X
            // and Y are 0.
            if (taskConfig.SceneType == 0 || taskConfig.X == 0 && taskConfig.Y == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "This map does not support teleportation");
                return false;
            }
            MapNames mapNames = (MapNames)taskConfig.TypeId;
            Vector3 targerPoition;
            // An elf character always walks to the fixed point (312, 0, 588), whatever the task's
            // map or coordinates are.
            if (UnitEntityComponent.Instance.LocalRole.RoleType == RoleType.CLASS_ELF)
            {
                targerPoition = new Vector3(312f, 0, 588f);
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().NavTarget(targerPoition);
                return true;
            }
            //非当前场景
            if (mapNames.ToString() != SceneComponent.Instance.CurSceneName)
            {
                // The request sends the task's SceneType as the target, with a timeout argument of
                // 10000. A failed reply only shows its message as a hint.
                var task = SessionComponentHelper.Call<G2C_MovePlayerToTargetAreaResponse>(SessionComponent.Instance, new C2G_MovePlayerToTargetAreaRequest() { TargetIndex = taskConfig.SceneType }, 10000);
                task.Then((res) =>
                {
                    if (res.Error != (int)ErrorCode.ERROR_OK)
                    {
                        UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, res.Message);
                    }
                });
                // This returns true as soon as the request is sent, before the server replies, so
                // true does not mean the move succeeded.
                return true;
            }
            else
            {
                // The configured Y becomes the world Z coordinate, with height 0.
                targerPoition = new Vector3(taskConfig.X, 0, taskConfig.Y);
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().NavTarget(targerPoition);
                return true;
            }
        }
    }
}
