// Plain stand-in for the game's servers: the world. Roles move, see each other and the monsters of their
// map (placed by the client's Config_SceneMonster rows), hit them and cast skills on them (but not from a
// safe area), spend attribute points and teleport. A monster has 20 HP; a hit takes a random value from the
// attacker's attack range, and a monster killed leaves its zen.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Google.Protobuf;
using LitJson;

namespace GameServer
{
    public class Monster
    {
        public long Id;
        public int Index;
        public string Name;
        public int SceneId;
        public int X;
        public int Y;
        public long Hp = 20;
        public bool IsBoss;
    }

    public partial class Server
    {
        private const int HpMax = 20;
        private readonly List<Monster> monsters = new List<Monster>();
        /// <summary>The safe area of each map (cells from, to): no fights there, and stalls may stand.</summary>
        private static readonly Dictionary<int, (int x0, int y0, int x1, int y1)> SafeAreas = new Dictionary<int, (int, int, int, int)> { [1] = (100, 120, 115, 140) };

        private static bool InSafeArea(Role role) =>
                SafeAreas.TryGetValue(role.SceneId, out var a) && role.X >= a.x0 && role.X <= a.x1 && role.Y >= a.y0 && role.Y <= a.y1;

        /// <summary>Tells the map when a role steps into or out of its safe area.</summary>
        private void CheckSafeArea(Role role, bool wasSafe)
        {
            bool safe = InSafeArea(role);
            if (safe && !wasSafe)
            {
                this.ToScene(role.SceneId, new Scene_Brocast_Entity_Enter_Safe_Area_22025 { EnteredEntityUUID = { role.Id } });
            }
            else if (!safe && wasSafe)
            {
                this.ToScene(role.SceneId, new Scene_Brocast_Entity_Leave_Safe_Area_22026 { LeavedEntityUUID = { role.Id } });
            }
        }

        /// <summary>Roles the stand-in plays itself: other players standing in the world, with no client behind them.</summary>
        private readonly List<Role> bots = new List<Role>();
        private readonly List<(Role role, int index, DateTime end)> buffs = new List<(Role, int, DateTime)>();
        private readonly HashSet<Role> blessed = new HashSet<Role>();
        private readonly List<(Monster boss, DateTime spawn)> bosses = new List<(Monster, DateTime)>();

        /// <summary>Once a second: buffs that run out leave, and bosses about to come are announced, then come.</summary>
        private void Tick()
        {
            DateTime now = DateTime.Now;
            foreach ((Role role, int index, DateTime end) in this.buffs.Where(b => b.end <= now).ToList())
            {
                this.buffs.Remove((role, index, end));
                this.ToScene(role.SceneId, new Brocast_Skill_Buff_Leave_Entity_23156 { AllLeavedBuff = { new Struct_Skill_Buff_Status { EntityUUID = role.Id, BuffIndex = index } } });
                Console.WriteLine($"buff {index} left {role.Name}");
            }
            this.TickDungeon(now);
            this.TickTreasureTasks(now);
            this.TickRevivals(now);
            if (this.bosses.Count == 0)
            {
                return;
            }
            Boss_Notify_New_Opened_Boss_38200 notice = new Boss_Notify_New_Opened_Boss_38200();
            foreach ((Monster boss, DateTime spawn) in this.bosses.ToList())
            {
                notice.AllBossStatus.Add(new Boss_Struct_Spawn_Boss_Status
                {
                    Index = boss.Index, SceneID = boss.SceneId, PosX = boss.X, PosY = boss.Y, SpawnTimeLeft = Math.Max(0, (int)(spawn - now).TotalMilliseconds),
                });
                if (spawn <= now)
                {
                    this.bosses.Remove((boss, spawn));
                    this.monsters.Add(boss);
                    Console.WriteLine($"{boss.Name} came to map {boss.SceneId}");
                    this.ToScene(boss.SceneId, MonsterProps(boss));
                    this.ToScene(boss.SceneId, new Scene_Notify_Self_Other_Entity_Enter_22023
                    {
                        BossStatus = { new Struct_Boss_Status { EntityUUID = boss.Id, Index = boss.Index, PosInScene = new Struct_Position_In_Scene { PositionX = boss.X, PositionY = boss.Y } } },
                    });
                }
            }
            foreach (Connection c in this.Connections.Where(c => c.Role != null && !c.Closed))
            {
                c.Send(notice);
            }
        }

