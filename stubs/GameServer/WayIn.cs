// Plain stand-in for the game's servers: accounts, phone codes, zones and lines, roles, entering the world.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Google.Protobuf;
using LitJson;

namespace GameServer
{
    public class Account
    {
        public long Id;
        public string Name;
        public string Password;
        public string Key = "";
        public bool RealNameChecked;
        public string BanContent = "";
        public long BanToTime;
        public readonly SortedDictionary<int, Role> Roles = new SortedDictionary<int, Role>();
    }

    public class Role
    {
        public long Id;
        public int BoxId;
        public string Name;
        public int Type;
        public long Level = 1;
        public int ClassLevel;
        public int SceneId = (int)MapNames.Lorencia_MainMap;
        public int X = 130;
        public int Y = 130;
        public Account Account;
        public Connection Connection;
        public readonly Dictionary<int, long> Props = new Dictionary<int, long>();
        public readonly Dictionary<int, int> Talents = new Dictionary<int, int>();
        public readonly List<Item> Backpack = new List<Item>();
        public readonly Dictionary<int, Item> Equipped = new Dictionary<int, Item>();
        public readonly List<Item> Warehouse = new List<Item>();
        public readonly List<Item> Cache = new List<Item>();
        public readonly List<Item> Stall = new List<Item>();
        public string StallName;
        public Item Riding;
        public readonly List<Pet> Pets = new List<Pet>();
        public readonly Dictionary<int, int> Quests = new Dictionary<int, int>();
        /// <summary>The last class change task done (Config_CareerChangingTask id, 0 for none), the one under way, and its kills.</summary>
        public int CareerDone, CareerTask;
        public readonly Dictionary<int, int> CareerKills = new Dictionary<int, int>();
        public readonly HashSet<long> Rooms = new HashSet<long>();
        public readonly HashSet<Role> Friends = new HashSet<Role>(), FriendRequests = new HashSet<Role>(), Blacklist = new HashSet<Role>();
        /// <summary>The battle mode chosen (BattleMode), and the enemies who killed the role, by id, with when (Unix seconds).</summary>
        public int BattleMode;
        public readonly Dictionary<long, long> Enemies = new Dictionary<long, long>();
        public long WarehouseGold;
    }

    public partial class Server
    {
        private readonly Random random = new Random();
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, (string code, string type)> phoneCodes = new Dictionary<string, (string, string)>();
        private long nextId = 1000;
        private int nextSessionId = 1;

        public IEnumerable<Role> OnlineRoles => this.Connections.Where(c => c.Role != null && !c.Closed).Select(c => c.Role).Concat(this.bots);

