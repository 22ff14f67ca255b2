// Plain stand-in for the game's servers: teams. A role invites another or asks to join its team; the other
// answers (a bot says yes at once); the team has its own chat room, the captain can put a member out, and a
// member can leave. `teaminvite <bot> <role>` has a bot invite a role.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public class Team
    {
        public long Room;
        public readonly List<Role> Members = new List<Role>();
        public Role Captain => this.Members[0];
    }

    public partial class Server
    {
        private readonly List<Team> teams = new List<Team>();
        private long nextTeamRoom = 1000;

        private Team TeamOf(Role role) => this.teams.FirstOrDefault(t => t.Members.Contains(role));

        private static Struct_Player_In_Team_Status InTeam(Team team, Role role) => new Struct_Player_In_Team_Status
        {
            PlayerUUID = role.Id, PlayerName = role.Name, IsCaptain = team.Captain == role,
            PlayerStatus = new Struct_Player_Entity_Property
            {
                HP = (int)role.Props[(int)MessageEntityPropID.ENTITY_PROP_HP], HPMax = (int)role.Props[(int)MessageEntityPropID.ENTITY_PROP_HP_MAX],
                MP = (int)role.Props[(int)MessageEntityPropID.ENTITY_PROP_MP], MPMax = (int)role.Props[(int)MessageEntityPropID.ENTITY_PROP_MP_MAX],
                Level = (int)role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL],
            },
        };

        /// <summary>The joiner enters the captain's team (made now if the captain has none).</summary>
        private void JoinTeam(Role captain, Role joiner)
        {
            Team team = this.TeamOf(captain);
            if (team == null)
            {
                team = new Team { Room = ++this.nextTeamRoom };
                team.Members.Add(captain);
                this.teams.Add(team);
            }
            team.Members.Add(joiner);
            // Those new to the team (both, when it is formed now) are told of it first; the others, of the joiner.
            foreach (Role member in team.Members)
            {
                Tell(member, member == joiner || team.Members.Count == 2 ? new Notify_Self_Enter_Team_32102
                {
                    ChatRoomID = team.Room, SelfStatus = InTeam(team, member), OtherPlayerStatus = { team.Members.Where(o => o != member).Select(o => InTeam(team, o)) },
                } : new Notify_Other_Player_Enter_Team_32104 { EnteredPlayerStatus = { InTeam(team, joiner) } });
            }
            this.ToScene(joiner.SceneId, new Brocast_Other_Player_Enter_Team_32150 { EnteredPlayersUUID = { team.Members.Select(m => m.Id) } });
            Console.WriteLine($"{joiner.Name} joined {captain.Name}'s team");
        }

        private void LeaveTeam(Role role)
        {
            Team team = this.TeamOf(role);
            if (team == null)
            {
                return;
            }
            team.Members.Remove(role);
            Tell(role, new Notify_Self_Leave_Team_32103());
            foreach (Role member in team.Members)
            {
                Tell(member, new Notify_Other_Player_Leave_Team_32105 { LeavedPlayerUUID = { role.Id } });
            }
            this.ToScene(role.SceneId, new Brocast_Other_Player_Leave_Team_32151 { LeavedPlayersUUID = { role.Id } });
            if (team.Members.Count == 1)
            {
                this.LeaveTeam(team.Members[0]);
                this.teams.Remove(team);
            }
            Console.WriteLine($"{role.Name} left the team");
        }

        private void RegisterTeamHandlers()
        {
            this.On<Request_Invite_Other_Player_Enter_Team_32000>((c, m) =>
            {
                Role target = this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUUID);
                if (target == null || this.TeamOf(target) != null)
                {
                    c.Send(new Response_Invite_Other_Player_Enter_Team_32001 { PlayerUUID = m.PlayerUUID, Error = (int)ErrorCode.ERROR_UNKNOWN });
                    return;
                }
                if (this.IsBot(target))
                {
                    c.Send(new Response_Invite_Other_Player_Enter_Team_32001 { PlayerUUID = target.Id, PlayerName = target.Name, Status = 0 });
                    this.JoinTeam(c.Role, target);
                    return;
                }
                Tell(target, new Notify_Other_Player_Invite_To_Join_The_Team_32100 { PlayerUUID = c.Role.Id, PlayerName = c.Role.Name });
            });
            this.On<Request_Agree_With_Player_Invitation_32002>((c, m) =>
            {
                Role captain = this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUUID);
                if (captain != null && this.TeamOf(c.Role) == null)
                {
                    Tell(captain, new Response_Invite_Other_Player_Enter_Team_32001 { PlayerUUID = c.Role.Id, PlayerName = c.Role.Name, Status = 0 });
                    this.JoinTeam(captain, c.Role);
                }
            });
            this.On<Request_Decline_Player_Invitation_32004>((c, m) =>
                    Tell(this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUUID), new Response_Invite_Other_Player_Enter_Team_32001 { PlayerUUID = c.Role.Id, PlayerName = c.Role.Name, Status = 1 }));
            this.On<Request_Apply_To_Join_The_Team_32008>((c, m) =>
            {
                Role target = this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUUID);
                Team team = target == null ? null : this.TeamOf(target);
                if (team == null || this.TeamOf(c.Role) != null)
                {
                    c.Send(new Response_Apply_To_Join_The_Team_32009 { PlayerUUID = m.PlayerUUID, Error = (int)ErrorCode.ERROR_UNKNOWN });
                    return;
                }
                if (this.IsBot(team.Captain))
                {
                    c.Send(new Response_Apply_To_Join_The_Team_32009 { PlayerUUID = team.Captain.Id, PlayerName = team.Captain.Name, Status = 0 });
                    this.JoinTeam(team.Captain, c.Role);
                    return;
                }
                Tell(team.Captain, new Notify_Other_Player_Apply_To_Join_The_Team_32101 { PlayerUUID = c.Role.Id, PlayerName = c.Role.Name });
            });
            this.On<Request_Agree_Player_Application_32012>((c, m) =>
            {
                Role joiner = this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUUID);
                if (joiner != null && this.TeamOf(joiner) == null)
                {
                    Tell(joiner, new Response_Apply_To_Join_The_Team_32009 { PlayerUUID = c.Role.Id, PlayerName = c.Role.Name, Status = 0 });
                    this.JoinTeam(c.Role, joiner);
                }
            });
            this.On<Request_Reject_Player_Application_32014>((c, m) =>
                    Tell(this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUUID), new Response_Apply_To_Join_The_Team_32009 { PlayerUUID = c.Role.Id, PlayerName = c.Role.Name, Status = 1 }));
            this.On<Request_Kick_The_Player_Out_Of_The_Team_32006>((c, m) =>
            {
                Team team = this.TeamOf(c.Role);
                Role member = team?.Members.FirstOrDefault(r => r.Id == m.PlayerUUID);
                if (team != null && team.Captain == c.Role && member != null && member != c.Role)
                {
                    this.LeaveTeam(member);
                }
            });
            this.On<Request_Leave_The_Team_32010>((c, m) => this.LeaveTeam(c.Role));
        }

        private string TeamCommand(string[] words, Role bot)
        {
            Role role = words.Length == 3 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[2]) : null;
            if (words[0] != "teaminvite" || role == null || bot == null || !this.IsBot(bot))
            {
                return null;
            }
            Tell(role, new Notify_Other_Player_Invite_To_Join_The_Team_32100 { PlayerUUID = bot.Id, PlayerName = bot.Name });
            return $"{bot.Name} invited {role.Name} to a team";
        }
    }
}
