// Plain stand-in for the game's servers: chat and friends. A line sent to a room goes to everyone in it (the
// world room holds every role in the world), a line said nearby to everyone on the map. `say <bot> <text>`
// has a bot talk in the world room; `banchat <role> <type>` bans a role from a kind of chat (1 world, 2 nearby,
// 4 party, 8 friends), and 0 lifts it. A friend asked becomes one when it asks back (a bot at once);
// `befriend <bot> <role>` has a bot ask.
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

        private static Struct_Player_Online_Status OnlineStatus(Role role) => new Struct_Player_Online_Status
        {
            AccountID = role.Account?.Id ?? 0, EntityUUID = role.Id, ServerID = 1, Online = 1, PlayerName = role.Name, ServerName = "Lorencia", SceneID = role.SceneId,
        };

        /// <summary>The role's friends, friend requests and blacklist, as it learns them on entering the world.</summary>
        private void ArriveWithFriends(Role role) => Tell(role, new Notify_Friend_Enter_20151
        {
            EnteredAllFriend = { role.Friends.Select(OnlineStatus) }, EnteredAllFriendRequest = { role.FriendRequests.Select(OnlineStatus) },
            EnteredAllFriendInBlacklist = { role.Blacklist.Select(OnlineStatus) },
        });

        /// <summary>One role asks another to be friends; if the other asked first (or is a bot), they are.</summary>
        private void AskFriend(Role asker, Role target)
        {
            if (asker.Friends.Contains(target))
            {
                return;
            }
            if (asker.FriendRequests.Remove(target) || this.IsBot(target))
            {
                asker.Friends.Add(target);
                target.Friends.Add(asker);
                Tell(asker, new Notify_Friend_Leave_20152 { LeavedAllFriendRequest = { target.Id } });
                Tell(asker, new Notify_Friend_Enter_20151 { EnteredAllFriend = { OnlineStatus(target) } });
                Tell(target, new Notify_Friend_Enter_20151 { EnteredAllFriend = { OnlineStatus(asker) } });
                Console.WriteLine($"{asker.Name} and {target.Name} are friends");
                return;
            }
            target.FriendRequests.Add(asker);
            Tell(target, new Notify_Friend_Enter_20151 { EnteredAllFriendRequest = { OnlineStatus(asker) } });
        }

        private void RegisterFriendHandlers()
        {
            this.On<Request_Search_Player_20130>((c, m) => c.Send(new Response_Search_Player_20131
            {
                SearchedPlayer = { this.OnlineRoles.Where(r => r != c.Role && r.Name.Contains(m.PlayerName ?? "", StringComparison.OrdinalIgnoreCase)).Select(OnlineStatus) },
            }));
            this.On<Request_Add_Player_As_Friend_20132>((c, m) =>
            {
                Role target = this.OnlineRoles.FirstOrDefault(r => r.Id == m.EntityUUID);
                if (target != null && target != c.Role)
                {
                    this.AskFriend(c.Role, target);
                }
            });
            this.On<Request_Delete_Friend_20134>((c, m) =>
            {
                // A friend goes, or a request is turned down.
                Role other = this.OnlineRoles.FirstOrDefault(r => r.Id == m.EntityUUID);
                if (other != null && c.Role.Friends.Remove(other))
                {
                    other.Friends.Remove(c.Role);
                    c.Send(new Notify_Friend_Leave_20152 { LeavedAllFriend = { other.Id } });
                    Tell(other, new Notify_Friend_Leave_20152 { LeavedAllFriend = { c.Role.Id } });
                    Console.WriteLine($"{c.Role.Name} and {other.Name} are no longer friends");
                }
                else if (other != null && c.Role.FriendRequests.Remove(other))
                {
                    c.Send(new Notify_Friend_Leave_20152 { LeavedAllFriendRequest = { other.Id } });
                }
            });
            this.On<Request_Add_Player_To_Blacklist_20136>((c, m) =>
            {
                Role other = this.OnlineRoles.FirstOrDefault(r => r.Id == m.EntityUUID);
                if (other != null && c.Role.Blacklist.Add(other))
                {
                    c.Send(new Notify_Friend_Enter_20151 { EnteredAllFriendInBlacklist = { OnlineStatus(other) } });
                    Console.WriteLine($"{c.Role.Name} blocked {other.Name}");
                }
            });
            this.On<Request_Remove_Player_From_Blacklist_20138>((c, m) =>
            {
                if (c.Role.Blacklist.RemoveWhere(r => r.Id == m.EntityUUID) > 0)
                {
                    c.Send(new Notify_Friend_Leave_20152 { LeavedAllFriendInBlacklist = { m.EntityUUID } });
                }
            });
            this.On<C2G_TransferToFriendPositionRequest>((c, m) =>
            {
                // Transfer to a friend: to its map, where it stands.
                Role friend = c.Role.Friends.FirstOrDefault(r => r.Id == m.EntityUUID);
                c.Send(new G2C_TransferToFriendPositionResponse { RpcId = m.RpcId, Error = friend == null ? (int)ErrorCode.ERROR_UNKNOWN : 0, Message = friend == null ? "Not a friend" : "" });
                if (friend == null)
                {
                    return;
                }
                this.Depart(c);
                (c.Role.SceneId, c.Role.X, c.Role.Y) = (friend.SceneId, friend.X, friend.Y);
                Console.WriteLine($"{c.Role.Name} went to {friend.Name} on map {friend.SceneId}");
                c.Send(new Notify_Self_Entity_Position_Change_22030
                {
                    ChangedEntityUUID = c.Role.Id, NewSceneID = c.Role.SceneId, NewPosition = new Struct_Position_In_Scene { PositionX = c.Role.X, PositionY = c.Role.Y },
                });
                this.Arrive(c);
            });
        }

        private string ChatCommand(string[] words, Role role)
        {
            switch (words[0])
            {
                case "say" when role != null && words.Length > 2:
                    this.Chat(role, WorldRoom, string.Join(" ", words.Skip(2)));
                    return $"{role.Name} said it";
                case "befriend" when role != null && this.IsBot(role) && words.Length == 3 && this.OnlineRoles.Any(r => r.Name == words[2]):
                    this.AskFriend(role, this.OnlineRoles.First(r => r.Name == words[2]));
                    return $"{role.Name} asked {words[2]} to be friends";
                case "banchat" when role != null && words.Length == 3:
                    Tell(role, new Notify_Ban_Chat_30053 { BanType = int.Parse(words[2]) });
                    return $"{role.Name}'s chat ban is {words[2]}";
                default:
                    return null;
            }
        }
    }
}
