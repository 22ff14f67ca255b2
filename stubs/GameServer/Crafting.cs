// Plain stand-in for the game's servers: crafting. An item raised a level at the Chaos Goblin by its
// Config_GemsSynthesis recipe (the items it names and the gold, at its success rate), and jewels bundled
// by tens and split again at the gem master.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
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

        private void RegisterCraftingHandlers()
        {
            this.On<Request_Gems_Synthesis_27000>((c, m) =>
            {
                // The items wait in the cache space; the one that can be worn is raised, the others are used up.
                List<Item> items = c.Role.Cache.Where(i => m.AllItemUUID.Contains(i.Id)).ToList();
                Item master = items.FirstOrDefault(i => (int)ItemInfo(i.Index)["Slot"] >= 0);
                JsonData recipe = master == null ? null : Rows("Config_GemsSynthesis").FirstOrDefault(r => (int)r["Index"] == master.Level + 1);
                List<Item> used = items.Where(i => i != master).ToList();
                bool fits = recipe != null && Enumerable.Range(0, 3).All(n => used.Count(i => i.Index == (int)recipe["ReqItem" + n]) == (int)recipe["ReqQuantity" + n])
                        && used.Count == Enumerable.Range(0, 3).Sum(n => (int)recipe["ReqQuantity" + n]);
                if (!fits || c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] < (int)recipe["Money"])
                {
                    c.Send(new Response_Gems_Synthesis_27001 { EntityUUID = c.Role.Id, Error = (int)ErrorCode.ERROR_GOLD_SHORTAGE });
                    return;
                }
                bool success = this.random.Next(100) < (int)recipe["SuccessRate"];
                this.Gold(c.Role, -(int)recipe["Money"]);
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
                bool ok = m.Number > 0 && jewels.Count == m.Number;
                c.Send(new Response_Npc_Merge_Gems_27017 { MergeMethod = m.MergeMethod, Number = m.Number, Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST_OR_QUANTITY_IS_INSUFFICIENT });
                if (ok)
                {
                    jewels.ForEach(j => this.OutOfBackpack(c.Role, j));
                    this.Give(c.Role, kind.bundle, m.Number);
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
