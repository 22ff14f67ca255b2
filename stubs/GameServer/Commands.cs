// Plain stand-in for the game's servers: the operator's console commands.
using System;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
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
                default:
                    return "commands: account <name> <password>, drop <role>";
            }
        }
    }
}
