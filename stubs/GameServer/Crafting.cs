// Plain stand-in for the game's servers: crafting. An item raised a level at the Chaos Goblin by its
// Config_GemsSynthesis recipe (the items it names and the gold, at its success rate), and jewels bundled
// by tens and split again at the gem master. Of the Chaos Goblin's other recipes the stand-in knows the fruit
// (Recipes below): their items leave, and at their rate the result comes in; the others it refuses. At the
// restorer an item's rebirth option is cleared for 2,000,000 gold; at the fluorite master a set item and an
// excellent item of level 4 or more, with a jewel of rebirth, one of creation and one of chaos and 1,000,000
// gold, give a fluorite; and a fluorescent gem is set in an empty socket of an item with a jewel of creation,
// one of chaos and 1,000,000 gold, one gem of each element to an item. There too a fluorite, a light stone, a
// jewel of creation and one of chaos make the fluorescent gem of the fluorite's element; a gem comes out of its
// socket for a jewel of guardian, jewels of rebirth and of chaos and 1,000,000 gold; a gem is raised a level
// with another like it and its runes, 70 in 100 times; and an excellent item gives up a jewel by its excellent
// options for 100,000 gold.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Google.Protobuf;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>The jewel each bundling method takes, and the bundle it makes.</summary>
        private static readonly Dictionary<string, (int jewel, int bundle)> Bundles = new Dictionary<string, (int, int)>
        {
            ["blessing_gem"] = (24013, 22025), ["soul_gem"] = (24014, 22026), ["maya_gem"] = (22015, 22098), ["create_gem"] = (24022, 22094),
        };

        /// <summary>The recipes of the general synthesis the stand-in knows, by method: the items they take, their gold, success rate and result.</summary>
        private static readonly Dictionary<string, (Dictionary<int, int> items, int money, int rate, int result)> Recipes = new Dictionary<string, (Dictionary<int, int>, int, int, int)>
        {
            ["guoshi"] = (new Dictionary<int, int> { [22015] = 1, [24022] = 1 }, 5000000, 90, 24090),
        };

        private const int RestoreCost = 2000000, FluoriteCost = 1000000, Fluorite = 22046, LightStone = 22052, FluorescentGem = 22057, Rune = 22118;

        /// <summary>The item's options as the client keeps them: its sockets, its excellent options, and its rebirth option while it has one.</summary>
        private static Brocast_Items_All_Option_24155 ItemOptions(Item item)
        {
            Struct_Item_Option option = new Struct_Item_Option { ItemUUID = item.Id, OptionRebirthLevel = item.Rebirth };
            option.Socket.Add(item.Sockets.Select(gem => new Struct_Itme_Socket_Prop { ConfigId = gem, Level = gem == 0 ? 0 : 1, Value = gem == 0 ? 0 : (float)(double)SocketOption(gem)["Level1"] }));
            option.OptionExcellent.Add(Enumerable.Range(1, item.Excellent).Select(i => new Struct_Property { PropID = i, Value = 1 }));
            if (item.Rebirth > 0)
            {
                option.OptionRebirth.Add(new Struct_Property { PropID = 1, Value = item.Rebirth });
            }
            return new Brocast_Items_All_Option_24155 { AllItemsOption = { option } };
        }

        private static JsonData SocketOption(int id) => Rows("Config_SocketItemOption").FirstOrDefault(r => (int)r["Id"] == id);

        private static Item InBackpack(Role role, long id) => role.Backpack.FirstOrDefault(i => i.Id == id);

        /// <summary>
        /// gold &lt;role&gt; &lt;amount&gt; gives gold; mark &lt;role&gt; &lt;item index&gt; level|excellent|set|rebirth|sockets|gem|days &lt;value&gt;
        /// sets that property of each such item in the backpack (sockets: that many empty ones; gem: a gem's option id;
        /// days: it runs out that many days from now).
        /// </summary>
        private string CraftingCommand(string[] words, Role role)
        {
            switch (words[0])
            {
                case "gold" when role != null && words.Length == 3:
                    this.Gold(role, long.Parse(words[2]));
                    return $"{role.Name} has {role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD]} gold";
                case "mark" when role != null && words.Length == 5 && role.Backpack.Any(i => i.Index == int.Parse(words[2])):
                    int value = int.Parse(words[4]);
                    foreach (Item item in role.Backpack.Where(i => i.Index == int.Parse(words[2])))
                    {
                        switch (words[3])
                        {
                            case "level": item.Level = value; break;
                            case "excellent": item.Excellent = value; break; // the number of its excellent options
                            case "set": item.SetId = value; break;
                            case "rebirth": item.Rebirth = value; break;
                            case "sockets": item.Sockets = Enumerable.Repeat(0, value).ToList(); break;
                            case "gem" when SocketOption(value) != null: item.GemProp = value; break;
                            case "days": item.TillTime = DateTimeOffset.UtcNow.AddDays(value).ToUnixTimeSeconds(); break;
                            default: return null;
                        }
                        role.Connection?.Send(ItemProps(item));
                        role.Connection?.Send(ItemOptions(item));
                    }
                    return $"{(string)ItemInfo(int.Parse(words[2]))["Name"]} of {role.Name}: {words[3]} {value}";
                default:
                    return null;
            }
        }

        /// <summary>A new fluorescent gem with that Config_SocketItemOption option: the gem of the option's element (Type).</summary>
        private Item NewGem(int option)
        {
            Item gem = this.NewItem(FluorescentGem - 1 + (int)SocketOption(option)["Type"], 1);
            gem.GemProp = option;
            return gem;
        }

        /// <summary>A recipe of Recipes from the items named in the cache space: they go, succeeded or not, and the result comes in there.</summary>
        private void Synthesize(Connection c, Request_General_Synthesis_27014 m)
        {
            List<Item> items = c.Role.Cache.Where(i => m.AllItemUUID.Contains(i.Id)).ToList();
            bool known = Recipes.TryGetValue(m.Method, out var recipe);
            bool ok = known && items.Count == m.AllItemUUID.Count && items.Count == recipe.items.Values.Sum()
                    && recipe.items.All(r => items.Count(i => i.Index == r.Key) == r.Value) && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, recipe.money);
            Response_General_Synthesis_27015 reply = new Response_General_Synthesis_27015 { EntityUUID = c.Role.Id, Method = m.Method, Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT };
            if (!ok)
            {
                c.Send(reply);
                Console.WriteLine($"{c.Role.Name} can't craft {m.Method}{(known ? "" : ": the stand-in has no such recipe")}");
                return;
            }
            bool success = this.random.Next(100) < recipe.rate;
            c.Role.Cache.RemoveAll(items.Contains);
            reply.DeletedItemUUID.Add(items.Select(i => i.Id));
            reply.OperationState = success ? 0 : 1;
            if (success)
            {
                Item result = this.NewItem(recipe.result, 1);
                c.Role.Cache.Add(result);
                JsonData row = ItemInfo(result.Index);
                reply.AddedItem = new Struct_ItemInNpc_Status { ItemUID = result.Id, Index = result.Index, GridX = (int)row["X"], GridY = (int)row["Y"], Quantity = 1 };
            }
            c.Send(reply);
            Console.WriteLine($"{c.Role.Name} {(success ? "made" : "failed to make")} {(string)ItemInfo(recipe.result)["Name"]}");
        }

        private void RegisterCraftingHandlers()
        {
            // Recipes the stand-in has no data for are refused, not answered as done.
            foreach (Type request in new[] { typeof(Request_Maya_Item_Synthesis_27002), typeof(Request_380_Item_Synthesis_27004), typeof(Request_Generation_Wings_Synthesis_27006),
                    typeof(Request_Second_Generation_Wings_Synthesis_27008), typeof(Request_Mounts_Synthesis_27010), typeof(Request_Third_Wing_Synthesis_27012) })
            {
                this.handlers[request] = (c, m) =>
                {
                    IMessage reply = Reply(m, this.replyTypes[request]);
                    reply.GetType().GetProperty("Error").SetValue(reply, (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT);
                    c.Send(reply);
                    Console.WriteLine($"{c.Role.Name} can't craft: the stand-in has no recipe for {request.Name}");
                };
            }
            this.On<Request_Socket_Item_Fluorescent_Gems_Synthesis_27402>((c, m) =>
            {
                Item fluorite = InBackpack(c.Role, m.Fluorite), stone = InBackpack(c.Role, m.LightStone), creation = InBackpack(c.Role, m.CreateGems), chaos = InBackpack(c.Role, m.MayaGems);
                int element = fluorite == null ? 0 : fluorite.Index - Fluorite + 1;
                JsonData option = element >= 1 && element <= 6 ? Rows("Config_SocketItemOption").FirstOrDefault(r => (int)r["Type"] == element) : null;
                bool ok = option != null && ItemInfo(FluorescentGem - 1 + element) != null && stone != null && stone.Index >= LightStone && stone.Index < LightStone + 5
                        && creation?.Index == 24022 && chaos?.Index == 22015 && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, FluoriteCost);
                if (ok)
                {
                    Array.ForEach(new[] { fluorite, stone, creation, chaos }, i => this.OutOfBackpack(c.Role, i));
                    Item gem = this.NewGem((int)option["Id"]);
                    this.Give(c.Role, gem);
                    Console.WriteLine($"{c.Role.Name} made a {(string)ItemInfo(gem.Index)["Name"]}");
                }
                c.Send(new Response_Socket_Item_Fluorescent_Gems_Synthesis_27403 { Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT });
            });
            this.On<Request_Socket_Item_Remove_Fluorescent_Gems_27406>((c, m) =>
            {
                Item target = InBackpack(c.Role, m.TargetItem), guardian = InBackpack(c.Role, m.RecycledGems);
                List<Item> rebirth = c.Role.Backpack.Where(i => m.CreateGems.Contains(i.Id) && i.Index == 24040).ToList();
                List<Item> chaos = c.Role.Backpack.Where(i => m.MayaGems.Contains(i.Id) && i.Index == 22015).ToList();
                bool ok = target != null && m.SocketId >= 0 && m.SocketId < target.Sockets.Count && target.Sockets[m.SocketId] != 0 && guardian?.Index == 24029
                        && rebirth.Count > 0 && rebirth.Count == m.CreateGems.Count && chaos.Count > 0 && chaos.Count == m.MayaGems.Count
                        && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, FluoriteCost);
                if (ok)
                {
                    Item gem = this.NewGem(target.Sockets[m.SocketId]);
                    target.Sockets[m.SocketId] = 0;
                    rebirth.Concat(chaos).Append(guardian).ToList().ForEach(i => this.OutOfBackpack(c.Role, i));
                    c.Send(ItemOptions(target));
                    this.Give(c.Role, gem);
                    Console.WriteLine($"{c.Role.Name} took {(string)ItemInfo(gem.Index)["Name"]} out of socket {m.SocketId + 1} of {(string)ItemInfo(target.Index)["Name"]}");
                }
                c.Send(new Response_Socket_Item_Remove_Fluorescent_Gems_27407 { Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT });
            });
            this.On<Request_Socket_Item_Fluorescent_Gems_Up_27408>((c, m) =>
            {
                Item master = InBackpack(c.Role, m.MasterGems), deputy = InBackpack(c.Role, m.DeputyGems);
                List<Item> runes = c.Role.Backpack.Where(i => m.Rune.Contains(i.Id) && i.Index == Rune).ToList();
                int level = master?.Level ?? 0;
                // The runes and gold a level asks for, as the client tells them.
                int needRunes = new[] { 0, 4, 5, 5, 5, 6, 7, 8, 9, 10 }[Math.Clamp(level, 0, 9)];
                long cost = level >= 1 && level <= 9 ? 10000000L + (level - 1) * 3000000L : FluoriteCost;
                bool ok = master != null && master.GemProp != 0 && deputy != null && deputy != master && deputy.Index == master.Index && deputy.Level == level
                        && runes.Count == needRunes && runes.Count == m.Rune.Count && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, cost);
                bool raised = ok && this.random.Next(100) < 70;
                if (ok)
                {
                    runes.Append(deputy).ToList().ForEach(i => this.OutOfBackpack(c.Role, i));
                    if (raised)
                    {
                        master.Level++;
                        c.Send(ItemProps(master));
                    }
                    Console.WriteLine($"{c.Role.Name} {(raised ? "raised" : "failed to raise")} {(string)ItemInfo(master.Index)["Name"]}");
                }
                c.Send(new Response_Socket_Item_Fluorescent_Gems_Up_27409 { OperationState = raised ? 0 : 1, Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT });
            });
            this.On<Request_Item_Extract_Gems_27410>((c, m) =>
            {
                Item item = InBackpack(c.Role, m.ExcellentItem);
                int jewel = item == null || item.Excellent < 2 ? 0 : item.Excellent <= 3 ? 24013 : item.Excellent <= 5 ? 24014 : 24016;
                bool ok = jewel != 0 && ItemInfo(jewel) != null && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, 100000);
                Response_Item_Extract_Gems_27411 reply = new Response_Item_Extract_Gems_27411 { Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT };
                if (ok)
                {
                    reply.DeletedItemUUID.Add(item.Id);
                    this.OutOfBackpack(c.Role, item);
                    this.Give(c.Role, jewel, 1);
                    Console.WriteLine($"{c.Role.Name} drew a {(string)ItemInfo(jewel)["Name"]} out of {(string)ItemInfo(item.Index)["Name"]}");
                }
                c.Send(reply);
            });
            // Restoring clears the rebirth option of the one item put in; the other methods of this request are Recipes.
            this.On<Request_General_Synthesis_27014>((c, m) =>
            {
                if (m.Method != "clear_regeneration")
                {
                    this.Synthesize(c, m);
                    return;
                }
                List<Item> items = c.Role.Cache.Where(i => m.AllItemUUID.Contains(i.Id)).ToList();
                bool ok = items.Count == 1 && items[0].Rebirth > 0 && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, RestoreCost);
                c.Send(new Response_General_Synthesis_27015 { EntityUUID = c.Role.Id, Method = m.Method, Error = ok ? 0 : (int)ErrorCode.ERROR_GOLD_SHORTAGE });
                if (ok)
                {
                    items[0].Rebirth = 0;
                    c.Send(ItemOptions(items[0]));
                    Console.WriteLine($"{c.Role.Name} restored {(string)ItemInfo(items[0].Index)["Name"]}");
                }
            });
            this.On<Request_Socket_Item_Extract_Fluorite_27400>((c, m) =>
            {
                Item set = InBackpack(c.Role, m.ItemSet), excellent = InBackpack(c.Role, m.ItemExcellent), rebirth = InBackpack(c.Role, m.RecycledGems);
                Item creation = InBackpack(c.Role, m.CreateGems), chaos = InBackpack(c.Role, m.MayaGems);
                bool ok = set != null && set.SetId != 0 && set.Level >= 4 && excellent != null && excellent != set && excellent.Excellent > 0 && excellent.Level >= 4
                        && rebirth?.Index == 24040 && creation?.Index == 24022 && chaos?.Index == 22015 && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, FluoriteCost);
                Response_Socket_Item_Extract_Fluorite_27401 reply = new Response_Socket_Item_Extract_Fluorite_27401 { Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT };
                if (ok)
                {
                    Item[] used = { set, excellent, rebirth, creation, chaos };
                    reply.DeletedItemUUID.Add(used.Select(i => i.Id));
                    Array.ForEach(used, i => this.OutOfBackpack(c.Role, i));
                    this.Give(c.Role, Fluorite, 1);
                    Console.WriteLine($"{c.Role.Name} extracted a {(string)ItemInfo(Fluorite)["Name"]}");
                }
                c.Send(reply);
            });
            this.On<Request_Socket_Item_Install_Fluorescent_Gems_27404>((c, m) =>
            {
                Item target = InBackpack(c.Role, m.TargetItem), gem = InBackpack(c.Role, m.FluorescentGems);
                Item creation = InBackpack(c.Role, m.CreateGems), chaos = InBackpack(c.Role, m.MayaGems);
                int element = gem == null || gem.GemProp == 0 ? 0 : (int)SocketOption(gem.GemProp)["Type"];
                bool ok = target != null && m.SocketId >= 0 && m.SocketId < target.Sockets.Count && target.Sockets[m.SocketId] == 0 && element != 0
                        && !target.Sockets.Any(s => s != 0 && (int)SocketOption(s)["Type"] == element) && creation?.Index == 24022 && chaos?.Index == 22015
                        && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, FluoriteCost);
                if (ok)
                {
                    target.Sockets[m.SocketId] = gem.GemProp;
                    Array.ForEach(new[] { gem, creation, chaos }, i => this.OutOfBackpack(c.Role, i));
                    c.Send(ItemOptions(target));
                    Console.WriteLine($"{c.Role.Name} set {(string)ItemInfo(gem.Index)["Name"]} in socket {m.SocketId + 1} of {(string)ItemInfo(target.Index)["Name"]}");
                }
                c.Send(new Response_Socket_Item_Install_Fluorescent_Gems_27405 { Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT });
            });
            this.On<Request_Gems_Synthesis_27000>((c, m) =>
            {
                // The items wait in the cache space; the one that can be worn is raised, the others are used up.
                List<Item> items = c.Role.Cache.Where(i => m.AllItemUUID.Contains(i.Id)).ToList();
                Item master = items.FirstOrDefault(i => (int)ItemInfo(i.Index)["Slot"] >= 0);
                JsonData recipe = master == null ? null : Rows("Config_GemsSynthesis").FirstOrDefault(r => (int)r["Index"] == master.Level + 1);
                List<Item> used = items.Where(i => i != master).ToList();
                bool fits = recipe != null && Enumerable.Range(0, 3).All(n => used.Count(i => i.Index == (int)recipe["ReqItem" + n]) == (int)recipe["ReqQuantity" + n])
                        && used.Count == Enumerable.Range(0, 3).Sum(n => (int)recipe["ReqQuantity" + n]);
                if (!fits || !this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, (int)recipe["Money"]))
                {
                    c.Send(new Response_Gems_Synthesis_27001 { EntityUUID = c.Role.Id, Error = (int)ErrorCode.ERROR_GOLD_SHORTAGE });
                    return;
                }
                bool success = this.random.Next(100) < (int)recipe["SuccessRate"];
                // On failure the item goes too.
                List<Item> gone = success ? used : items;
                c.Role.Cache.RemoveAll(gone.Contains);
                Response_Gems_Synthesis_27001 reply = new Response_Gems_Synthesis_27001 { EntityUUID = c.Role.Id, OperationState = success ? 0 : 1 };
                reply.DeletedItemUUID.Add(gone.Select(i => i.Id));
                c.Send(reply);
                if (success)
                {
                    master.Level++;
                    c.Send(ItemProps(master));
                }
                Console.WriteLine($"{c.Role.Name} {(success ? "raised" : "lost")} {(string)ItemInfo(master.Index)["Name"]} {(success ? "to +" + master.Level : "")}");
            });
            this.On<Request_Npc_Merge_Gems_27016>((c, m) =>
            {
                List<Item> jewels = Bundles.TryGetValue(m.MergeMethod, out var kind) ? c.Role.Backpack.Where(i => i.Index == kind.jewel).Take(m.Number).ToList() : new List<Item>();
                // The bundle takes the jewels' place or another: nothing is taken unless it can be given.
                Item bundle = jewels.Count == 0 || ItemInfo(kind.bundle) == null ? null : this.NewItem(kind.bundle, m.Number);
                ErrorCode error = m.Number <= 0 || jewels.Count != m.Number ? ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT
                        : bundle == null || !Place(c.Role.Backpack.Except(jewels).ToList(), BackpackWidth, BackpackHeight, bundle) ? ErrorCode.ERROR_BACKPACK_IS_FULL : ErrorCode.ERROR_OK;
                c.Send(new Response_Npc_Merge_Gems_27017 { MergeMethod = m.MergeMethod, Number = m.Number, Error = (int)error });
                if (error == ErrorCode.ERROR_OK)
                {
                    jewels.ForEach(j => this.OutOfBackpack(c.Role, j));
                    this.IntoBackpack(c.Role, bundle);
                    Console.WriteLine($"{c.Role.Name} bundled {m.Number} {(string)ItemInfo(kind.jewel)["Name"]}");
                }
            });
            this.On<Request_Npc_Split_Gems_27018>((c, m) =>
            {
                Item bundle = Bundles.TryGetValue(m.MergeMethod, out var kind) ? c.Role.Backpack.FirstOrDefault(i => i.Index == kind.bundle && i.Quantity == m.Number) : null;
                // The jewels take the bundle's place and as many more as they need.
                List<Item> room = c.Role.Backpack.Where(i => i != bundle).ToList();
                List<Item> jewels = Enumerable.Range(0, bundle == null ? 0 : m.Number).Select(_ => this.NewItem(kind.jewel, 1)).ToList();
                bool ok = bundle != null && jewels.All(j => Place(room, BackpackWidth, BackpackHeight, j) && Add(room, j));
                c.Send(new Response_Npc_Split_Gems_27019 { MergeMethod = m.MergeMethod, Number = m.Number, Error = ok ? 0 : (int)ErrorCode.ERROR_BACKPACK_IS_FULL });
                if (ok)
                {
                    this.OutOfBackpack(c.Role, bundle);
                    jewels.ForEach(j => this.IntoBackpack(c.Role, j));
                    Console.WriteLine($"{c.Role.Name} split a bundle of {m.Number} {(string)ItemInfo(kind.jewel)["Name"]}");
                }
            });
        }
    }
}
