// Plain stand-in for the game's servers: war alliances. A role founds one with a name and an avatar and
// leads it; alliances are found by name, a role asks to join one and its leader takes or turns down the
// request; members are listed, appointed to a post, quit or are put out by the leader, who also sets the
// notice and can disband it. `joinalliance <bot> <role>` has a bot join the alliance a role is in, and
// `applyalliance <bot> <role>` has it ask to.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETHotfix.WarAllianceMsg;
using Google.Protobuf;

namespace GameServer
{
    public class Alliance
    {
        public long Id;
        public string Name;
        public ByteString Avatar;
        public string Notice = "";
        public readonly Dictionary<Role, int> Jobs = new Dictionary<Role, int>();
        /// <summary>The requests to join, by their id: who asked, and when (Unix seconds).</summary>
        public readonly Dictionary<long, (Role role, long time)> Applications = new Dictionary<long, (Role, long)>();
    }

    public partial class Server
    {
        private const int Leader = (int)RoleWarAllianceComponent.Job.Leader, Member = (int)RoleWarAllianceComponent.Job.None;
        private readonly List<Alliance> alliances = new List<Alliance>();

        private Alliance AllianceOf(Role role) => this.alliances.FirstOrDefault(a => a.Jobs.ContainsKey(role));

        private static stWarAllianceInfo AllianceInfo(Alliance alliance, Role role) => alliance == null ? new stWarAllianceInfo() : new stWarAllianceInfo
        {
            AllianceId = alliance.Id, Name = alliance.Name, Notice = alliance.Notice, MaxNumberOfPeople = 50, NumberOfPeople = alliance.Jobs.Count,
            OwnJob = role != null && alliance.Jobs.TryGetValue(role, out int job) ? job : 0,
        };

