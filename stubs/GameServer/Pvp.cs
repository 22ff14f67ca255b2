// Plain stand-in for the game's servers: player against player. A role keeps the battle mode it chooses
// (peace, all, alliance). `pk <bot> <role>` has a bot kill a role: the role dies and, 5 s later, comes back to
// life at the start of Lorencia; the bot goes on its enemy list (which it can clear) and its name turns red for
// an hour for those who see it.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class Server
    {
        private const int ReviveSeconds = 5, RedNameSeconds = 3600;

        /// <summary>The client counts a red name's time from this floor up (RoleEntity.minRedNameTime).</summary>
        private const int RedNameFloor = 5 * 24 * 60 * 60;

        private readonly Dictionary<Role, DateTime> revivals = new Dictionary<Role, DateTime>();
        private readonly Dictionary<Role, DateTime> redNames = new Dictionary<Role, DateTime>();

        private static Struct_Enemy_Status_In_PVP Enemy(Role enemy, long killTime) => new Struct_Enemy_Status_In_PVP
        {
            EntityUUID = enemy.Id, Name = enemy.Name, KillTime = killTime, SceneID = enemy.SceneId, Online = 1,
        };

        private Brocast_PVP_Player_Red_Name_Remaining_Time_37300 RedName(Role role) => new Brocast_PVP_Player_Red_Name_Remaining_Time_37300
        {
            EntityUUID = role.Id, TimeLeft = RedNameFloor + (int)(this.redNames[role] - DateTime.Now).TotalSeconds,
        };

        private void RegisterPvpHandlers()
        {
            this.On<Request_Switch_Battle_Mode_23120>((c, m) =>
            {
                bool ok = m.BattleMode == BattleMode.PEACE || m.BattleMode == BattleMode.ALL || m.BattleMode == BattleMode.SOCIETY;
                if (ok)
                {
                    c.Role.BattleMode = m.BattleMode;
                    Console.WriteLine($"{c.Role.Name} is in battle mode {m.BattleMode}");
                }
                c.Send(new Response_Switch_Battle_Mode_23121 { NowBattleMode = c.Role.BattleMode, Error = ok ? 0 : (int)ErrorCode.ERROR_PARAME });
            });
            this.On<Request_PVP_Remove_Enemies_From_The_List_37001>((c, m) =>
            {
                if (c.Role.Enemies.Remove(m.RemovedEnemyUUID))
                {
                    Console.WriteLine($"{c.Role.Name} took {this.OnlineRoles.FirstOrDefault(r => r.Id == m.RemovedEnemyUUID)?.Name ?? m.RemovedEnemyUUID.ToString()} off the enemy list");
                }
            });
        }

        /// <summary>After entering a map: the role's enemies, and the red names of those it sees.</summary>
        private void ArriveWithPvp(Connection c)
        {
            c.Send(new Notify_PVP_Enemy_Enter_List_37200
            {
                AllEnteredEnemy = { c.Role.Enemies.Select(e => (enemy: this.OnlineRoles.FirstOrDefault(r => r.Id == e.Key), time: e.Value)).Where(e => e.enemy != null).Select(e => Enemy(e.enemy, e.time)) },
            });
            foreach (Role red in this.redNames.Keys.Where(r => r.SceneId == c.Role.SceneId && this.redNames[r] > DateTime.Now))
            {
                c.Send(this.RedName(red));
            }
        }

        /// <summary>Once a second: the dead whose time has come live again, at the start of Lorencia with all their HP.</summary>
        private void TickRevivals(DateTime now)
        {
            foreach (Role role in this.revivals.Where(r => r.Value <= now).Select(r => r.Key).ToList())
            {
                this.revivals.Remove(role);
                Connection c = role.Connection;
                role.Props[(int)MessageEntityPropID.ENTITY_PROP_HP] = role.Props[(int)MessageEntityPropID.ENTITY_PROP_HP_MAX];
                if (c == null || c.Closed)
                {
                    continue;
                }
                this.Depart(c);
                (role.SceneId, role.X, role.Y) = ((int)MapNames.Lorencia_MainMap, 130, 130);
                c.Send(new Notify_Self_Entity_Resurrection_22033
                {
                    ResurrectedEntityUUID = role.Id, NewSceneID = role.SceneId, NewPosition = new Struct_Position_In_Scene { PositionX = role.X, PositionY = role.Y },
                });
                this.Arrive(c);
                Console.WriteLine($"{role.Name} came back to life");
            }
        }

        private string PvpCommand(string[] words, Role bot)
        {
            Role role = words.Length == 3 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[2]) : null;
            if (words[0] != "pk" || bot == null || !this.IsBot(bot) || role == null || this.IsBot(role) || this.revivals.ContainsKey(role))
            {
                return null;
            }
            // The bot strikes the role down with all the HP it has.
            long hp = role.Props[(int)MessageEntityPropID.ENTITY_PROP_HP];
            role.Props[(int)MessageEntityPropID.ENTITY_PROP_HP] = 0;
            this.ToScene(role.SceneId, new Scene_Brocast_Entities_Launch_Attacks_22010 { AttackerUUID = bot.Id, HurtedUUID = role.Id });
            this.ToScene(role.SceneId, new Brocast_Entity_Damage_Result_23157 { TargetEntityUUID = role.Id, AttackEntityUUID = bot.Id, DamageValue = (int)hp, DamageType = (int)EDamageType.Normal });
            this.ToScene(role.SceneId, Props(role.Id, new Dictionary<int, long> { [(int)MessageEntityPropID.ENTITY_PROP_HP] = 0 }));
            this.ToScene(role.SceneId, new Scene_Brocast_Entity_Death_22012 { DeadEntityUUID = role.Id, LastAttackEntityUUID = bot.Id });
            this.revivals[role] = DateTime.Now.AddSeconds(ReviveSeconds);
            long now = DateTimeOffset.Now.ToUnixTimeSeconds();
            role.Enemies[bot.Id] = now;
            role.Connection?.Send(new Notify_PVP_Enemy_Enter_List_37200 { AllEnteredEnemy = { Enemy(bot, now) } });
            this.redNames[bot] = DateTime.Now.AddSeconds(RedNameSeconds);
            this.ToScene(bot.SceneId, this.RedName(bot));
            return $"{bot.Name} killed {role.Name}";
        }
    }
}
