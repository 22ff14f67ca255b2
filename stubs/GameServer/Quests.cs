// Plain stand-in for the game's servers: bounty quests. A quest (`quest <role> <Config_Task id>`) counts the
// monsters of its Config_Task row the role kills; once it has its Quantity, its Experience and Gold are the
// role's reward, and not before. A class change task (Config_CareerChangingTask) is the next one after the
// role's last for its class, taken from its level up; it counts the kills of its monsters and, once they are
// done, takes its gold and raises the role's class level.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        private static JsonData TaskRow(int index) => Rows("Config_Task").FirstOrDefault(r => (int)r["Id"] == index);

        private static Struct_Quest_Status QuestStatus(int index, int count) =>
                new Struct_Quest_Status { Index = index, Count = count, IsComplete = count >= (int)TaskRow(index)["Quantity"] };

        /// <summary>A monster the role killed counts toward its quests for that monster.</summary>
        private void CountKill(Role role, Monster monster)
        {
            this.CountTreasureKill(role, monster);
            foreach (int index in role.Quests.Keys.ToList().Where(i => (int)TaskRow(i)["MonsterConfigId"] == monster.Index && role.Quests[i] < (int)TaskRow(i)["Quantity"]))
            {
                role.Quests[index]++;
                Tell(role, new Notify_Quest_Status_Change_25103 { EntityUUID = role.Id, NewStatus = QuestStatus(index, role.Quests[index]) });
            }
            if (role.CareerKills.TryGetValue(monster.Index, out int kills) && kills < CareerMonsters(role.CareerTask)[monster.Index])
            {
                role.CareerKills[monster.Index]++;
                Tell(role, new Notify_Career_Changing_Task_Status_Change_25302 { ChangedTask = CareerStatus(role) });
            }
        }

        private static JsonData CareerRow(int index) => Rows("Config_CareerChangingTask").FirstOrDefault(r => (int)r["Id"] == index);

        /// <summary>The kills a class change task asks for, by monster index.</summary>
        private static Dictionary<int, int> CareerMonsters(int index) =>
                JsonMapper.ToObject<int[][]>((string)CareerRow(index)["Monster"]).Where(p => p[0] > 0).ToDictionary(p => p[0], p => p[1]);

        private static int NextCareerTask(Role role) =>
                (int)CareerRow(role.CareerDone)[new[] { "DW", "DK", "ELF", "MG", "DL", "SUM", "MONK", "DREAM" }[role.Type] + "_NextTask"];

        private static Struct_Career_Changing_Task_Status CareerStatus(Role role) => new Struct_Career_Changing_Task_Status
        {
            Index = role.CareerTask,
            AllKillMonsterStatistics = { role.CareerKills.Select(k => new Struct_Kill_Monster_Statistics { MonsterIndex = k.Key, KillCount = k.Value }) },
        };

        private void ArriveWithCareer(Connection c)
        {
            c.Send(new Notify_Career_Changing_Task_Progress_Change_25303 { TaskProgress = c.Role.CareerDone });
            if (c.Role.CareerTask != 0)
            {
                c.Send(new Notify_Career_Changing_Task_Enter_25300 { EnteredTask = CareerStatus(c.Role) });
            }
        }

        private void RegisterQuestHandlers()
        {
            this.On<Request_Accept_Career_Changing_Task_25200>((c, m) =>
            {
                JsonData row = CareerRow(m.QuestIndex);
                ErrorCode error = row == null || m.QuestIndex != NextCareerTask(c.Role) ? ErrorCode.ERROR_QUEST_DOES_NOT_EXIST
                        : c.Role.CareerTask != 0 ? ErrorCode.ERROR_QUEST_HAS_BEEN_PERFORMED
                        : c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL] < (int)row["RequireMinLevel"] ? ErrorCode.ERROR_QUEST_CONDITIONS_DO_NOT_MATCH : ErrorCode.ERROR_OK;
                if (error == ErrorCode.ERROR_OK)
                {
                    c.Role.CareerTask = m.QuestIndex;
                    foreach (int monster in CareerMonsters(m.QuestIndex).Keys)
                    {
                        c.Role.CareerKills[monster] = 0;
                    }
                    c.Send(new Notify_Career_Changing_Task_Enter_25300 { EnteredTask = CareerStatus(c.Role) });
                    Console.WriteLine($"{c.Role.Name} took the class change task {(string)row["Title"]}");
                }
                c.Send(new Response_Accept_Career_Changing_Task_25201 { QuestIndex = m.QuestIndex, Error = (int)error });
            });
            this.On<Request_Submit_Career_Changing_Task_25202>((c, m) =>
            {
                JsonData row = CareerRow(m.QuestIndex);
                ErrorCode error = row == null || c.Role.CareerTask != m.QuestIndex ? ErrorCode.ERROR_QUEST_DOES_NOT_EXIST
                        : CareerMonsters(m.QuestIndex).Any(k => c.Role.CareerKills[k.Key] < k.Value) ? ErrorCode.ERROR_QUEST_NOT_COMPLETED
                        : !this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, (int)row["RequireMoney"]) ? ErrorCode.ERROR_GOLD_SHORTAGE : ErrorCode.ERROR_OK;
                if (error == ErrorCode.ERROR_OK)
                {
                    (c.Role.CareerDone, c.Role.CareerTask) = (m.QuestIndex, 0);
                    c.Role.CareerKills.Clear();
                    c.Role.ClassLevel++;
                    c.Send(new Notify_Career_Changing_Task_Progress_Change_25303 { TaskProgress = c.Role.CareerDone });
                    this.ToScene(c.Role.SceneId, new Scene_Brocast_Player_Class_Level_Change_22200 { PlayerEntityUUID = c.Role.Id, ClassLevel = c.Role.ClassLevel });
                    Console.WriteLine($"{c.Role.Name} finished {(string)row["Title"]}: class level {c.Role.ClassLevel}");
                }
                c.Send(new Response_Submit_Career_Changing_Task_25203 { Error = (int)error });
            });
            this.On<Request_Receive_Quest_Rewards_25002>((c, m) =>
            {
                JsonData row = TaskRow(m.QuestIndex);
                if (!c.Role.Quests.TryGetValue(m.QuestIndex, out int count) || count < (int)row["Quantity"])
                {
                    c.Send(new Notify_Request_Error_22999 { Error = (int)ErrorCode.ERROR_UNKNOWN });
                    return;
                }
                c.Role.Quests.Remove(m.QuestIndex);
                int exp = (int)MessageEntityPropID.ENTITY_PROP_EXP;
                c.Role.Props[exp] = c.Role.Props.GetValueOrDefault(exp) + (int)row["Experience"];
                c.Send(Props(c.Role.Id, new Dictionary<int, long> { [exp] = c.Role.Props[exp] }));
                this.Gold(c.Role, (int)row["Gold"]);
                c.Send(new Notify_Get_Rewards_25102 { EntityUUID = c.Role.Id, QuestIndex = m.QuestIndex, Reward = new Struct_Quest_Rewards { Exp = (int)row["Experience"], Gold = (int)row["Gold"] } });
                Console.WriteLine($"{c.Role.Name} took the reward of {(string)row["TaskName"]}");
            });
            this.On<Request_Qive_Up_Quest_25001>((c, m) =>
            {
                if (c.Role.Quests.Remove(m.QuestIndex))
                {
                    c.Send(new Notify_Lost_Quest_25101 { EntityUUID = c.Role.Id, QuestIndex = m.QuestIndex });
                }
            });
        }

        private string QuestCommand(string[] words, Role role)
        {
            if (words[0] != "quest" || role == null || words.Length != 3 || TaskRow(int.Parse(words[2])) == null)
            {
                return null;
            }
            int index = int.Parse(words[2]);
            role.Quests[index] = 0;
            Tell(role, new Notify_Get_Quest_25100 { EntityUUID = role.Id, AllQuestStatus = { QuestStatus(index, 0) } });
            return $"{role.Name} has the quest {(string)TaskRow(index)["TaskName"]}";
        }
    }
}