        private void RegisterHandlers()
        {
            this.On<Login_AccountLogin_Request_20020>(this.SignIn);
            this.On<Request_GetPhoneCaptcha_20034>((c, m) =>
            {
                string code = this.random.Next(100000, 1000000).ToString();
                this.phoneCodes[m.PhoneCode] = (code, m.CaptchaType);
                Console.WriteLine($"SMS to {m.PhoneCode}: your code is {code}");
                c.Send(new Response_GetPhoneCaptcha_20035());
            });
            this.On<Request_RegisterAccountWithPhone_20036>((c, m) =>
            {
                string error = this.accounts.ContainsKey(m.PhoneCode) ? "This phone number is already registered" : this.CheckCode(m.PhoneCode, m.Captcha, "register");
                if (error == null)
                {
                    this.accounts[m.PhoneCode] = new Account { Id = ++this.nextId, Name = m.PhoneCode, Password = m.Passwd };
                }
                c.Send(new Response_RegisterAccountWithPhone_20037 { Error = error == null ? 0 : (int)ErrorCode.ERROR_CODE, Message = error ?? "" });
            });
            this.On<Request_ResetAccountPasswdWithPhone_20038>((c, m) =>
            {
                string error = this.accounts.ContainsKey(m.PhoneCode) ? this.CheckCode(m.PhoneCode, m.Captcha, "reset_passwd") : "No account has this phone number";
                if (error == null)
                {
                    this.accounts[m.PhoneCode].Password = m.Passwd;
                }
                c.Send(new Response_ResetAccountPasswdWithPhone_20039 { Error = error == null ? 0 : (int)ErrorCode.ERROR_CODE, Message = error ?? "" });
            });
            this.On<Request_BindIdCard_20032>((c, m) =>
            {
                Account account = this.accounts.Values.FirstOrDefault(a => a.Id == m.AccountId);
                bool ok = account != null && m.IdCardName.Trim().Length > 0 && m.IdCardOn.Trim().Length >= 15;
                if (ok)
                {
                    account.RealNameChecked = true;
                }
                c.Send(new Response_BindIdCard_20033 { Error = ok ? 0 : (int)ErrorCode.ERROR_NOT_AUTH, Message = ok ? "" : "The ID number is not valid" });
            });
            this.On<Login_TripartiteRequest>((c, m) =>
            {
                // The sign-in service stands in here: a token the phone SDK handed over is the user's id there.
                if (string.IsNullOrWhiteSpace(m.UserCode))
                {
                    c.Send(new Login_TripartiteResponse { Error = (int)ErrorCode.ERROR_KEY });
                    return;
                }
                string name = "sdk:" + m.UserCode;
                if (!this.accounts.TryGetValue(name, out Account account))
                {
                    this.accounts[name] = account = new Account { Id = ++this.nextId, Name = name, RealNameChecked = true };
                }
                c.Send(this.Admit(c, account, new Login_TripartiteResponse()));
            });
            this.On<Login_keyLogin_Request_20024>((c, m) =>
            {
                Account account = this.accounts.Values.FirstOrDefault(a => a.Id == m.AccountId);
                if (account == null || account.Key == "" || account.Key != m.Key)
                {
                    c.Send(new Login_keyLogin_Response_20025 { Error = (int)ErrorCode.ERROR_KEY });
                    return;
                }
                c.Account = account;
                c.Send(new Login_keyLogin_Response_20025 { SessionID = this.nextSessionId++, ServerMark = c.IsList ? "ls" : "gs" });
                if (c.IsList)
                {
                    c.Send(new Notify_All_Zone_Status_50010 { AllZoneStatus = { this.ZoneStatuses() } });
                }
            });
            this.On<Request_Get_Line_Address_50000>((c, m) =>
            {
                bool known = this.ZoneStatuses().Any(z => z.ZoneID == m.ZoneID && z.AllLineStatus.Any(l => l.LineID == m.LineID));
                c.Send(known ? new Response_Get_Line_Address_50001 { GameServerIp = "127.0.0.1", GameServerPort = this.Port, ChatServerIp = "127.0.0.1", ChatServerPort = this.Port }
                        : new Response_Get_Line_Address_50001 { Error = (int)ErrorCode.ERROR_SERVER_LINE_DOES_NOT_EXIST });
            });
            this.On<Request_Get_Zone_Status_50002>((c, m) =>
                    c.Send(new Response_Get_Zone_Status_50003 { ZoneStatus = this.ZoneStatuses().FirstOrDefault(z => z.ZoneID == m.ZoneID) }));
            this.On<Request_Get_All_Zone_Status_50004>((c, m) => c.Send(new Response_Get_All_Zone_Status_50005 { AllZoneStatus = { this.ZoneStatuses() } }));
            this.On<Archive_GetAllArchiveInfo_Request_20110>((c, m) => c.Send(this.Archives(c.Account)));
            this.On<Archive_CreateArchive_Request_20100>((c, m) =>
            {
                ErrorCode error = this.accounts.Values.SelectMany(a => a.Roles.Values).Any(r => r.Name == m.Name) ? ErrorCode.ERROR_GAME_NAME_EXIST
                        : c.Account.Roles.ContainsKey(m.BoxID) ? ErrorCode.ERROR_GAME_BOXID_EXIST : ErrorCode.ERROR_OK;
                Role role = null;
                if (error == ErrorCode.ERROR_OK)
                {
                    role = new Role { Id = ++this.nextId, BoxId = m.BoxID, Name = m.Name, Type = m.TypeID, Account = c.Account };
                    c.Account.Roles[m.BoxID] = role;
                }
                c.Send(new Archive_CreateArchive_Response_20101 { RoleUID = role?.Id ?? 0, Error = (int)error });
            });
            this.On<Archive_DeleteArchive_Request_20104>((c, m) =>
                    c.Send(new Archive_DeleteArchive_Response_20105 { Error = c.Account.Roles.Remove(m.BoxId) ? 0 : (int)ErrorCode.ERROR_GAME_BOXID_NOT_EXIST }));
            this.On<Scene_EnterEnroll_Request_22000>((c, m) =>
            {
                Role role = c.Account?.Roles.Values.FirstOrDefault(r => r.Id == m.EntryEntityUUID);
                c.Send(role == null ? new Scene_EnterEnroll_Response_22001 { Error = (int)ErrorCode.ERROR_ROLE_DOES_NOT_EXIST } : this.Enter(c, role, new Scene_EnterEnroll_Response_22001()));
                if (role != null)
                {
                    this.Arrive(c);
                    this.ArriveWithFriends(role);
                }
            });
            this.On<Scene_ReEnterEnroll_Request_22050>((c, m) =>
            {
                Account account = this.accounts.Values.FirstOrDefault(a => a.Id == m.AccountID && a.Key == m.Key);
                Role role = account?.Roles.Values.FirstOrDefault(r => r.Id == m.EntryEntityUUID);
                c.Account = account;
                c.Send(role == null ? new Scene_ReEnterEnroll_Response_22051 { Error = (int)ErrorCode.ERROR_KEY } : this.Enter(c, role, new Scene_ReEnterEnroll_Response_22051()));
                if (role != null)
                {
                    this.Arrive(c);
                }
            });
            this.On<Login_HeartBeat_Request_30>((c, m) => Console.WriteLine($"heartbeat from {c.Account?.Name}"));
            // A ping's answer is its own echo: that is the whole of its work.
            this.On<C2G_PingRequest>((c, m) => c.Send(this.ReplyTo<G2C_PingResponse>(m)));
            this.On<Request_Close_Self_22900>((c, m) => this.Leave(c));
            this.RegisterWorldHandlers();
            this.RegisterItemHandlers();
            this.RegisterCraftingHandlers();
            this.RegisterTradeHandlers();
            this.RegisterStallHandlers();
            this.RegisterMarketHandlers();
            this.RegisterChatHandlers();
            this.RegisterFriendHandlers();
            this.RegisterTeamHandlers();
            this.RegisterAllianceHandlers();
            this.RegisterPetHandlers();
            this.RegisterQuestHandlers();
            this.RegisterTreasureMapHandlers();
            this.RegisterShopHandlers();
            this.RegisterDungeonHandlers();
            this.RegisterPvpHandlers();
        }

