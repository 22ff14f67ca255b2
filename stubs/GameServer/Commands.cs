// Plain stand-in for the game's servers: the operator's console commands.
using System;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Sends a message to the role of that name, if it is in the world.</summary>
        public void SendTo(string role, Google.Protobuf.IMessage message)
        {
            foreach (Connection c in this.Connections.Where(c => c.Role?.Name == role && !c.Closed))
            {
                c.Send(message);
            }
        }

        /// <summary>Carries out one console line and says what came of it.</summary>
        public string Command(string line)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case "account" when words.Length == 3:
                    this.accounts[words[1]] = new Account { Id = ++this.nextId, Name = words[1], Password = words[2], RealNameChecked = true };
                    return $"account {words[1]} made";
                case "drop" when words.Length == 2:
                    foreach (Connection c in this.Connections.Where(c => c.Role?.Name == words[1]).ToList())
                    {
                        c.Close();
                    }
                    return $"dropped {words[1]}";
                case "kick" when words.Length == 2:
                    this.SendTo(words[1], new ETHotfix.Notify_Kicked_Out_By_server_22995 { Type = 1 });
                    return $"kicked {words[1]}";
                case "ban" when words.Length >= 3:
                    this.SendTo(words[1], new ETHotfix.Notify_Banned_22998 { BanContent = string.Join(" ", words.Skip(2)) });
                    foreach (Account account in this.accounts.Values.Where(a => a.Roles.Values.Any(r => r.Name == words[1])))
                    {
                        account.BanContent = string.Join(" ", words.Skip(2));
                        account.BanToTime = ETModel.TimeHelper.ClientNowSeconds() + 86400;
                    }
                    return $"banned {words[1]}";
                case "roles" when words.Length == 2 && this.accounts.ContainsKey(words[1]):
                    return "roles: " + string.Join(", ", this.accounts[words[1]].Roles.Values.Select(r => r.Name));
                default:
                    return this.WorldCommand(words) ?? "commands: account <name> <password>, drop <role>, kick <role>, ban <role> <reason>, roles <account>, "
                            + "bot <name> <class> <map> <x> <y> (a player the stand-in plays), trade <bot> <role>, endtrade <bot>, stall <bot> <price>, buystall <bot> <role>, consign <bot> <price>, say <bot> <text>, banchat <role> <type>, befriend <bot> <role>, teaminvite <bot> <role>, joinalliance <bot> <role>, applyalliance <bot> <role>, pk <bot> <role>, givepet <role> <pet index>, killpet <role>, quest <role> <task id>, energy <role> <lottery energy>, dungeon <Config_DungeonInfo id> <seconds open>, buff <role> <buff index> <seconds>, give <role> <item index> [quantity], level <role> <level> <class level>, boss <monster index> <map> <x> <y> <seconds to come>";
            }
        }
    }
}
