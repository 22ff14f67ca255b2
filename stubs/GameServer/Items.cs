// Plain stand-in for the game's servers: items. A role's backpack (8 x 8 cells), its equipment slots and its
// warehouse (8 x 16 cells a page); NPCs placed by the client's Config_SceneNPC rows, where a shop NPC
// (Config_NPC TypeId 1 or 3) sells the goods below and a warehouse NPC (TypeId 2) keeps items and gold; a
// potion gives back a third of the most HP or MP, and a weapon wears a point with each blow. An
// item dropped lies on the ground where the role stands, as does the zen a killed monster leaves; those
// on the map see it, and a role near it picks it up into its backpack (zen into its gold). An
// item's size, slot, class, price and other properties come from its Config_Server_ItemInfo row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ETHotfix;
using Google.Protobuf;
using LitJson;

namespace GameServer
{
    public class Item
    {
        public long Id;
        public int Index;
        public int Quantity = 1;
        public int Level;
        /// <summary>Its price in points on a stall.</summary>
        public int Price;
        public int Durability;
        /// <summary>Its number of excellent options (0: not excellent), its set (0 for none), and the level of its rebirth option (0 for none).</summary>
        public int Excellent;
        public int SetId;
        public int Rebirth;
        /// <summary>Its sockets, by the Config_SocketItemOption id of the gem set in each (0 for none); a gem's own option id.</summary>
        public List<int> Sockets = new List<int>();
        public int GemProp;
        /// <summary>For an item that lasts a time: when it runs out, in Unix seconds (0 for never).</summary>
        public long TillTime;
        public int X;
        public int Y;
    }

    public partial class Server
    {
        private const int BackpackWidth = 8, BackpackHeight = 8, WarehouseHeight = 16;

        /// <summary>What each shop NPC (by config id) sells, and the potion seller's goods by their GoodsID.</summary>
        private static readonly Dictionary<int, int[]> ShopGoods = new Dictionary<int, int[]> { [10001] = new[] { 110000003, 120000002, 10010001, 20110001 } };
        private static readonly Dictionary<int, int> Medicines = new Dictionary<int, int> { [1] = 110000003, [2] = 110000004, [3] = 120000002, [4] = 120000004 };

        private readonly Dictionary<long, (int npc, Item item)> shelves = new Dictionary<long, (int, Item)>();

        /// <summary>Zen on the ground is an item of this index whose quantity is the amount; the rename card's index.</summary>
        private const int Zen = 24015, RenameCard = 24220;

        /// <summary>What lies on the ground: the item, its map and cell, and who dropped it.</summary>
        private readonly List<(Item item, int sceneId, int x, int y, long from)> ground = new List<(Item, int, int, int, long)>();

        private static JsonData ItemInfo(int index) => Rows("Config_Server_ItemInfo").FirstOrDefault(r => (int)r["Id"] == index);

        private Item NewItem(int index, int quantity) => new Item { Id = ++this.nextId, Index = index, Quantity = quantity, Durability = (int)ItemInfo(index)["Dur"] };