        private void Buff(Role role, int index, int seconds)
        {
            this.buffs.Add((role, index, DateTime.Now.AddSeconds(seconds)));
            this.ToScene(role.SceneId, new Brocast_Skill_Buff_Enter_Entity_23155
            {
                AllEnteredBuff = { new Struct_Skill_Buff_Status { EntityUUID = role.Id, BuffIndex = index, LeftTime = seconds * 1000L } },
            });
        }

        /// <summary>The world's console commands, or null.</summary>
        private string WorldCommand(string[] words)
        {
            if (words.Length == 0)
            {
                return null;
            }
            Role role = words.Length > 1 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[1]) : null;
            switch (words[0])
            {
                case "buff" when role != null && words.Length == 4:
                    this.Buff(role, int.Parse(words[2]), int.Parse(words[3]));
                    return $"buff {words[2]} on {role.Name}";
                case "bot" when words.Length == 6 && role == null:
                    Role bot = new Role { Id = ++this.nextId, Name = words[1], Type = int.Parse(words[2]), SceneId = int.Parse(words[3]), X = int.Parse(words[4]), Y = int.Parse(words[5]) };
                    NewProps(bot);
                    this.bots.Add(bot);
                    this.ToScene(bot.SceneId, new Scene_Notify_Self_Other_Entity_Enter_22023 { Playersstatus = { Status(bot) } });
                    this.ToScene(bot.SceneId, Props(bot.Id, bot.Props));
                    return $"{bot.Name} stands on map {bot.SceneId} at ({bot.X}, {bot.Y})";
                case "give" when role != null && words.Length >= 3:
                    return this.Give(role, int.Parse(words[2]), words.Length > 3 ? int.Parse(words[3]) : 1) ?? $"gave {words[2]} to {role.Name}";
                case "level" when role != null && words.Length == 4:
                    role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL] = int.Parse(words[2]);
                    role.ClassLevel = int.Parse(words[3]);
                    role.Connection.Send(Props(role.Id, role.Props));
                    this.ToScene(role.SceneId, new Scene_Brocast_Player_Class_Level_Change_22200 { PlayerEntityUUID = role.Id, ClassLevel = role.ClassLevel });
                    return $"{role.Name} is level {words[2]}, class level {words[3]}";
                case "boss" when words.Length == 6:
                    int index = int.Parse(words[1]);
                    Monster boss = new Monster { Id = ++this.nextId, Index = index, Name = MonsterName(index), SceneId = int.Parse(words[2]), X = int.Parse(words[3]), Y = int.Parse(words[4]), IsBoss = true };
                    this.bosses.Add((boss, DateTime.Now.AddSeconds(int.Parse(words[5]))));
                    return $"{boss.Name} comes to map {boss.SceneId} in {words[5]} s";
                default:
                    return this.TradeCommand(words, role) ?? this.StallCommand(words, role) ?? this.MarketCommand(words, role) ?? this.ChatCommand(words, role) ?? this.TeamCommand(words, role) ?? this.AllianceCommand(words, role) ?? this.PetCommand(words, role) ?? this.QuestCommand(words, role) ?? this.ShopCommand(words, role) ?? this.CraftingCommand(words, role) ?? this.TreasureMapCommand(words, role) ?? this.DungeonCommand(words) ?? this.PvpCommand(words, role);
            }
        }

        private static IEnumerable<JsonData> Rows(string config) =>
                ETModel.ConfigHelper.GetText(config).Split('\n').Where(l => l.Trim().Length > 0).Select(JsonMapper.ToObject);

        /// <summary>The base attributes of a new role come from its class's Config_CreateRoleInfo row.</summary>
        private static void NewProps(Role role)
        {
            JsonData row = Rows("Config_CreateRoleInfo").First(r => (int)r["Id"] == role.Type);
            foreach ((MessageEntityPropID id, int value) in new[] { (MessageEntityPropID.ENTITY_PROP_LEVEL, 1), (MessageEntityPropID.ENTITY_PROP_GOLD, 5000), (MessageEntityPropID.ENTITY_PROP_INTEGRAL, 100), (MessageEntityPropID.ENTITY_PROP_UCOIN, 100),
                    (MessageEntityPropID.ENTITY_PROP_POINTS, 5), (MessageEntityPropID.ENTITY_PROP_STR, (int)row["Strength"]), (MessageEntityPropID.ENTITY_PROP_AGI, (int)row["Agile"]),
                    (MessageEntityPropID.ENTITY_PROP_VIT, (int)row["Volition"]), (MessageEntityPropID.ENTITY_PROP_ENE, (int)row["Backbone"]), (MessageEntityPropID.ENTITY_PROP_COM, (int)row["command"]),
                    (MessageEntityPropID.ENTITY_PROP_HP, (int)row["Hp"]), (MessageEntityPropID.ENTITY_PROP_HP_MAX, (int)row["Hp"]),
                    (MessageEntityPropID.ENTITY_PROP_MP, (int)row["MagicValue"]), (MessageEntityPropID.ENTITY_PROP_MP_MAX, (int)row["MagicValue"]) })
            {
                role.Props[(int)id] = value;
            }
            Derive(role);
        }

        /// <summary>Attack and defence follow strength and agility.</summary>
        private static void Derive(Role role)
        {
            long str = role.Props[(int)MessageEntityPropID.ENTITY_PROP_STR], agi = role.Props[(int)MessageEntityPropID.ENTITY_PROP_AGI];
            role.Props[(int)MessageEntityPropID.ENTITY_PROP_ATTACK_MIN] = str / 6;
            role.Props[(int)MessageEntityPropID.ENTITY_PROP_ATTACK_MAX] = str / 4;
            role.Props[(int)MessageEntityPropID.ENTITY_PROP_DEFENCE] = agi / 3;
            role.Props[(int)MessageEntityPropID.ENTITY_PROP_ATTACK_SPEED] = agi / 15;
        }

        private static Brocast_All_Eitities_Prop_23002 Props(long entity, IEnumerable<KeyValuePair<int, long>> props)
        {
            Struct_Entity_Properties entry = new Struct_Entity_Properties { EntityUUID = entity };
            entry.Properties.Add(props.Select(p => new Struct_Property { PropID = p.Key, Value = p.Value }));
            return new Brocast_All_Eitities_Prop_23002 { EntitiesProps = { entry } };
        }

        private static Brocast_All_Eitities_Prop_23002 MonsterProps(Monster m) => Props(m.Id, new Dictionary<int, long>
        {
            [(int)MessageEntityPropID.ENTITY_PROP_LEVEL] = 1, [(int)MessageEntityPropID.ENTITY_PROP_HP] = m.Hp, [(int)MessageEntityPropID.ENTITY_PROP_HP_MAX] = HpMax,
        });

        private IEnumerable<Connection> InScene(int sceneId) => this.Connections.Where(c => c.Role != null && !c.Closed && c.Role.SceneId == sceneId);

        private void ToScene(int sceneId, IMessage message, Connection except = null)
        {
            foreach (Connection c in this.InScene(sceneId).Where(c => c != except))
            {
                c.Send(message);
            }
        }

        private static Struct_Player_Status Status(Role role) => new Struct_Player_Status
        {
            EntityUUID = role.Id, ClassID = role.Type, ClassLevel = role.ClassLevel, SceneID = role.SceneId, Name = role.Name,
            PosInScene = new Struct_Position_In_Scene { PositionX = role.X, PositionY = role.Y },
        };

        /// <summary>Places the monsters of the map's Config_SceneMonster rows, once.</summary>
        private void Populate(int sceneId)
        {
            if (this.monsters.Any(m => m.SceneId == sceneId))
            {
                return;
            }
            foreach (JsonData row in Rows("Config_SceneMonster").Where(r => (int)r["SceneID"] == sceneId))
            {
                int index = (int)row["MonsterConfigId"];
                this.monsters.Add(new Monster { Id = ++this.nextId, Index = index, Name = MonsterName(index), SceneId = sceneId, X = (int)row["Monster_PosX"], Y = (int)row["Monster_PosY"] });
            }
        }

        private static string MonsterName(int index) => (string)Rows("Config_Monster").First(r => (int)r["Id"] == index)["Name"];

        /// <summary>After entering a map: the role's own attributes, then what it sees there, and the others see it.</summary>
        private void Arrive(Connection c)
        {
            Role role = c.Role;
            if (role.Props.Count == 0)
            {
                NewProps(role);
            }
            c.Send(Props(role.Id, role.Props));
            // The skills of its class (Config_Skill's class columns) that its level allows.
            string column = new[] { "DW", "DK", "ELF", "MG", "DL", "SUM", "MONK", "DREAM" }[role.Type];
            c.Send(new Notify_Self_Skill_Enter_The_Entity_23158
            {
                TargetEntityUUID = role.Id,
                EnteredAllSkillID = { Rows("Config_Skill").Where(r => (int)r[column] >= 1 && (int)r["ReqLevel"] <= role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL]).Select(r => (int)r["Id"]) },
            });
            this.Populate(role.SceneId);
            Scene_Notify_Self_Other_Entity_Enter_22023 view = new Scene_Notify_Self_Other_Entity_Enter_22023();
            foreach (Monster m in this.monsters.Where(m => m.SceneId == role.SceneId))
            {
                c.Send(MonsterProps(m));
                Struct_Position_In_Scene pos = new Struct_Position_In_Scene { PositionX = m.X, PositionY = m.Y };
                if (m.IsBoss)
                {
                    view.BossStatus.Add(new Struct_Boss_Status { EntityUUID = m.Id, Index = m.Index, PosInScene = pos });
                }
                else
                {
                    view.Monsterstatus.Add(new Struct_Monster_Status { EntityUUID = m.Id, Index = m.Index, PosInScene = pos });
                }
            }
            foreach (Connection other in this.InScene(role.SceneId).Where(o => o != c))
            {
                view.Playersstatus.Add(Status(other.Role));
                other.Send(new Scene_Notify_Self_Other_Entity_Enter_22023 { Playersstatus = { Status(role) } });
            }
            view.Playersstatus.Add(this.bots.Where(b => b.SceneId == role.SceneId).Select(Status));
            c.Send(view);
            // The others' attributes once they are in view, as the client reads them.
            foreach (Role other in this.OnlineRoles.Where(o => o != role && o.SceneId == role.SceneId))
            {
                c.Send(Props(other.Id, other.Props));
            }
            this.ArriveWithPvp(c);
            this.ArriveWithItems(c);
            this.ArriveAtMall(c);
            this.ArriveWithCareer(c);
            this.CheckSafeArea(role, false);
        }

        /// <summary>Before leaving a map: the others there stop seeing the role, and it stops seeing what is there.</summary>
        private void Depart(Connection c)
        {
            this.ToScene(c.Role.SceneId, new Scene_Notify_Self_Other_Entity_Leave_22024 { Leaveduuid = { c.Role.Id } }, c);
            c.Send(new Scene_Notify_Self_Other_Entity_Leave_22024
            {
                Leaveduuid =
                {
                    this.monsters.Where(m => m.SceneId == c.Role.SceneId).Select(m => m.Id).Concat(this.InScene(c.Role.SceneId).Where(o => o != c).Select(o => o.Role.Id))
                            .Concat(this.bots.Where(b => b.SceneId == c.Role.SceneId).Select(b => b.Id))
                            .Concat(Rows("Config_SceneNPC").Where(r => (int)r["SceneID"] == c.Role.SceneId).Select(r => NpcId(r)))
                            .Concat(this.ground.Where(g => g.sceneId == c.Role.SceneId).Select(g => g.item.Id)),
                },
            });
        }

        private void RegisterWorldHandlers()
        {
            this.On<Debug_Log_22039>((c, m) => Console.WriteLine($"{c.Role?.Name} reports: {m.Content}"));
            // The newcomer's blessing (buff 40, two hours), once a role, below level 150.
            this.On<C2S_GetTheNoviceBuff_27460>((c, m) =>
            {
                string refusal = c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL] >= 150 ? "Cannot be claimed above level 150"
                        : !this.blessed.Add(c.Role) ? "Already claimed" : null;
                if (refusal == null)
                {
                    this.Buff(c.Role, 40, 7200);
                }
                c.Send(new S2C_GetTheNoviceBuff_27461 { Error = refusal == null ? 0 : (int)ErrorCode.ERROR_UNKNOWN, Message = refusal ?? "" });
                Console.WriteLine($"{c.Role.Name} asked for the newcomer's blessing: {refusal ?? "given"}");
            });
            this.On<Scene_Player_Movement_Request_22002>((c, m) =>
            {
                if (c.Role == null)
                {
                    return;
                }
                bool wasSafe = InSafeArea(c.Role);
                c.Role.X = m.SelfPosition.PositionX;
                c.Role.Y = m.SelfPosition.PositionY;
                Console.WriteLine($"{c.Role.Name} moved to ({c.Role.X}, {c.Role.Y})");
                this.CheckSafeArea(c.Role, wasSafe);
                c.Send(this.ReplyTo<Scene_Player_Movement_Response_22003>(m));
                this.ToScene(c.Role.SceneId, new Scene_Brocast_player_Movement_22011 { PlayerNewStatus = Status(c.Role) }, c);
            });
            this.On<Player_Hit_Entity_Request_22008>((c, m) =>
            {
                this.ToScene(c.Role.SceneId, new Scene_Brocast_Entities_Launch_Attacks_22010 { AttackerUUID = c.Role.Id, HurtedUUID = m.EntityUUID }, c);
                this.Hit(c.Role, m.EntityUUID, 1);
            });
            this.On<Scene_Use_Skill_On_Entity_Request_22017>((c, m) =>
            {
                this.ToScene(c.Role.SceneId, new Scene_Use_Skill_On_Entity_Brocast_22019
                {
                    EntityUUID = c.Role.Id, AttackedEntityUUID = m.EntityUUID, SkillID = m.SkillID, LockedEntityUUID = { m.EntityUUID },
                });
                this.Hit(c.Role, m.EntityUUID, 2);
            });
            this.On<Request_Entity_Increase_Attribute_23004>((c, m) =>
            {
                // AttrID 0-4: strength, agility, vitality, energy, command.
                Dictionary<int, long> props = c.Role.Props;
                int points = (int)MessageEntityPropID.ENTITY_PROP_POINTS;
                if (m.AttrID < 0 || m.AttrID > 4 || m.Value <= 0 || m.Value > props[points])
                {
                    c.Send(new Notify_Request_Error_22999 { Error = (int)ErrorCode.ERROR_ENTITY_INSUFFICIENT_ATTR_POINT });
                    return;
                }
                int attribute = (int)MessageEntityPropID.ENTITY_PROP_STR + m.AttrID;
                props[points] -= m.Value;
                props[attribute] += m.Value;
                Derive(c.Role);
                Console.WriteLine($"{c.Role.Name} spent {m.Value} points on {(MessageEntityPropID)attribute}");
                c.Send(Props(c.Role.Id, props));
            });
            this.On<C2G_MovePlayerToTargetAreaRequest>((c, m) =>
            {
                ErrorCode error = this.Teleport(c, m.TargetIndex);
                c.Send(new G2C_MovePlayerToTargetAreaResponse { RpcId = m.RpcId, Error = (int)error, Message = ErrorCodeString.GetString(error) });
            });
            this.On<Scene_Move_Player_To_Target_Area_Request_22029>((c, m) =>
            {
                // Scenes 100-103 are the families' maps, and no role is in a family here.
                ErrorCode error = m.TargetIndex >= 100 && m.TargetIndex <= 103 ? ErrorCode.ERROR_GAME_NO_AUTHORITY_TO_OPERATE_ENTITY : this.Teleport(c, m.TargetIndex);
                if (error != ErrorCode.ERROR_OK)
                {
                    c.Send(new Notify_Request_Error_22999 { Error = (int)error });
                }
            });
            // Master talents open at level 400 after the third class change: a point a level over it, each talent up to its
            // Config_GrandMaster Total.
            this.On<Request_Grand_Master_Upgrade_23162>((c, m) =>
            {
                JsonData talent = Rows("Config_GrandMaster").FirstOrDefault(r => (int)r["Id"] == m.GrandMasterID);
                long level = c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL];
                c.Role.Talents.TryGetValue(m.GrandMasterID, out int have);
                if (talent == null || c.Role.ClassLevel < 3 || level - 400 <= c.Role.Talents.Values.Sum() || have >= (int)talent["Total"])
                {
                    c.Send(new Response_Grand_Master_Upgrade_23163 { EntityUUID = m.EntityUUID, GrandMasterID = m.GrandMasterID, Error = (int)ErrorCode.ERROR_DID_NOT_MEET_LEVEL_REQUIRE });
                    return;
                }
                c.Role.Talents[m.GrandMasterID] = have + 1;
                Console.WriteLine($"{c.Role.Name} raised master talent {m.GrandMasterID} to {have + 1}");
                c.Send(new Response_Grand_Master_Upgrade_23163 { EntityUUID = m.EntityUUID, GrandMasterID = m.GrandMasterID, Level = have + 1, Value = (have + 1) * 10000, Percentage = (int)talent["IsPercentage"] });
            });
            this.On<Request_Grand_Master_Equip_23164>((c, m) => c.Send(new Response_Grand_Master_Equip_23165
            {
                EntityUUID = m.EntityUUID,
                GrandMasterStatus = { c.Role.Talents.Select(t => new Struct_Grand_Master_Status { GrandMasterID = t.Key, Level = t.Value, Value = t.Value * 10000 }) },
            }));
        }

        /// <summary>An attack or a skill (twice as strong) on a monster: the damage, its HP, and its death.</summary>
        private void Hit(Role attacker, long target, int times)
        {
            Monster monster = this.monsters.FirstOrDefault(x => x.Id == target && x.SceneId == attacker.SceneId);
            if (monster == null)
            {
                return;
            }
            if (InSafeArea(attacker))
            {
                attacker.Connection?.Send(new Notify_Request_Error_22999 { Error = (int)ErrorCode.ERROR_CANNOT_FIGHT_IN_THE_AREA });
                return;
            }
            int min = (int)attacker.Props[(int)MessageEntityPropID.ENTITY_PROP_ATTACK_MIN], max = (int)attacker.Props[(int)MessageEntityPropID.ENTITY_PROP_ATTACK_MAX];
            int damage = this.random.Next(min, max + 1) * times;
            monster.Hp = Math.Max(0, monster.Hp - damage);
            if (attacker.Equipped.TryGetValue((int)EquipmentPart.Weapon, out Item weapon) && weapon.Durability > 0)
            {
                // Each blow wears the weapon by a point.
                weapon.Durability--;
                attacker.Connection?.Send(ItemProps(weapon));
            }
            Console.WriteLine($"{attacker.Name} hit {monster.Name} for {damage}, {monster.Hp} HP left");
            this.ToScene(monster.SceneId, new Brocast_Entity_Damage_Result_23157
            {
                TargetEntityUUID = monster.Id, AttackEntityUUID = attacker.Id, DamageValue = damage, DamageType = (int)EDamageType.Normal,
                DamageValueType = times > 1 ? (int)EDamageValueType.DOUBLE_DAMAGE : 0,
            });
            this.ToScene(monster.SceneId, MonsterProps(monster));
            if (monster.Hp == 0)
            {
                // It leaves its zen where it stood: 10 to 50, as the monsters here are of level 1.
                int zen = this.random.Next(10, 51);
                Console.WriteLine($"{monster.Name} died and left {zen} zen");
                this.CountKill(attacker, monster);
                this.monsters.Remove(monster);
                this.ToScene(monster.SceneId, new Scene_Brocast_Entity_Death_22012 { DeadEntityUUID = monster.Id, LastAttackEntityUUID = attacker.Id });
                this.ToScene(monster.SceneId, new Scene_Notify_Self_Other_Entity_Leave_22024 { Leaveduuid = { monster.Id } });
                this.OntoGround(this.NewItem(Zen, zen), monster.SceneId, monster.X, monster.Y, monster.Id);
            }
            else if (monster.IsBoss)
            {
                // A boss strikes back over the ground around it; the client shows where, 3 s ahead.
                this.ToScene(monster.SceneId, new Boss_Brocast_Skill_Effect_Area_38201
                {
                    EntityUUID = monster.Id, TimeLeft = 3000, AllRoundArea = { new Boss_Struct_Round_Area { PosX = monster.X, PosY = monster.Y, Radius = 3 } },
                });
            }
        }

        /// <summary>
        /// Moves the role to a teleport point: Config_SceneTranslate names its area in the client's Area data,
        /// whose middle is where the role lands.
        /// </summary>
        private ErrorCode Teleport(Connection c, int index)
        {
            JsonData point = Rows("Config_SceneTranslate").FirstOrDefault(r => (int)r["Id"] == index);
            JsonData area = point == null ? null : JsonMapper.ToObject(ETModel.ConfigHelper.GetData("Area")).Cast<JsonData>().FirstOrDefault(a => (int)a["Index"] == (int)point["TargetArea"]);
            Dictionary<int, long> props = c.Role.Props;
            if (area == null)
            {
                return ErrorCode.ERROR_UNKNOWN;
            }
            if (props[(int)MessageEntityPropID.ENTITY_PROP_LEVEL] < (int)point["MinLevel"])
            {
                return ErrorCode.ERROR_SCENE_LEVEL_NOT_FIT;
            }
            if (props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] < (int)point["RequireMoney"])
            {
                return ErrorCode.ERROR_SCENE_MONEY_NOT_FIT;
            }
            props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] -= (int)point["RequireMoney"];
            c.Send(Props(c.Role.Id, props));
            this.MoveTo(c, (int)area["Scene"], ((int)area["BeginX"] + (int)area["EndX"]) / 2, ((int)area["BeginY"] + (int)area["EndY"]) / 2);
            return ErrorCode.ERROR_OK;
        }

        /// <summary>Takes the role to that place, maybe on another map.</summary>
        private void MoveTo(Connection c, int sceneId, int x, int y)
        {
            this.Depart(c);
            (c.Role.SceneId, c.Role.X, c.Role.Y) = (sceneId, x, y);
            Console.WriteLine($"{c.Role.Name} teleported to map {c.Role.SceneId} at ({c.Role.X}, {c.Role.Y})");
            c.Send(new Notify_Self_Entity_Position_Change_22030
            {
                ChangedEntityUUID = c.Role.Id, NewSceneID = c.Role.SceneId, NewPosition = new Struct_Position_In_Scene { PositionX = c.Role.X, PositionY = c.Role.Y },
            });
            this.Arrive(c);
        }
    }
}