        private void SignIn(Connection c, Login_AccountLogin_Request_20020 m)
        {
            if (!this.accounts.TryGetValue(m.Account, out Account account))
            {
                c.Send(new Login_AccountLogin_Response_20021 { Error = (int)ErrorCode.ERROR_ACCOUNT_NOT });
            }
            else if (account.Password != m.Password)
            {
                c.Send(new Login_AccountLogin_Response_20021 { Error = (int)ErrorCode.ERROR_ACCOUNT_OR_PASSWORD });
            }
            else if (account.BanToTime > ETModel.TimeHelper.ClientNowSeconds())
            {
                c.Send(new Login_AccountLogin_Response_20021 { Error = (int)ErrorCode.ERROR_BANNED, BanContent = account.BanContent, BanToTime = account.BanToTime });
            }
            else if (!account.RealNameChecked)
            {
                c.Send(new Login_AccountLogin_Response_20021 { Error = ETModel.ErrorCode.ERR_RealNameAuth, AccountId = account.Id });
            }
            else
            {
                c.Send(this.Admit(c, account, new Login_AccountLogin_Response_20021()));
            }
        }

        /// <summary>Gives the account a new key and the addresses of the list server and this game server.</summary>
        private IMessage Admit(Connection c, Account account, IMessage reply)
        {
            account.Key = Guid.NewGuid().ToString("N");
            c.Account = account;
            foreach ((string field, object value) in new (string, object)[] { ("AccountId", account.Id), ("Key", account.Key), ("ServerIp", "127.0.0.1"),
                    ("ServerPort", this.Port), ("ListServerIp", "127.0.0.1"), ("ListServerPort", this.Port + 1) })
            {
                reply.GetType().GetProperty(field).SetValue(reply, value);
            }
            return reply;
        }

