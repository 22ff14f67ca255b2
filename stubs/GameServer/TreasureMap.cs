// Plain stand-in for the game's servers: treasure maps. The operator raises a statue (an NPC of Config_NPC
// 10045-10047) for a role where it stands on its map (`statue <role> <npc> <x> <y>`); spoken to by that role,
// it wakes: the role is fenced in around it while the statue's monsters (two spiders) are killed within 60 s,
// and the task is over when they are, or when the time is up.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class Server
    {
        private const int TreasureSeconds = 60, TreasureMonsters = 2, TreasureFence = 6;

        private readonly Dictionary<long, (Role role, int sceneId, int x, int y)> statues = new Dictionary<long, (Role, int, int, int)>();
        private readonly Dictionary<Role, (List<Monster> monsters, DateTime ends)> treasureTasks = new Dictionary<Role, (List<Monster>, DateTime)>();

        private void RegisterTreasureMapHandlers()
        {
            this.On<Request_Treasure_Map_Complete_Statue_Conversation_27301>((c, m) =>
            {
                bool ok = this.statues.TryGetValue(m.StatueUUID, out var statue) && statue.role == c.Role && !this.treasureTasks.ContainsKey(c.Role);
                c.Send(new Response_Treasure_Map_Complete_Statue_Conversation_27302 { Error = ok ? 0 : (int)ErrorCode.ERROR_UNKNOWN });
                if (!ok)
                {
                    return;
                }
                this.statues.Remove(m.StatueUUID);
                this.ToScene(statue.sceneId, new Scene_Notify_Self_Other_Entity_Leave_22024 { Leaveduuid = { m.StatueUUID } });
                c.Send(new Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306
                {
                    BeginPosX = statue.x - TreasureFence, BeginPosY = statue.y - TreasureFence, EndPosX = statue.x + TreasureFence, EndPosY = statue.y + TreasureFence,
                });
                List<Monster> monsters = Enumerable.Range(0, TreasureMonsters)
                        .Select(i => new Monster { Id = ++this.nextId, Index = 1, Name = MonsterName(1), SceneId = statue.sceneId, X = statue.x + 2, Y = statue.y - 1 + 2 * i }).ToList();
                this.treasureTasks[c.Role] = (monsters, DateTime.Now.AddSeconds(TreasureSeconds));
                this.monsters.AddRange(monsters);
                foreach (Monster monster in monsters)
                {
                    this.ToScene(monster.SceneId, MonsterProps(monster));
                }
                this.ToScene(statue.sceneId, new Scene_Notify_Self_Other_Entity_Enter_22023
                {
                    Monsterstatus = { monsters.Select(x => new Struct_Monster_Status { EntityUUID = x.Id, Index = x.Index, PosInScene = new Struct_Position_In_Scene { PositionX = x.X, PositionY = x.Y } }) },
                });
                c.Send(new Brocast_Treasure_Map_Task_Start_27303 { MonsterNumber = TreasureMonsters, LeftTime = TreasureSeconds });
                Console.WriteLine($"{c.Role.Name} woke the statue: {TreasureMonsters} {MonsterName(1)} in {TreasureSeconds} s");
            });
        }

        /// <summary>A monster of the role's treasure task killed: the count, and the end when it is the last.</summary>
        private void CountTreasureKill(Role role, Monster monster)
        {
            if (!this.treasureTasks.TryGetValue(role, out var task) || !task.monsters.Remove(monster))
            {
                return;
            }
            Tell(role, new Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304 { KillNumber = TreasureMonsters - task.monsters.Count, MaxNumber = TreasureMonsters });
            if (task.monsters.Count == 0)
            {
                this.EndTreasureTask(role, 0);
            }
        }

        /// <summary>Ends the role's treasure task (0: done, 2: out of time), its fence taken down.</summary>
        private void EndTreasureTask(Role role, int overState)
        {
            this.treasureTasks.Remove(role, out var task);
            foreach (Monster monster in task.monsters)
            {
                this.monsters.Remove(monster);
                this.ToScene(monster.SceneId, new Scene_Notify_Self_Other_Entity_Leave_22024 { Leaveduuid = { monster.Id } });
            }
            Tell(role, new Brocast_Treasure_Map_Task_Over_27305 { OverState = overState });
            Tell(role, new Notify_Treasure_Map_Remove_Self_Movement_Limit_27307());
            Console.WriteLine($"{role.Name}'s treasure task is {(overState == 0 ? "done" : "out of time")}");
        }

        private void TickTreasureTasks(DateTime now)
        {
            foreach (Role role in this.treasureTasks.Where(t => t.Value.ends <= now).Select(t => t.Key).ToList())
            {
                this.EndTreasureTask(role, 2);
            }
        }

        private string TreasureMapCommand(string[] words, Role role)
        {
            if (words[0] != "statue" || role == null || words.Length != 5 || !new[] { "10045", "10046", "10047" }.Contains(words[2]))
            {
                return null;
            }
            (int npc, int x, int y) = (int.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4]));
            long id = ++this.nextId;
            this.statues[id] = (role, role.SceneId, x, y);
            Tell(role, new Notify_Treasure_Map_Statue_Has_Been_Generated_27300 { SceneID = role.SceneId, PosX = x, PosY = y, LeftTime = TreasureSeconds });
            Tell(role, new Scene_Notify_Self_Other_Entity_Enter_22023
            {
                NpcStatus = { new Struct_NPC_Status { EntityUUID = id, Index = npc, PosInScene = new Struct_Position_In_Scene { PositionX = x, PositionY = y } } },
            });
            return $"a statue stands for {role.Name} on map {role.SceneId} at ({x}, {y})";
        }
    }
}
