// Plain stand-in for the game's servers: bounty quests. A quest (`quest <role> <Config_Task id>`) counts the
// monsters of its Config_Task row the role kills; once it has its Quantity, its Experience and Gold are the
// role's reward, and not before.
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
            foreach (int index in role.Quests.Keys.ToList().Where(i => (int)TaskRow(i)["MonsterConfigId"] == monster.Index && role.Quests[i] < (int)TaskRow(i)["Quantity"]))
            {
                role.Quests[index]++;
                Tell(role, new Notify_Quest_Status_Change_25103 { EntityUUID = role.Id, NewStatus = QuestStatus(index, role.Quests[index]) });
            }
        }

        private void RegisterQuestHandlers()
        {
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
