/*
 * Applies dungeon messages from the server to the local role's RoleDungeonComponent and to the
 * main-canvas timer and texts. Entering a dungeon sets its id, room and task. Each new-task
 * broadcast updates the task fields, restarts the countdown and, in one scene, reloads pathfinding
 * nodes. Task-over converts the reward list and shows it, and leaving clears the component and
 * stops the dungeon timer. Failures appear as red text through the SHOW_MAINLB_TEXT event, and
 * room-status broadcasts refresh NPCFuBenCanvas when it is loaded.
 */
using ETModel;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Dungeon_GetOrCreateRoomAndEnter_Response_39002Handler : AMHandler<Dungeon_GetOrCreateRoomAndEnter_Response_39002>
    {
        protected override void Run(ETModel.Session session, Dungeon_GetOrCreateRoomAndEnter_Response_39002 message)
        {
            Log.DebugYellow($"Instance creation feedback received ErrorCode:{message.Error}  RoomId:{message.RoomID} Message:{message.Message}");

            // Error 0 means the room was created; any other code shows the server's message
            // wrapped in a rich-text color tag built from GlobalDataManager.RedColor.
            if (message.Error == 0)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Dungeon created successfully");
            }
            else
            {
                Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", $"<color={GlobalDataManager.RedColor.GetHexText()}>{message.Message}</color>");
            }
        }
    }

    [MessageHandler]
    public class Dungeon_Response_SubmitTaskItem_39011Handler : AMHandler<Dungeon_Response_SubmitTaskItem_39011>
    {
        protected override void Run(ETModel.Session session, Dungeon_Response_SubmitTaskItem_39011 message)
        {
            if (message.Error != 0)
            {
                Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", $"<color={GlobalDataManager.RedColor.GetHexText()}>{message.Message}</color>");
            }
            else
            {
                // The flag is set only when Error is 0; on failure the component is left as it
                // was.
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().AlreadySubmitItem = true;
            }

        }
    }

    [MessageHandler]
    public class Dungeon_Broadcast_Room_Player_Have_New_Task_39101Handler : AMHandler<Dungeon_Broadcast_Room_Player_Have_New_Task_39101>
    {
        protected override void Run(ETModel.Session session, Dungeon_Broadcast_Room_Player_Have_New_Task_39101 message)
        {
            // Node reloading happens only in the XueSeChengBao scene: TaskIndex 0 loads the node
            // set named with an "_End" suffix, 2 or more loads the scene's own nodes, and 1 leaves
            // the current nodes in place.
            if (SceneComponent.Instance.CurSceneName == MapNames.XueSeChengBao.ToString())
            {
                if (message.TaskIndex == 0)
                {
                    AstarComponent.Instance.LoadSceneNodes(SceneComponent.Instance.CurSceneName + "_End");
                }
                else if (message.TaskIndex >= 2)
                {
                    AstarComponent.Instance.LoadSceneNodes(SceneComponent.Instance.CurSceneName ?? "");
                }
            }

            // RestTime is taken as seconds, so 95 gives a span of 1 minute 35 seconds; the timer
            // starts even when no local role exists.
            TimeSpan timeSpan = new TimeSpan(0, 0, message.RestTime);
            // The doubled braces leave the placeholder {0:mm\:ss\:ff} in the passed text, where
            // the backslashes make the colons literal in a TimeSpan format; 1 minute 35 seconds
            // would read 01:35:00.
            MainCanvasCenterDownPartComponent.instance.StartTimer(timeSpan, $"<color=#E98B01>Remaining Time {{0:mm\\:ss\\:ff}}</color>");

            if (UnitEntityComponent.Instance.LocalRole != null)
            {
                // Four separate GetComponent calls copy the task index, type, item id and needed
                // count; TaskType is cast straight to DungeonTaskType.
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().CurrTaskId = message.TaskIndex;
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().CurrTaskType = (DungeonTaskType)message.TaskType;
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().TaskItemId = message.TaskItemId;
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().NeedNumber = message.NeedNumber;
            }
        }
    }

    [MessageHandler]
    public class Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102Handler : AMHandler<Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102>
    {
        protected override void Run(ETModel.Session session, Dungeon_Broadcast_Room_Player_Task_Kill_Monster_39102 message)
        {
            // When the kill count equals the maximum, one fixed text goes to both the hint canvas
            // and the SHOW_MAINLB_TEXT event; otherwise the hint and the boss text line show
            // KilledNumber/MaxNumber progress, such as 3/10.
            if (message.KilledNumber == message.MaxNumber)
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Hoàn thành nhiệm vụ giai đoạn");
                Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", $"Hoàn thành nhiệm vụ giai đoạn");
            }
            else
            {
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, $"Giai đoạn hiện tại: đã diệt {message.KilledNumber}/{message.MaxNumber} quái");
                MainCanvasLBComponent.instance.ShowBossText($"Mục tiêu giai đoạn: {message.KilledNumber}/{message.MaxNumber} quái");
            }
        }
    }

    [MessageHandler]
    public class Dungeon_Notify_EnterDungeon_39107Handler : AMHandler<Dungeon_Notify_EnterDungeon_39107>
    {
        protected override void Run(ETModel.Session session, Dungeon_Notify_EnterDungeon_39107 message)
        {
            Log.DebugBrown($"Dungeon_Notify_EnterDungeon_39107{JsonHelper.ToJson(message)}");
            if (UnitEntityComponent.Instance.LocalRole != null)
            {
                // The numeric DungeonId and TaskType are cast directly to their enums, with no
                // range check.
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().DungeonId = (DungeonType)message.DungeonId;
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().RoomId = message.RoomId;
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().CurrTaskId = message.TaskId;
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().CurrTaskType = (DungeonTaskType)message.TaskType;
            }
        }
    }


    [MessageHandler]
    public class Dungeon_Notify_TaskOver_39106Handler : AMHandler<Dungeon_Notify_TaskOver_39106>
    {
        protected override void Run(ETModel.Session session, Dungeon_Notify_TaskOver_39106 message)
        {
            Log.DebugBrown($"Dungeon ended{JsonHelper.ToJson(message)}");
            DungeonTaskResult troophies = new DungeonTaskResult();
            List<DungeonReward> allDungeonReward = new List<DungeonReward>();
            // Each proto reward is copied into a new DungeonReward through the From extension
            // below, keeping the server's order.
            foreach (var res in message.AllDungeonReward)
            {
                DungeonReward dungeonReward = new DungeonReward();
                dungeonReward.From(res);
                allDungeonReward.Add(dungeonReward);
            }
            if (UnitEntityComponent.Instance.LocalRole != null)
            {
                // Results are shown from the converted list, then TaskOver marks the task as
                // finished on the component.
                UnitEntityComponent.Instance.LocalRole?.GetComponent<RoleDungeonComponent>()?
                                        .ShowTaskResult(allDungeonReward);
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().TaskOver = true;
            }
        }
    }

    public static class DungeonRewardHelper
    {
        /// <summary>
        /// Copies ten fields one to one from the network struct into an existing DungeonReward; the
        /// caller creates the target, and any fields not listed keep their values.
        /// </summary>
        public static void From(this DungeonReward self, stDungeonReward proto)
        {
            self.PlayerUUID = proto.PlayerUUID;
            self.PlayerName = proto.PlayerName;
            self.TaskStatus = proto.TaskStatus;
            self.SelfScore = proto.SelfScore;
            self.Exp = proto.Exp;
            self.Gold = proto.Gold;
            self.ExpAddition = proto.ExpAddition;
            self.GoldAddition = proto.GoldAddition;
            self.Ranking = proto.Ranking;
            self.RewardRate = proto.RewardRate;
        }
    }
    [MessageHandler]
    public class Dungeon_Notify_LeaveDungeon_39108Handler : AMHandler<Dungeon_Notify_LeaveDungeon_39108>
    {
        protected override void Run(ETModel.Session session, Dungeon_Notify_LeaveDungeon_39108 message)
        {
            Log.DebugBrown($"Leave dungeon notice{JsonHelper.ToJson(message)}");
            // Clear runs only when a local role exists, but the dungeon timer is stopped in every
            // case.
            if (UnitEntityComponent.Instance.LocalRole != null)
            {
                UnitEntityComponent.Instance.LocalRole.GetComponent<RoleDungeonComponent>().Clear();
            }
            MainCanvasCenterDownPartComponent.instance.StopFubenTimer();
        }
    }


    [MessageHandler]
    public class Dungeon_Notify_Left_Time_Of_Open_Task_39104Handler : AMHandler<Dungeon_Notify_Left_Time_Of_Open_Task_39104>
    {
        protected override void Run(ETModel.Session session, Dungeon_Notify_Left_Time_Of_Open_Task_39104 message)
        {
            // LeftSeconds is cast to int for the hours-minutes-seconds TimeSpan constructor; 75
            // gives 1 minute 15 seconds.
            TimeSpan timeSpan = new TimeSpan(0, 0, (int)message.LeftSeconds);
            // Only dungeon ids 1 and 2 have a pre-open countdown text; any other id leaves the
            // timer untouched. {0:ss} shows only the seconds component, so a 75-second span would
            // read 15.
            switch (message.DungeonId)
            {
                case 1:
                    MainCanvasCenterDownPartComponent.instance.StartTimer(timeSpan, $"<color=#8A86F6>[Huyết Lâu] Còn {{0:ss}} để thâm nhập</color>");
                    break;
                case 2:
                    MainCanvasCenterDownPartComponent.instance.StartTimer(timeSpan, $"<color=#8A86F6>[Quảng Trường Quỷ] Còn {{0:ss}} để vào sân</color>");
                    break;
                default:
                    break;
            }
        }
    }

    [MessageHandler]
    public class Dungeon_Notify_Left_Time_Of_Close_Room_39105Handler : AMHandler<Dungeon_Notify_Left_Time_Of_Close_Room_39105>
    {
        protected override void Run(ETModel.Session session, Dungeon_Notify_Left_Time_Of_Close_Room_39105 message)
        {
            TimeSpan timeSpan = new TimeSpan(0, 0, (int)message.LeftSeconds);

            // Same id split as the pre-open countdown, with closing texts; for id 2 the EMGC
            // status on NPCFuBenCanvas is also cleared when that canvas and its component are
            // loaded.
            switch (message.DungeonId)
            {
                case 1:
                    MainCanvasCenterDownPartComponent.instance.StartTimer(timeSpan, $"<color=#8A86F6>[Huyết Lâu] Đóng sau {{0:ss}}</color>");
                    break;
                case 2:
                    MainCanvasCenterDownPartComponent.instance.StartTimer(timeSpan, $"<color=#8A86F6>[Quảng Trường Quỷ] Đóng sau {{0:ss}}</color>");
                    UI nPCFuBenCanvas = UGUIComponent.Instance.GetUI(UIType.NPCFuBenCanvas);
                    if(nPCFuBenCanvas != null)
                    {
                        NPCFuBenCanvasComponent nPCFuBenCanvasComponent = nPCFuBenCanvas.GetComponent<NPCFuBenCanvasComponent>();
                        if (nPCFuBenCanvasComponent!=null)
                        {
                            nPCFuBenCanvasComponent.ClearEMGCStatus();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    [MessageHandler]
    public class Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009Handler : AMHandler<Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009>
    {
        protected override void Run(ETModel.Session session, Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009 message)
        {
            Log.Debug($"1111");
            Log.DebugBrown($"Dungeon_Broadcast_Subscribe_Player_Demon_Room_Status_39009{JsonHelper.ToJson(message)}");
            // Nothing happens unless NPCFuBenCanvas and its component are loaded.
            UI nPCFuBenCanvas = UGUIComponent.Instance.GetUI(UIType.NPCFuBenCanvas);
            if (nPCFuBenCanvas !=null)
            {
                NPCFuBenCanvasComponent nPCFuBenCanvasComponent = nPCFuBenCanvas.GetComponent<NPCFuBenCanvasComponent>();
                if (nPCFuBenCanvasComponent != null)
                {
                    foreach (var res in message.RoomStatus)
                    {
                        // Each room status goes to RefreshEMGCUI while the panel is visible and to
                        // RefreshEMGCStatus while it is hidden, keyed by manager index and inner
                        // id with the current player count.
                        if (nPCFuBenCanvas.Panel.activeSelf)
                        {
                            nPCFuBenCanvasComponent.RefreshEMGCUI(res.ManagerIndex, res.InnerId, res.CurrPlayers);
                        }
                        else
                        {
                            nPCFuBenCanvasComponent.RefreshEMGCStatus(res.ManagerIndex, res.InnerId, res.CurrPlayers);
                        }
                    }
                }
            }
        }
    }
}
