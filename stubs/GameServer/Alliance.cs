// Plain stand-in for the game's servers: war alliances. A role founds one with a name and an avatar and
// leads it; members are listed, appointed to a post, quit or are put out, and the leader can disband it.
// `joinalliance <bot> <role>` has a bot join the alliance a role is in.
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
        public readonly Dictionary<Role, int> Jobs = new Dictionary<Role, int>();
    }

    public partial class Server
    {
        private const int Leader = (int)RoleWarAllianceComponent.Job.Leader, Member = (int)RoleWarAllianceComponent.Job.None;
        private readonly List<Alliance> alliances = new List<Alliance>();

        private Alliance AllianceOf(Role role) => this.alliances.FirstOrDefault(a => a.Jobs.ContainsKey(role));

        private static stWarAllianceInfo AllianceInfo(Alliance alliance, Role role) => alliance == null ? new stWarAllianceInfo() : new stWarAllianceInfo
        {
            AllianceId = alliance.Id, Name = alliance.Name, Notice = "", MaxNumberOfPeople = 50, NumberOfPeople = alliance.Jobs.Count,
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

        private string AllianceCommand(string[] words, Role bot)
        {
            Role role = words.Length == 3 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[2]) : null;
            Alliance alliance = role == null ? null : this.AllianceOf(role);
            if (words[0] != "joinalliance" || bot == null || !this.IsBot(bot) || alliance == null)
            {
                return null;
            }
            alliance.Jobs[bot] = Member;
            return $"{bot.Name} joined the alliance {alliance.Name}";
        }
    }
}