        /// <summary>A phone code is good once, for the purpose it was asked for.</summary>
        private string CheckCode(string phone, string code, string type)
        {
            if (!this.phoneCodes.TryGetValue(phone, out (string code, string type) sent) || sent.code != code || sent.type != type)
            {
                return "The verification code is wrong";
            }
            this.phoneCodes.Remove(phone);
            return null;
        }

        /// <summary>The zones and lines of the config the client ships with; every line is open.</summary>
        private IEnumerable<Struct_Server_Zone_Status> ZoneStatuses()
        {
            foreach (string line in ETModel.ConfigHelper.GetText("Config_ServerList").Split('\n').Where(l => l.Trim().Length > 0))
            {
                JsonData zone = JsonMapper.ToObject(line);
                Struct_Server_Zone_Status status = new Struct_Server_Zone_Status { ZoneID = (int)zone["Id"], Name = (string)zone["ZoneName"] };
                for (int i = 0; i < 10; i++)
                {
                    string name = zone.ContainsKey("Line" + i) ? (string)zone["Line" + i] : "";
                    if (name != "")
                    {
                        status.AllLineStatus.Add(new Struct_Server_Line_Status { LineID = i, Name = name, Status = 0, PlayerCountMax = 100, PlayerCount = this.OnlineRoles.Count() });
                    }
                }
                yield return status;
            }
        }

        private Archive_GetAllArchiveInfo_Response_20111 Archives(Account account)
        {
            Archive_GetAllArchiveInfo_Response_20111 reply = new Archive_GetAllArchiveInfo_Response_20111();
            foreach (Role role in account.Roles.Values)
            {
                reply.RoleInfo.Add(new Struct_ArchiveInfo { BoxID = role.BoxId, Name = role.Name, RoleUID = role.Id, TypeID = role.Type, Level = role.Level, ClassLevel = role.ClassLevel });
            }
            return reply;
        }

        /// <summary>Puts the role in the world on this connection and answers where it stands.</summary>
        private T Enter<T>(Connection c, Role role, T reply) where T : IMessage
        {
            if (role.Connection != null && role.Connection != c && !role.Connection.Closed)
            {
                // The role signs in elsewhere: the old client is told it went offline.
                role.Connection.Send(new Notify_Offline_22997());
                role.Connection.Role = null;
            }
            role.Connection = c;
            c.Role = role;
            Struct_Player_Status self = new Struct_Player_Status
            {
                EntityUUID = role.Id, ClassID = role.Type, ClassLevel = role.ClassLevel, SceneID = role.SceneId, Name = role.Name,
                PosInScene = new Struct_Position_In_Scene { PositionX = role.X, PositionY = role.Y },
            };
            foreach ((string field, object value) in new (string, object)[] { ("SelfStatus", self), ("WorldChatRoomID", 1L), ("ZoneID", 1) })
            {
                typeof(T).GetProperty(field).SetValue(reply, value);
            }
            Console.WriteLine($"{role.Name} entered map {role.SceneId} at ({role.X}, {role.Y})");
            return reply;
        }

        private void Leave(Connection c)
        {
            if (c.Role != null)
            {
                this.Depart(c);
                Console.WriteLine($"{c.Role.Name} left the world");
                c.Role.Connection = null;
                c.Role = null;
            }
        }

        internal void Left(Connection c) => this.Leave(c);
    }
}
