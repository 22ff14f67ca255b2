// Plain stand-in for the game's servers: the consignment market. Items listed at a price in WCoins (the
// role's UCOIN), found by kind or by name, bought, or taken back by the one who listed them. A bot lists the
// first item of its backpack with `consign <bot> <price>`.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETHotfix.ConsignmentMsg;
using Struct_Item_Status = ETHotfix.ConsignmentMsg.Struct_Item_Status;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        private readonly List<(Item item, Role seller, int price, long added)> market = new List<(Item, Role, int, long)>();

        /// <summary>The market's kind of an item (E_ItemType): by its slot, or a potion, a jewel, or other.</summary>
        private static E_ItemType KindOf(Item item)
        {
            JsonData row = ItemInfo(item.Index);
            int slot = (int)row["Slot"];
            E_ItemType[] bySlot = { E_ItemType.LEFTWEAPON, E_ItemType.RIGHTWEAPON, E_ItemType.HELMET, E_ItemType.ARMOUR, E_ItemType.LEGGUARD,
                    E_ItemType.HANDGUARD, E_ItemType.BOOTS, E_ItemType.WINGS, E_ItemType.GUARD, E_ItemType.SHOUSHI, E_ItemType.SHOUSHI, E_ItemType.SHOUSHI };
            return slot >= 0 && slot < bySlot.Length ? bySlot[slot] : (string)row["UseMethod"] != "" ? E_ItemType.MEDIXINE
                    : (int)row["Type"] == (int)EItemType.ITEM_TYPE_CONSUMABLES ? E_ItemType.GEM : E_ItemType.OTHER;
        }

        private static Struct_Item_Status Listing((Item item, Role seller, int price, long added) l) =>
                new Struct_Item_Status { ItemUUID = l.item.Id, ItemIndex = l.item.Index, RoleUUID = l.seller.Id, RoleName = l.seller.Name, Price = l.price, AddedTime = l.added };

        /// <summary>Tells the seller all it has on the market.</summary>
        private void ListingsOf(Role seller) =>
                Tell(seller, new Notify_Consignment_Items_Enter_34100 { AllEnteredItems = { this.market.Where(l => l.seller == seller).Select(Listing) } });

        private void List(Role seller, Item item, int price)
        {
            this.OutOfBackpack(seller, item);
            this.market.Add((item, seller, price, ETModel.TimeHelper.ClientNowSeconds()));
            this.ListingsOf(seller);
            Console.WriteLine($"{seller.Name} listed {(string)ItemInfo(item.Index)["Name"]} for {price} WCoins");
        }

        /// <summary>A page of the listings that pass, newest first.</summary>
        private static (IEnumerable<Struct_Item_Status> page, int pages) Page(IEnumerable<(Item item, Role seller, int price, long added)> found, int size, int page)
        {
            List<Struct_Item_Status> all = found.OrderByDescending(l => l.added).Select(Listing).ToList();
            size = Math.Max(1, size);
            return (all.Skip(page * size).Take(size), Math.Max(1, (all.Count + size - 1) / size));
        }

        private void RegisterMarketHandlers()
        {
            this.On<Request_Add_Items_To_Consignment_34004>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.ItemUUID);
                if (item != null && m.Price > 0)
                {
                    this.List(c.Role, item, m.Price);
                }
            });
            this.On<Request_Filter_The_Types_Of_Items_On_Consignment_34000>((c, m) =>
            {
                var (page, pages) = Page(this.market.Where(l => m.ItemType == (int)E_ItemType.ALLITEM || (int)KindOf(l.item) == m.ItemType), m.DisplayNumber, m.PageNumber);
                c.Send(new Response_Filter_The_Types_Of_Items_On_Consignment_34001 { AllItemsStatus = { page }, PagesMax = pages });
            });
            this.On<Request_Search_Items_On_Consignment_By_Name_34002>((c, m) =>
            {
                var (page, pages) = Page(this.market.Where(l => ((string)ItemInfo(l.item.Index)["Name"]).Contains(m.ItemName ?? "", StringComparison.OrdinalIgnoreCase)), m.DisplayNumber, m.PageNumber);
                c.Send(new Response_Search_Items_On_Consignment_By_Name_34003 { AllItemsStatus = { page }, PagesMax = pages });
            });
            this.On<Request_Purchase_Items_On_Consignment_34008>((c, m) =>
            {
                var listing = this.market.FirstOrDefault(l => l.item.Id == m.ItemUUID);
                int ucoin = (int)MessageEntityPropID.ENTITY_PROP_UCOIN;
                ErrorCode error = listing.item == null ? ErrorCode.ERROR_ITEM_ON_CONSIGNMENT_DOES_NOT_EXIST : listing.seller == c.Role ? ErrorCode.ERROR_CONSIGNMENT_CANNOT_BUY_OWN_EQUIPMENT
                        : c.Role.Props[ucoin] < listing.price ? ErrorCode.ERROR_CONSIGNMENT_UCOIN_NOT_FIT
                        : !Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, listing.item, m.PosInBackpackX, m.PosInBackpackY) ? ErrorCode.ERROR_BACKPACK_IS_FULL : ErrorCode.ERROR_OK;
                c.Send(new Response_Purchase_Items_On_Consignment_34009 { ItemUUID = m.ItemUUID, Error = (int)error });
                if (error != ErrorCode.ERROR_OK)
                {
                    return;
                }
                this.market.Remove(listing);
                foreach ((Role role, int change) in new[] { (c.Role, -listing.price), (listing.seller, listing.price) })
                {
                    role.Props[ucoin] += change;
                    Tell(role, Props(role.Id, new Dictionary<int, long> { [ucoin] = role.Props[ucoin] }));
                }
                Tell(listing.seller, new Notify_Consignment_Items_Leave_34101 { LeavedItemUUID = listing.item.Id });
                (listing.item.X, listing.item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                this.IntoBackpack(c.Role, listing.item);
                Console.WriteLine($"{c.Role.Name} bought {(string)ItemInfo(listing.item.Index)["Name"]} from {listing.seller.Name} on the market");
            });
            this.On<Request_Remove_Items_On_Consignment_34006>((c, m) =>
            {
                var listing = this.market.FirstOrDefault(l => l.item.Id == m.ItemUUID && l.seller == c.Role);
                if (listing.item != null && Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, listing.item, m.PosInBackpackX, m.PosInBackpackY))
                {
                    this.market.Remove(listing);
                    c.Send(new Notify_Consignment_Items_Leave_34101 { LeavedItemUUID = listing.item.Id });
                    (listing.item.X, listing.item.Y) = (m.PosInBackpackX, m.PosInBackpackY);
                    this.IntoBackpack(c.Role, listing.item);
                    Console.WriteLine($"{c.Role.Name} took back {(string)ItemInfo(listing.item.Index)["Name"]} from the market");
                }
            });
        }

        private string MarketCommand(string[] words, Role bot) =>
                words[0] == "consign" && words.Length == 3 && bot != null && this.IsBot(bot) && bot.Backpack.Count > 0 ? this.ListBy(bot, int.Parse(words[2])) : null;

        private string ListBy(Role bot, int price)
        {
            this.List(bot, bot.Backpack[0], price);
            return $"{bot.Name} listed an item";
        }
    }
}
