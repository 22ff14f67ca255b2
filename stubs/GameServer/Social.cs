// Plain stand-in for the game's servers: chat. A line sent to a room goes to everyone in it (the world room
// holds every role in the world), a line said nearby to everyone on the map. `say <bot> <text>` has a bot
// talk in the world room; `banchat <role> <type>` bans a role from a kind of chat (1 world, 2 nearby, 4 party,
// 8 friends), and 0 lifts it.
using System;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class Server
    {
        private const long WorldRoom = 1;

        private void Chat(Role from, long room, string text)
        {
            Brocast_Message_Arrived_In_Chat_Room_30050 line = new Brocast_Message_Arrived_In_Chat_Room_30050
            {
                ChatRoomID = room, SendEntityUUID = from.Id, SendEntityName = from.Name, SendTime = ETModel.TimeHelper.ClientNowSeconds(), ChatMessage = text,
            };
            foreach (Role role in this.OnlineRoles.Where(r => r.Rooms.Contains(room) || room == WorldRoom))
            {
                Tell(role, line);
            }
            Console.WriteLine($"[{room}] {from.Name}: {text}");
        }

        private void RegisterChatHandlers()
        {
            this.On<Request_Enter_Chat_Room_30002>((c, m) => c.Role?.Rooms.Add(m.EnterRoomID));
            this.On<Request_Leave_Chat_Room_30003>((c, m) => c.Role?.Rooms.Remove(m.LeavedRoomID));
            this.On<Request_Send_Chat_Message_To_Chat_Room_30004>((c, m) => this.Chat(c.Role, m.ChatRoomID, m.ChatMessage));
            this.On<Request_Send_Chat_Message_To_Nearby_30006>((c, m) =>
            {
                this.ToScene(c.Role.SceneId, new Brocast_Chat_Message_From_Nearby_30052
                {
                    SendEntityUUID = c.Role.Id, SendEntityName = c.Role.Name, SendTime = ETModel.TimeHelper.ClientNowSeconds(), ChatMessage = m.ChatMessage,
                });
                Console.WriteLine($"[nearby] {c.Role.Name}: {m.ChatMessage}");
            });
        }

        private string ChatCommand(string[] words, Role role)
        {
            switch (words[0])
            {
                case "say" when role != null && words.Length > 2:
                    this.Chat(role, WorldRoom, string.Join(" ", words.Skip(2)));
                    return $"{role.Name} said it";
                case "banchat" when role != null && words.Length == 3:
                    Tell(role, new Notify_Ban_Chat_30053 { BanType = int.Parse(words[2]) });
                    return $"{role.Name}'s chat ban is {words[2]}";
                default:
                    return null;
            }
        }
    }
}
