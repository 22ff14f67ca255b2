// Plain stand-in for the game's servers: dungeons (Config_DungeonInfo). The operator opens one's entrance for
// a time (`dungeon <id> <seconds>`); while it is open a role of its level (the client asks for a level bracket,
// none below 50) enters a room on the dungeon's map, and when the time is up the entrance closes and those
// inside are taken back where they came from.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        private (int id, DateTime closes) openDungeon;
        private readonly Dictionary<Connection, (int sceneId, int x, int y)> inDungeon = new Dictionary<Connection, (int, int, int)>();

        private static JsonData DungeonRow(int id) => Rows("Config_DungeonInfo").FirstOrDefault(r => (int)r["Id"] == id);

        private void RegisterDungeonHandlers()
        {
            this.On<Dungeon_GetOrCreateRoomAndEnter_Request_39001>((c, m) =>
            {
                JsonData row = DungeonRow(m.DungeonID);
                (ErrorCode error, string message) = row == null ? (ErrorCode.ERROR_DUNGEON_NOT_EXIST, "There is no such dungeon")
                        : this.openDungeon.id != m.DungeonID || this.openDungeon.closes <= DateTime.Now ? (ErrorCode.ERROR_DUNGEON_NOT_OPEN, "The dungeon is not open")
                        : m.TargetMoveIndex < 1 ? (ErrorCode.ERROR_SCENE_LEVEL_NOT_FIT, "Level 50 is needed to enter")
                        : (ErrorCode.ERROR_OK, "");
                int room = error == ErrorCode.ERROR_OK ? m.TargetMoveIndex : 0;
                c.Send(new Dungeon_GetOrCreateRoomAndEnter_Response_39002 { DungeonID = m.DungeonID, RoomID = room, Error = (int)error, Message = message });
                if (error != ErrorCode.ERROR_OK)
                {
                    Console.WriteLine($"{c.Role.Name} can't enter dungeon {m.DungeonID}: {message}");
                    return;
                }
                this.inDungeon[c] = (c.Role.SceneId, c.Role.X, c.Role.Y);
                this.MoveTo(c, (int)Enum.Parse<MapNames>((string)row["SceneName"]), 130, 130);
                c.Send(new Dungeon_Notify_EnterDungeon_39107 { DungeonId = m.DungeonID, RoomId = room });
                Console.WriteLine($"{c.Role.Name} entered {(string)row["Name"]} room {room}");
            });
        }

        /// <summary>Everyone online hears how long the entrance stays open (0: it closed).</summary>
        private void AnnounceDungeon(long leftSeconds)
        {
            foreach (Connection c in this.Connections.Where(c => c.Role != null && !c.Closed))
            {
                c.Send(new Dungeon_Broadcast_All_Player_Entrance_Is_Opened_Will_Close_In_Time_39100 { DungeonId = this.openDungeon.id, LeftSeconds = leftSeconds });
            }
        }

        private void TickDungeon(DateTime now)
        {
            if (this.openDungeon.id == 0 || this.openDungeon.closes > now)
            {
                return;
            }
            this.AnnounceDungeon(0);
            foreach ((Connection c, (int sceneId, int x, int y)) in this.inDungeon.Where(d => !d.Key.Closed).ToList())
            {
                c.Send(new Dungeon_Notify_LeaveDungeon_39108());
                this.MoveTo(c, sceneId, x, y);
                Console.WriteLine($"{c.Role.Name} left {(string)DungeonRow(this.openDungeon.id)["Name"]}");
            }
            this.inDungeon.Clear();
            this.openDungeon = default;
        }

        private string DungeonCommand(string[] words)
        {
            if (words[0] != "dungeon" || words.Length != 3 || DungeonRow(int.Parse(words[1])) == null)
            {
                return null;
            }
            this.openDungeon = (int.Parse(words[1]), DateTime.Now.AddSeconds(int.Parse(words[2])));
            this.AnnounceDungeon(int.Parse(words[2]));
            return $"{(string)DungeonRow(this.openDungeon.id)["Name"]} is open for {words[2]} s";
        }
    }
}