        private void RegisterAllianceHandlers()
        {
            this.On<C2G_CreateWarAlliance>((c, m) =>
            {
                string why = this.AllianceOf(c.Role) != null ? "You are in an alliance already" : this.alliances.Any(a => a.Name == m.Name) ? "The name is taken" : null;
                Alliance alliance = null;
                if (why == null)
                {
                    alliance = new Alliance { Id = ++this.nextId, Name = m.Name, Avatar = m.Avatar };
                    alliance.Jobs[c.Role] = Leader;
                    this.alliances.Add(alliance);
                    Console.WriteLine($"{c.Role.Name} founded the alliance {m.Name}");
                }
                c.Send(new G2C_CreateWarAlliance { RpcId = m.RpcId, Error = why == null ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = why ?? "", WarAllianceInfo = AllianceInfo(alliance, c.Role) });
            });
            this.On<C2G_GetSelfInWarAllianceInfo>((c, m) => c.Send(new G2C_GetSelfInWarAllianceInfo { RpcId = m.RpcId, WarAllianceInfo = AllianceInfo(this.AllianceOf(c.Role), c.Role) }));
            this.On<C2G_GetWarAllianceInfo>((c, m) =>
                    c.Send(new G2C_GetWarAllianceInfo { RpcId = m.RpcId, WarAllianceInfo = AllianceInfo(this.alliances.FirstOrDefault(a => a.Id == m.AllianceId), c.Role) }));
            this.On<C2G_GetWarAllianceAvatar>((c, m) => c.Send(new G2C_GetWarAllianceAvatar
            {
                RpcId = m.RpcId, AllianceId = m.AllianceId, AvatarData = this.alliances.FirstOrDefault(a => a.Id == m.AllianceId)?.Avatar ?? ByteString.Empty,
            }));
            this.On<C2G_GetWarAllianceMember>((c, m) =>
            {
                Alliance alliance = this.alliances.FirstOrDefault(a => a.Id == m.AllianceId);
                G2C_GetWarAllianceMember reply = new G2C_GetWarAllianceMember { RpcId = m.RpcId, AllianceId = m.AllianceId, MaxNumberOfPeople = 50, NumberOfPeople = alliance?.Jobs.Count ?? 0 };
                reply.AllMemberInfo.Add(alliance?.Jobs.Skip(m.StartPos).Take(Math.Max(1, m.MemberCount)).Select(j => new stMemberInfo
                {
                    PlayerUuid = j.Key.Id, Name = j.Key.Name, AllianceId = alliance.Id, Job = j.Value, StatusId = 1,
                }) ?? Enumerable.Empty<stMemberInfo>());
                c.Send(reply);
            });
            this.On<C2G_AppointedPositions>((c, m) =>
            {
                Alliance alliance = this.AllianceOf(c.Role);
                Role target = alliance?.Jobs.Keys.FirstOrDefault(r => r.Id == m.TargetPlayerUuid);
                bool ok = target != null && target != c.Role && alliance.Jobs[c.Role] == Leader;
                if (ok)
                {
                    alliance.Jobs[target] = m.Job;
                    Console.WriteLine($"{c.Role.Name} appointed {target.Name} as {(RoleWarAllianceComponent.Job)m.Job}");
                }
                c.Send(new G2C_AppointedPositions { RpcId = m.RpcId, Error = ok ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = ok ? "" : "Only the leader appoints" });
            });
            this.On<C2G_QuitWarAlliance>((c, m) =>
            {
                Alliance alliance = this.AllianceOf(c.Role);
                bool ok = alliance != null && alliance.Jobs[c.Role] != Leader;
                if (ok)
                {
                    alliance.Jobs.Remove(c.Role);
                    Console.WriteLine($"{c.Role.Name} quit the alliance {alliance.Name}");
                }
                c.Send(new G2C_QuitWarAlliance { RpcId = m.RpcId, Error = ok ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = ok ? "" : "The leader can't quit" });
            });
            this.On<C2G_KickThePlayerOutOfTheWarAlliance>((c, m) =>
            {
                Alliance alliance = this.AllianceOf(c.Role);
                Role target = alliance?.Jobs.Keys.FirstOrDefault(r => r.Id == m.TargetPlayerUuid);
                string why = alliance == null || alliance.Jobs[c.Role] != Leader ? "Only the leader puts a member out" : target == null || target == c.Role ? "Not a member" : null;
                if (why == null)
                {
                    alliance.Jobs.Remove(target);
                    Console.WriteLine($"{c.Role.Name} put {target.Name} out of the alliance {alliance.Name}");
                }
                c.Send(new G2C_KickThePlayerOutOfTheWarAlliance { RpcId = m.RpcId, Error = why == null ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = why ?? "" });
            });
            this.On<C2G_SearchWarAllianceInfoByName>((c, m) =>
            {
                List<Alliance> found = this.alliances.Where(a => a.Name.Contains(m.Name ?? "", StringComparison.OrdinalIgnoreCase)).ToList();
                c.Send(new G2C_SearchWarAllianceInfoByName
                {
                    RpcId = m.RpcId, MaxAmount = found.Count,
                    AllSearchWarAllianceInfo =
                    {
                        found.Skip(m.StartPos).Take(m.Amount).Select(a => (a, leader: a.Jobs.First(j => j.Value == Leader).Key)).Select(f => new stSearchWarAllianceInfo
                        {
                            AllianceId = f.a.Id, Name = f.a.Name, LeaderUuid = f.leader.Id, LeaderName = f.leader.Name, MaxNumberOfPeople = 50, NumberOfPeople = f.a.Jobs.Count,
                        }),
                    },
                });
            });
            this.On<C2G_ApplyToJoinWarAlliance>((c, m) =>
            {
                (string said, bool asked) = this.Apply(c.Role, this.alliances.FirstOrDefault(a => a.Id == m.AllianceId));
                Console.WriteLine(said);
                c.Send(new G2C_ApplyToJoinWarAlliance { RpcId = m.RpcId, Error = asked ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = asked ? "" : said });
            });
            this.On<C2G_GetJoinWarAllianceApplicationInfo>((c, m) =>
            {
                Alliance alliance = this.AllianceOf(c.Role);
                G2C_GetJoinWarAllianceApplicationInfo reply = new G2C_GetJoinWarAllianceApplicationInfo { RpcId = m.RpcId };
                reply.AllJoinApplicationInfo.Add(alliance?.Applications.Select(a => new stJoinApplicationInfo
                {
                    RequestId = a.Key, PlayerUuid = a.Value.role.Id, Name = a.Value.role.Name, RoleClass = a.Value.role.Type, ApplicationTime = a.Value.time,
                    PlayerLevel = (int)a.Value.role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL],
                }) ?? Enumerable.Empty<stJoinApplicationInfo>());
                c.Send(reply);
            });
            this.On<C2G_AgreeOrRefusalToJoinWarAlliance>((c, m) =>
            {
                // A request is taken or turned down by the leader; one from a role that has joined an alliance since is dropped.
                Alliance alliance = this.AllianceOf(c.Role);
                Role applicant = alliance != null && alliance.Jobs[c.Role] == Leader && alliance.Applications.TryGetValue(m.RequestId, out var application) ? application.role : null;
                ErrorCode error = applicant == null ? ErrorCode.ERROR_UNKNOWN : this.AllianceOf(applicant) != null ? ErrorCode.ERROR_HasJoinedTheAlliance : ErrorCode.ERROR_OK;
                if (applicant != null)
                {
                    alliance.Applications.Remove(m.RequestId);
                }
                if (error == ErrorCode.ERROR_OK && m.Agree == 1)
                {
                    alliance.Jobs[applicant] = Member;
                    Console.WriteLine($"{c.Role.Name} took {applicant.Name} into the alliance {alliance.Name}");
                }
                c.Send(new G2C_AgreeOrRefusalToJoinWarAlliance { RpcId = m.RpcId, Error = (int)error, Message = error == ErrorCode.ERROR_OK ? "" : ErrorCodeString.GetString(error) });
            });
            this.On<C2G_ResetWarAllianceNotice>((c, m) =>
            {
                Alliance alliance = this.AllianceOf(c.Role);
                bool ok = alliance != null && alliance.Id == m.AllianceId && alliance.Jobs[c.Role] == Leader;
                if (ok)
                {
                    alliance.Notice = m.Notice ?? "";
                    Console.WriteLine($"{c.Role.Name} set the notice of {alliance.Name}: {alliance.Notice}");
                }
                c.Send(new G2C_ResetWarAllianceNotice { RpcId = m.RpcId, Error = ok ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = ok ? "" : "Only the leader sets the notice" });
            });
            this.On<C2G_DisbandWarAlliance>((c, m) =>
            {
                Alliance alliance = this.AllianceOf(c.Role);
                bool ok = alliance != null && alliance.Jobs[c.Role] == Leader;
                if (ok)
                {
                    this.alliances.Remove(alliance);
                    Console.WriteLine($"{c.Role.Name} disbanded the alliance {alliance.Name}");
                }
                c.Send(new G2C_DisbandWarAlliance { RpcId = m.RpcId, Error = ok ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = ok ? "" : "Only the leader disbands" });
            });
        }

        /// <summary>The role asks to join the alliance: what came of it, and whether it was asked.</summary>
        private (string said, bool asked) Apply(Role role, Alliance alliance)
        {
            string why = alliance == null ? "No such alliance" : this.AllianceOf(role) != null ? "You are in an alliance already"
                    : alliance.Applications.Values.Any(a => a.role == role) ? "You have asked already" : null;
            if (why == null)
            {
                alliance.Applications[++this.nextId] = (role, DateTimeOffset.Now.ToUnixTimeSeconds());
            }
            return (why ?? $"{role.Name} asked to join the alliance {alliance.Name}", why == null);
        }

        private string AllianceCommand(string[] words, Role bot)
        {
            Role role = words.Length == 3 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[2]) : null;
            Alliance alliance = role == null ? null : this.AllianceOf(role);
            if (words[0] != "joinalliance" && words[0] != "applyalliance" || bot == null || !this.IsBot(bot) || alliance == null)
            {
                return null;
            }
            if (words[0] == "applyalliance")
            {
                return this.Apply(bot, alliance).said;
            }
            alliance.Jobs[bot] = Member;
            return $"{bot.Name} joined the alliance {alliance.Name}";
        }
    }
}