        /// <summary>The item's properties as the client reads them: 8-byte records of a key and a value.</summary>
        private static Brocast_Items_Prop_Change_24154 ItemProps(params Item[] items)
        {
            Brocast_Items_Prop_Change_24154 message = new Brocast_Items_Prop_Change_24154();
            foreach (Item item in items)
            {
                JsonData row = ItemInfo(item.Index);
                MemoryStream bytes = new MemoryStream();
                void Put(MessageKnapsackPropID key, int value)
                {
                    bytes.Write(BitConverter.GetBytes((int)key));
                    bytes.Write(BitConverter.GetBytes(value));
                }
                Put(MessageKnapsackPropID.ITEM_VALUE_SLOT, (int)row["Slot"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_TYPE, (int)row["Type"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_X, (int)row["X"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_Y, (int)row["Y"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_QUANTITY, item.Quantity);
                Put(MessageKnapsackPropID.ITEM_VALUE_LEVEL, item.Level);
                Put(MessageKnapsackPropID.ITEM_VALUE_EXCELLENT, item.Excellent > 0 ? 1 : 0);
                Put(MessageKnapsackPropID.ITEM_VALUE_SET_ID, item.SetId);
                Put(MessageKnapsackPropID.ITEM_VALUE_TILL_TIME, (int)item.TillTime);
                Put(MessageKnapsackPropID.ITEM_VALUE_STACK, (int)row["Stack"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_DMGMIN, (int)row["DmgMin"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_DMGMAX, (int)row["DmgMax"]);
                if (item.GemProp != 0)
                {
                    // A gem's option id is read where the damage of a weapon is.
                    Put(MessageKnapsackPropID.ITEM_VALUE_SOCKET_GEMS_PROP_ID, item.GemProp);
                }
                Put(MessageKnapsackPropID.ITEM_VALUE_DEF, (int)row["Def"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_DUR, item.Durability);
                Put(MessageKnapsackPropID.ITEM_VALUE_DUR_MAX, (int)row["Dur"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_LVI, (int)row["ReqLvl"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_BUY_MONEY, (int)row["Value"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_SELL_MONEY, (int)row["Value"] / 3);
                Put(MessageKnapsackPropID.ITEM_VALUE_REPAIR_MONEY, ((int)row["Dur"] - item.Durability) * 10);
                Put(MessageKnapsackPropID.ITEM_VALUE_CAN_SELL, (int)row["CanSell"]);
                Put(MessageKnapsackPropID.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP, item.Price);
                foreach (string column in new[] { "DW", "DK", "ELF", "MG", "DL", "SUM", "MONK" })
                {
                    Put(MessageKnapsackPropID.ITEM_VALUE_DW + Array.IndexOf(new[] { "DW", "DK", "ELF", "MG", "DL", "SUM", "MONK" }, column), (int)row[column]);
                }
                Put(MessageKnapsackPropID.ITEM_VALUE_DREAM, (int)row["DREAM"]);
                message.ChangedItemsProp.Add(new Struct_Items_Properties { ItemUUID = item.Id, Properties = new ByteString(bytes.ToArray()) });
            }
            return message;
        }

        private static Struct_ItemInBackpack_Status Status(long owner, Item item)
        {
            JsonData row = ItemInfo(item.Index);
            return new Struct_ItemInBackpack_Status
            {
                EntityUUID = owner, ItemUID = item.Id, Index = item.Index, PosInBackpackX = item.X, PosInBackpackY = item.Y,
                GridX = (int)row["X"], GridY = (int)row["Y"], Quantity = item.Quantity, ItemLevel = item.Level,
            };
        }

        /// <summary>Whether the item fits at (x, y) among the others (the item itself aside).</summary>
        private static bool Fits(List<Item> items, int width, int height, Item item, int x, int y)
        {
            JsonData row = ItemInfo(item.Index);
            int w = (int)row["X"], h = (int)row["Y"];
            return x >= 0 && y >= 0 && x + w <= width && y + h <= height && !items.Any(o => o != item
                    && x < o.X + (int)ItemInfo(o.Index)["X"] && o.X < x + w && y < o.Y + (int)ItemInfo(o.Index)["Y"] && o.Y < y + h);
        }

        /// <summary>The first place the item fits, row by row, or false.</summary>
        private static bool Place(List<Item> items, int width, int height, Item item)
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (Fits(items, width, height, item, x, y))
                    {
                        (item.X, item.Y) = (x, y);
                        return true;
                    }
                }
            }
            return false;
        }

        private void IntoBackpack(Role role, Item item)
        {
            role.Backpack.Add(item);
            role.Connection?.Send(new Notify_Self_Items_Into_The_Backpack_24151 { AllItems = { Status(role.Id, item) } });
            role.Connection?.Send(ItemProps(item));
        }

        private void OutOfBackpack(Role role, Item item)
        {
            role.Backpack.Remove(item);
            role.Connection?.Send(new Notify_Self_Items_Leave_The_Backpack_24152 { EntityUUID = role.Id, LeaveItemUUID = item.Id });
        }

        private void Gold(Role role, long change)
        {
            role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] += change;
            role.Connection?.Send(Props(role.Id, new Dictionary<int, long> { [(int)MessageEntityPropID.ENTITY_PROP_GOLD] = role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] }));
        }

        /// <summary>Puts a new item in the role's backpack where it fits, or says why not.</summary>
        private string Give(Role role, int index, int quantity) => ItemInfo(index) == null ? "no such item" : this.Give(role, this.NewItem(index, quantity));

        private string Give(Role role, Item item)
        {
            if (!Place(role.Backpack, BackpackWidth, BackpackHeight, item))
            {
                return "the backpack is full";
            }
            this.IntoBackpack(role, item);
            return null;
        }

        /// <summary>After entering a map: the role's items, the NPCs there and the shops' goods.</summary>
        private void ArriveWithItems(Connection c)
        {
            Role role = c.Role;
            c.Send(new Notify_Self_Items_Into_The_Backpack_24151 { AllItems = { role.Backpack.Select(i => Status(role.Id, i)) } });
            c.Send(new Brocast_Entity_Put_On_Items_23153
            {
                AllItemStatus = { role.Equipped.Select(e => new Struct_ItemInSlot_Status { EntityUUID = role.Id, ItemUID = e.Value.Id, Index = e.Value.Index, SlotID = e.Key }) },
            });
            c.Send(new Notify_Self_Items_Into_The_Player_Warehouse_24157 { AllItems = { role.Warehouse.Select(i => Status(role.Id, i)) } });
            Item[] all = role.Backpack.Concat(role.Equipped.Values).Concat(role.Warehouse).ToArray();
            c.Send(ItemProps(all));
            foreach (Item item in all.Where(i => i.Excellent > 0 || i.Rebirth > 0 || i.Sockets.Count > 0))
            {
                c.Send(ItemOptions(item));
            }
            c.Send(new Notify_Self_Gold_Change_In_Player_Warehouse_24159 { EntityUUID = role.Id, ChangedGold = role.WarehouseGold });
            Scene_Notify_Self_Other_Entity_Enter_22023 view = new Scene_Notify_Self_Other_Entity_Enter_22023();
            foreach (JsonData row in Rows("Config_SceneNPC").Where(r => (int)r["SceneID"] == role.SceneId))
            {
                int npc = (int)row["NPCConfigId"];
                long id = NpcId(row);
                view.NpcStatus.Add(new Struct_NPC_Status
                {
                    EntityUUID = id, Index = npc, PosInScene = new Struct_Position_In_Scene { PositionX = (int)row["NPC_PosX"], PositionY = (int)row["NPC_PosY"] },
                });
                if (ShopGoods.TryGetValue(npc, out int[] goods))
                {
                    // The goods stand on the shelves in a row, each a new item of the shop.
                    List<Item> shelf = this.shelves.Values.Where(s => s.npc == id).Select(s => s.item).ToList();
                    foreach (int index in goods.Skip(shelf.Count))
                    {
                        Item item = this.NewItem(index, 1);
                        Place(shelf, BackpackWidth, 10, item);
                        shelf.Add(item);
                        this.shelves[item.Id] = ((int)id, item);
                    }
                    c.Send(new Brocast_Items_Into_The_Entity_Shop_Shelves_24161 { AllItems = { shelf.Select(i => Status(id, i)) } });
                    c.Send(ItemProps(shelf.ToArray()));
                }
            }
            view.ItemsStatus.Add(this.ground.Where(g => g.sceneId == role.SceneId).Select(GroundStatus));
            c.Send(view);
            c.Send(new Notify_Self_Warehouse_Capacity_Changes_24170 { EntityUUID = role.Id, Rows = WarehouseHeight });
        }

        /// <summary>The item lies on the ground at that cell of the map, and those there see it.</summary>
        private void OntoGround(Item item, int sceneId, int x, int y, long from)
        {
            this.ground.Add((item, sceneId, x, y, from));
            this.ToScene(sceneId, new Scene_Notify_Self_Other_Entity_Enter_22023 { ItemsStatus = { GroundStatus(this.ground.Last()) } });
        }

        private static Struct_Item_Status GroundStatus((Item item, int sceneId, int x, int y, long from) lying) => new Struct_Item_Status
        {
            ItemUID = lying.item.Id, Index = lying.item.Index, PosInScene = new Struct_Position_In_Scene { PositionX = lying.x, PositionY = lying.y },
            DiscardedEntityUUID = lying.from, ItemLevel = lying.item.Level, ItemQuantity = lying.item.Quantity,
            HasExecllentOption = lying.item.Excellent > 0, HasSet = lying.item.SetId != 0, SetId = lying.item.SetId,
        };

        /// <summary>An NPC's entity id: its Config_SceneNPC row's, above the ids the stand-in hands out.</summary>
        private static long NpcId(JsonData row) => 500000 + (int)row["Id"];

        private void RegisterItemHandlers()
        {
            this.On<Request_Move_The_Location_Of_Item_In_The_Backpack_24006>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.ItemUUID);
                if (item != null && Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, m.PosInBackpackX, m.PosInBackpackY))
                {
                    (item.X, item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                }
                c.Send(new Notify_Self_Item_Location_Change_In_Backpack_24153 { EntityUUID = c.Role.Id, ItemUUID = m.ItemUUID, PosInBackpackX = item?.X ?? 0, PosInBackpackY = item?.Y ?? 0 });
            });
            this.On<C2G_OrganizeBackpackRequest>((c, m) =>
            {
                // The new places are taken only if each names an item of the backpack and all of them fit together.
                List<Item> moved = m.ItemsNewPosition.Select(p => c.Role.Backpack.FirstOrDefault(i => i.Id == p.ItemUID)).ToList();
                List<(int x, int y)> old = c.Role.Backpack.Select(i => (i.X, i.Y)).ToList();
                bool ok = !moved.Contains(null) && moved.Distinct().Count() == moved.Count;
                for (int i = 0; ok && i < moved.Count; i++)
                {
                    (moved[i].X, moved[i].Y) = (m.ItemsNewPosition[i].PosInBackpackX, m.ItemsNewPosition[i].PosInBackpackY);
                }
                ok = ok && c.Role.Backpack.All(i => Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, i, i.X, i.Y));
                for (int i = 0; !ok && i < old.Count; i++)
                {
                    (c.Role.Backpack[i].X, c.Role.Backpack[i].Y) = old[i];
                }
                ErrorCode error = ok ? ErrorCode.ERROR_OK : ErrorCode.ERROR_CANNOT_PLACE_ITEMS_IN_BACKPACK;
                c.Send(new G2C_OrganizeBackpackResponse { RpcId = m.RpcId, Error = (int)error, Message = ok ? "" : ErrorCodeString.GetString(error) });
                Console.WriteLine($"{c.Role.Name} organised the backpack: {(ok ? "done" : "refused")}");
            });
            this.On<Request_Entity_Put_On_Items_23100>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.ItemUUID);
                JsonData row = item == null ? null : ItemInfo(item.Index);
                string column = new[] { "DW", "DK", "ELF", "MG", "DL", "SUM", "MONK", "DREAM" }[c.Role.Type];
                ErrorCode error = item == null ? ErrorCode.ERROR_ITEM_DOES_NOT_EXIST
                        : (int)row[column] == 0 || (int)row["Slot"] < 0 || c.Role.Equipped.ContainsKey(m.SlotID) ? ErrorCode.ERROR_CANNOT_EQUIP_ITEMS : ErrorCode.ERROR_OK;
                c.Send(new Response_Entity_Put_On_Items_23101
                {
                    EntityUUID = c.Role.Id, TargetItemUUID = m.ItemUUID, TargetSlotID = m.SlotID, PosInBackpackX = item?.X ?? 0, PosInBackpackY = item?.Y ?? 0, Error = (int)error,
                });
                if (error != ErrorCode.ERROR_OK)
                {
                    return;
                }
                this.OutOfBackpack(c.Role, item);
                c.Role.Equipped[m.SlotID] = item;
                Console.WriteLine($"{c.Role.Name} put on {(string)row["Name"]}");
                this.ToScene(c.Role.SceneId, new Brocast_Entity_Put_On_Items_23153
                {
                    AllItemStatus = { new Struct_ItemInSlot_Status { EntityUUID = c.Role.Id, ItemUID = item.Id, Index = item.Index, SlotID = m.SlotID } },
                });
                c.Send(ItemProps(item));
            });
            this.On<Request_Entity_Take_Off_Items_23102>((c, m) =>
            {
                if (!c.Role.Equipped.TryGetValue(m.SlotID, out Item item) || !Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, m.PosInBackpackX, m.PosInBackpackY))
                {
                    c.Send(new Notify_Request_Error_22999 { Error = (int)ErrorCode.ERROR_BACKPACK_IS_FULL });
                    return;
                }
                c.Role.Equipped.Remove(m.SlotID);
                Console.WriteLine($"{c.Role.Name} took off {(string)ItemInfo(item.Index)["Name"]}");
                this.ToScene(c.Role.SceneId, new Brocast_Entity_Take_Off_Items_23154 { EntityUUID = c.Role.Id, SlotID = m.SlotID, TakeOffItemUUID = item.Id });
                (item.X, item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                this.IntoBackpack(c.Role, item);
            });
            this.On<Request_Discard_Items_24002>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.DisItemUUID);
                if (item != null)
                {
                    this.OutOfBackpack(c.Role, item);
                    this.OntoGround(item, c.Role.SceneId, c.Role.X, c.Role.Y, c.Role.Id);
                    Console.WriteLine($"{c.Role.Name} dropped {(string)ItemInfo(item.Index)["Name"]} at ({c.Role.X}, {c.Role.Y})");
                }
            });
            // A rename card renames the role to a name no other role has, and is used up.
            this.On<C2G_ResetRoleNameRequest>((c, m) =>
            {
                Item card = c.Role.Backpack.FirstOrDefault(i => i.Id == m.ItemUid && i.Index == RenameCard);
                ErrorCode error = card == null ? ErrorCode.ERROR_ITEM_DOES_NOT_EXIST : string.IsNullOrWhiteSpace(m.Name) ? ErrorCode.ERROR_NAME_STR
                        : this.accounts.Values.SelectMany(a => a.Roles.Values).Concat(this.bots).Any(r => r.Name == m.Name) ? ErrorCode.ERROR_GAME_NAME_EXIST : ErrorCode.ERROR_OK;
                c.Send(new G2C_ResetRoleNameResponse { RpcId = m.RpcId, Error = (int)error, Message = error == ErrorCode.ERROR_OK ? "" : ErrorCodeString.GetString(error) });
                if (error == ErrorCode.ERROR_OK)
                {
                    Console.WriteLine($"{c.Role.Name} is now called {m.Name}");
                    c.Role.Name = m.Name;
                    this.OutOfBackpack(c.Role, card);
                }
            });
            this.On<Request_Pick_Up_Items_24000>((c, m) =>
            {
                // Within a few cells of it; an item goes where the client asks if it fits there, or else where it fits.
                var lying = this.ground.FirstOrDefault(g => g.item.Id == m.ItemUUID && g.sceneId == c.Role.SceneId && Math.Abs(g.x - c.Role.X) <= 3 && Math.Abs(g.y - c.Role.Y) <= 3);
                Item item = lying.item;
                ErrorCode error = item == null ? ErrorCode.ERROR_ITEM_DOES_NOT_EXIST : ErrorCode.ERROR_OK;
                if (item != null && item.Index != Zen)
                {
                    (item.X, item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                    error = Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, item.X, item.Y) || Place(c.Role.Backpack, BackpackWidth, BackpackHeight, item)
                            ? ErrorCode.ERROR_OK : ErrorCode.ERROR_BACKPACK_IS_FULL;
                }
                c.Send(new Response_Pick_Up_Items_24001 { ItemUUID = m.ItemUUID, Error = (int)error, Message = error == ErrorCode.ERROR_OK ? "" : ErrorCodeString.GetString(error) });
                if (error != ErrorCode.ERROR_OK)
                {
                    c.Send(new Notify_Request_Error_22999 { Error = (int)error });
                    return;
                }
                this.ground.Remove(lying);
                this.ToScene(lying.sceneId, new Scene_Notify_Self_Other_Entity_Leave_22024 { Leaveduuid = { item.Id } });
                if (item.Index == Zen)
                {
                    this.Gold(c.Role, item.Quantity);
                }
                else
                {
                    this.IntoBackpack(c.Role, item);
                }
                Console.WriteLine($"{c.Role.Name} picked up {(item.Index == Zen ? item.Quantity + " zen" : (string)ItemInfo(item.Index)["Name"])}");
            });
            this.On<Request_Merge_Single_Items_In_Entity_Backpack_24004>((c, m) =>
            {
                // A stack takes another of the same item up to its Stack size.
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.ItemUUID), target = c.Role.Backpack.FirstOrDefault(i => i.Id == m.TargetItemUUID);
                bool ok = item != null && target != null && item != target && item.Index == target.Index && target.Quantity + item.Quantity <= (int)ItemInfo(item.Index)["Stack"];
                c.Send(new Response_Merge_Single_Items_In_Entity_Backpack_24005
                {
                    EntityUUID = c.Role.Id, ItemUUID = m.ItemUUID, TargetItemUUID = m.TargetItemUUID, Error = ok ? 0 : (int)ErrorCode.ERROR_ITEMS_MERGED_TO_MAXIMUM_NUMBER,
                });
                if (ok)
                {
                    target.Quantity += item.Quantity;
                    this.OutOfBackpack(c.Role, item);
                    c.Send(ItemProps(target));
                }
            });
            this.On<Request_Player_Use_Item_In_The_Backpack_23105>((c, m) =>
            {
                // A potion gives back a third of the most HP (or MP); a mount is ridden, or got off.
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.ItemUuidUsed);
                string use = item == null ? null : (string)ItemInfo(item.Index)["UseMethod"];
                if (use == "Mount")
                {
                    this.Ride(c, item);
                    return;
                }
                c.Send(new Response_Player_Use_Item_In_The_Backpack_23106
                {
                    EntityUUID = c.Role.Id, ItemUuidUsed = m.ItemUuidUsed, ConfigId = item?.Index ?? 0, Error = use == "HP" || use == "MP" ? 0 : (int)ErrorCode.ERROR_CANNOT_USE_ITEMS,
                });
                if (use != "HP" && use != "MP")
                {
                    return;
                }
                int now = (int)(use == "HP" ? MessageEntityPropID.ENTITY_PROP_HP : MessageEntityPropID.ENTITY_PROP_MP), max = now - 4;
                c.Role.Props[now] = Math.Min(c.Role.Props[max], c.Role.Props[now] + c.Role.Props[max] / 3);
                c.Send(Props(c.Role.Id, new Dictionary<int, long> { [now] = c.Role.Props[now] }));
                Console.WriteLine($"{c.Role.Name} used {(string)ItemInfo(item.Index)["Name"]}");
                if (--item.Quantity == 0)
                {
                    this.OutOfBackpack(c.Role, item);
                }
                else
                {
                    c.Send(ItemProps(item));
                }
            });
            this.On<Request_Buy_Items_From_NPC_Shop_To_The_Entity_Backpack_24010>((c, m) =>
            {
                if (!this.shelves.TryGetValue(m.PurchasedItemUUID, out (int npc, Item item) good))
                {
                    return;
                }
                int price = (int)ItemInfo(good.item.Index)["Value"];
                Item item = this.NewItem(good.item.Index, 1);
                if (c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] < price || !Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, m.PosInBackpackX, m.PosInBackpackY))
                {
                    c.Send(new Notify_Request_Error_22999 { Error = (int)ErrorCode.ERROR_GOLD_SHORTAGE });
                    return;
                }
                (item.X, item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                this.Gold(c.Role, -price);
                this.IntoBackpack(c.Role, item);
                Console.WriteLine($"{c.Role.Name} bought {(string)ItemInfo(item.Index)["Name"]} for {price}");
            });
            this.On<Request_Selling_Items_In_Entity_Backpack_To_The_NPC_Shop_24014>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.SellItemUUID);
                if (item == null || (int)ItemInfo(item.Index)["CanSell"] == 0)
                {
                    return;
                }
                int price = (int)ItemInfo(item.Index)["Value"] / 3 * item.Quantity;
                this.OutOfBackpack(c.Role, item);
                this.Gold(c.Role, price);
                Console.WriteLine($"{c.Role.Name} sold {(string)ItemInfo(item.Index)["Name"]} for {price}");
            });
            this.On<Request_Npc_Buy_Goods_27200>((c, m) =>
            {
                int index = Medicines.TryGetValue(m.GoodsID, out int found) ? found : 0;
                int price = index == 0 ? 0 : (int)ItemInfo(index)["Value"];
                string why = index == 0 ? "no such goods" : c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] < price ? "gold" : this.Give(c.Role, index, 1);
                c.Send(new Response_Npc_Buy_Goods_27201
                {
                    GoodsID = m.GoodsID, Error = why == null ? 0 : (int)(why == "gold" ? ErrorCode.ERROR_GOLD_SHORTAGE : ErrorCode.ERROR_BACKPACK_IS_FULL),
                });
                if (why == null)
                {
                    this.Gold(c.Role, -price);
                    Console.WriteLine($"{c.Role.Name} bought {(string)ItemInfo(index)["Name"]} for {price}");
                }
            });
            this.On<Request_Repair_The_Durability_Of_An_Item_In_The_Slot_23109>((c, m) => this.Repair(c.Role, c.Role.Equipped.Values.Where(i => i.Id == m.RepairedItemUUID)));
            this.On<Request_Repair_The_Durability_Of_All_Items_In_The_Slot_23107>((c, m) => this.Repair(c.Role, c.Role.Equipped.Values));
            this.On<Request_Move_Item_In_Entity_Backpack_To_Player_Warehouse_24015>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                if (item != null && Fits(c.Role.Warehouse, BackpackWidth, WarehouseHeight, item, m.PosInWarehouseX, m.PosInWarehouseY))
                {
                    this.OutOfBackpack(c.Role, item);
                    (item.X, item.Y) = (m.PosInWarehouseX, m.PosInWarehouseY);
                    c.Role.Warehouse.Add(item);
                    c.Send(new Notify_Self_Items_Into_The_Player_Warehouse_24157 { AllItems = { Status(c.Role.Id, item) } });
                    c.Send(ItemProps(item));
                    Console.WriteLine($"{c.Role.Name} stored {(string)ItemInfo(item.Index)["Name"]}");
                }
            });
            this.On<Request_Move_Item_In_Player_Warehouse_To_Entity_Bakcpack_24017>((c, m) =>
            {
                Item item = c.Role.Warehouse.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                if (item != null && Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, m.PosInBackpackX, m.PosInBackpackY))
                {
                    c.Role.Warehouse.Remove(item);
                    c.Send(new Notify_Self_Items_Leave_The_Player_Warehouse_24158 { EntityUUID = c.Role.Id, LeaveItemUUID = item.Id });
                    (item.X, item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                    this.IntoBackpack(c.Role, item);
                    Console.WriteLine($"{c.Role.Name} took {(string)ItemInfo(item.Index)["Name"]} from the warehouse");
                }
            });
            this.On<Request_Move_The_Location_Of_Item_In_The_Player_Warehouse_24021>((c, m) =>
            {
                Item item = c.Role.Warehouse.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                if (item != null && Fits(c.Role.Warehouse, BackpackWidth, WarehouseHeight, item, m.PosInWarehouseX, m.PosInWarehouseY))
                {
                    (item.X, item.Y) = (m.PosInWarehouseX, m.PosInWarehouseY);
                }
                c.Send(new Notify_Self_Item_Location_Change_In_Player_Warehouse_24160 { EntityUUID = c.Role.Id, ItemUUID = m.MovedItemUUID, PosInWarehouseX = item?.X ?? 0, PosInWarehouseY = item?.Y ?? 0 });
            });
            this.On<Request_Put_Gold_In_The_Player_Warehouse_24020>((c, m) => this.WarehouseGold(c.Role, m.Gold));
            this.On<Request_Take_Out_Gold_From_The_Player_Warehouse_24019>((c, m) => this.WarehouseGold(c.Role, -m.Gold));
            this.On<Request_Give_Away_Gold_Coins_24038>((c, m) =>
            {
                Role target = this.OnlineRoles.FirstOrDefault(r => r.Id == m.TargetRoleUUID);
                bool ok = target != null && m.GoldNum > 0 && c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] >= m.GoldNum;
                c.Send(new Response_Give_Away_Gold_Coins_24039 { TargetRoleUUID = m.TargetRoleUUID, Error = ok ? 0 : (int)ErrorCode.ERROR_GOLD_SHORTAGE });
                if (ok)
                {
                    this.Gold(c.Role, -m.GoldNum);
                    this.Gold(target, m.GoldNum);
                    Console.WriteLine($"{c.Role.Name} gave {m.GoldNum} gold to {target.Name}");
                }
            });
            // Items to give wait in the cache space, out of the backpack, until they are given or taken back.
            this.On<Request_Move_Item_In_Backpack_To_The_Cache_Space_24032>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                c.Send(new Response_Move_Item_In_Backpack_To_The_Cache_Space_24033 { MovedItemUUID = m.MovedItemUUID, Error = item == null ? (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST : 0 });
                if (item != null)
                {
                    this.OutOfBackpack(c.Role, item);
                    c.Role.Cache.Add(item);
                }
            });
            this.On<Request_Move_Item_To_Backpack_From_The_Cache_Space_24034>((c, m) => this.FromCache(c, m.MovedItemUUID, (int)m.PosInBackpackX, (int)m.PosInBackpackY));
            this.On<Request_Move_Item_To_Backpack_From_The_Cache_Space_Auto_24036>((c, m) => this.FromCache(c, m.MovedItemUUID, -1, -1));
            this.On<Request_Give_Away_Items_24040>((c, m) =>
            {
                Role target = this.OnlineRoles.FirstOrDefault(r => r.Id == m.TargetRoleUUID);
                List<Item> items = c.Role.Cache.Where(i => m.AllItemUUID.Contains(i.Id)).ToList();
                List<Item> room = target?.Backpack.ToList();
                bool ok = target != null && items.Count == m.AllItemUUID.Count && items.All(i => Place(room, BackpackWidth, BackpackHeight, i) && Add(room, i));
                c.Send(new Response_Give_Away_Items_24041 { TargetRoleUUID = m.TargetRoleUUID, Error = ok ? 0 : (int)ErrorCode.ERROR_BACKPACK_IS_FULL });
                foreach (Item item in ok ? items : new List<Item>())
                {
                    c.Role.Cache.Remove(item);
                    this.IntoBackpack(target, item);
                    Console.WriteLine($"{c.Role.Name} gave {(string)ItemInfo(item.Index)["Name"]} to {target.Name}");
                }
            });
        }

        /// <summary>Takes an item back from the cache space to that place of the backpack, or to the first that fits (-1).</summary>
        private void FromCache(Connection c, long id, int x, int y)
        {
            Item item = c.Role.Cache.FirstOrDefault(i => i.Id == id);
            bool ok = item != null && (x < 0 ? Place(c.Role.Backpack, BackpackWidth, BackpackHeight, item) : Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, x, y));
            c.Send(new Response_Move_Item_To_Backpack_From_The_Cache_Space_24035 { MovedItemUUID = id, Error = ok ? 0 : (int)ErrorCode.ERROR_BACKPACK_IS_FULL });
            if (ok)
            {
                c.Role.Cache.Remove(item);
                if (x >= 0)
                {
                    (item.X, item.Y) = (x, y);
                }
                this.IntoBackpack(c.Role, item);
            }
        }

        /// <summary>The mount (Config_Mounts) each mount item calls.</summary>
        private static readonly Dictionary<int, int> Mounts = new Dictionary<int, int> { [130300049] = 1 };

        private void Ride(Connection c, Item item)
        {
            c.Send(new Response_Player_Use_Item_In_The_Backpack_23106 { EntityUUID = c.Role.Id, ItemUuidUsed = item.Id, ConfigId = item.Index });
            string mount = (string)Rows("Config_Mounts").First(r => (int)r["Id"] == Mounts[item.Index])["Name"];
            if (c.Role.Riding == item)
            {
                c.Role.Riding = null;
                this.ToScene(c.Role.SceneId, new Brocast_Other_Entity_To_Leave_The_Mounts_33201 { EntityUUID = c.Role.Id });
                Console.WriteLine($"{c.Role.Name} got off {mount}");
                return;
            }
            c.Role.Riding = item;
            this.ToScene(c.Role.SceneId, new Brocast_Other_Entity_To_Ride_The_Mounts_33200
            {
                MountsState = { new Struct_Mounts_Status { EntityUUID = c.Role.Id, MountsIndex = Mounts[item.Index] } },
            });
            Console.WriteLine($"{c.Role.Name} rode {mount}");
        }

        private static bool Add(List<Item> items, Item item)
        {
            items.Add(item);
            return true;
        }

        /// <summary>Repair costs 10 gold a point of durability lost.</summary>
        private void Repair(Role role, IEnumerable<Item> items)
        {
            foreach (Item item in items.ToList())
            {
                int cost = ((int)ItemInfo(item.Index)["Dur"] - item.Durability) * 10;
                if (cost > 0 && role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] >= cost)
                {
                    item.Durability = (int)ItemInfo(item.Index)["Dur"];
                    this.Gold(role, -cost);
                    role.Connection?.Send(ItemProps(item));
                    Console.WriteLine($"{role.Name} repaired {(string)ItemInfo(item.Index)["Name"]} for {cost}");
                }
            }
        }

        private void WarehouseGold(Role role, long amount)
        {
            if (amount > role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] || -amount > role.WarehouseGold)
            {
                role.Connection?.Send(new Notify_Request_Error_22999 { Error = (int)ErrorCode.ERROR_GOLD_SHORTAGE });
                return;
            }
            role.WarehouseGold += amount;
            this.Gold(role, -amount);
            role.Connection?.Send(new Notify_Self_Gold_Change_In_Player_Warehouse_24159 { EntityUUID = role.Id, ChangedGold = role.WarehouseGold });
        }
    }
}
