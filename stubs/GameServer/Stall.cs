// Plain stand-in for the game's servers: players' stalls. A role puts backpack items on its stall at a price
// in points and opens it under a name; others look at it and buy for points. A bot puts the first item of
// its backpack on its stall and opens it (`stall <bot> <price>`), or buys the first item of a role's stall
// (`buystall <bot> <role>`).
using System;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class Server
    {
        private const int StallWidth = 8, StallHeight = 14;

        private void Shelve(Role role, Item item, int x, int y, int price)
        {
            (item.X, item.Y, item.Price) = (x, y, price);
            role.Stall.Add(item);
            Tell(role, new Brocast_Items_Into_The_Entity_Shop_Shelves_24161 { AllItems = { Status(role.Id, item) }, IsUpAStall = true });
            Tell(role, ItemProps(item));
        }

        private void OpenStall(Role role, string name)
        {
            role.StallName = name;
            this.ToScene(role.SceneId, new Brocast_Player_Opens_Shop_24164 { AllPlayerShopStatus = { new Struct_Player_Shop_Status { EntityUUID = role.Id, ShopName = name } } });
            Console.WriteLine($"{role.Name} opened the stall {name}");
        }

        /// <summary>The buyer pays the item's price in points to the seller and takes it where it fits (anywhere, at -1).</summary>
        private ErrorCode BuyFromStall(Role buyer, Role seller, long itemId, int x, int y)
        {
            Item item = seller?.StallName == null ? null : seller.Stall.FirstOrDefault(i => i.Id == itemId);
            int points = (int)MessageEntityPropID.ENTITY_PROP_INTEGRAL;
            if (item == null)
            {
                return ErrorCode.ERROR_ITEM_DOES_NOT_EXIST;
            }
            if (buyer.Props[points] < item.Price)
            {
                return ErrorCode.ERROR_INTEGRAL_SHORTAGE;
            }
            if (!(x < 0 ? Place(buyer.Backpack, BackpackWidth, BackpackHeight, item) : Fits(buyer.Backpack, BackpackWidth, BackpackHeight, item, x, y)))
            {
                return ErrorCode.ERROR_BACKPACK_IS_FULL;
            }
            if (x >= 0)
            {
                (item.X, item.Y) = (x, y);
            }
            seller.Stall.Remove(item);
            foreach ((Role role, int change) in new[] { (buyer, -item.Price), (seller, item.Price) })
            {
                role.Props[points] += change;
                Tell(role, Props(role.Id, new System.Collections.Generic.Dictionary<int, long> { [points] = role.Props[points] }));
            }
            Tell(seller, new Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050 { SellerEntityUUID = seller.Id, PurchasedItemUUID = item.Id });
            this.IntoBackpack(buyer, item);
            Console.WriteLine($"{buyer.Name} bought {(string)ItemInfo(item.Index)["Name"]} from {seller.Name} for {item.Price} points");
            return ErrorCode.ERROR_OK;
        }

        private void RegisterStallHandlers()
        {
            this.On<Request_Move_Item_In_Entity_Backpack_To_Player_Shop_24022>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                if (item != null && m.Price > 0 && Fits(c.Role.Stall, StallWidth, StallHeight, item, m.PosInShopX, m.PosInShopY))
                {
                    this.OutOfBackpack(c.Role, item);
                    this.Shelve(c.Role, item, m.PosInShopX, m.PosInShopY, (int)m.Price);
                }
            });
            this.On<Request_Move_Item_In_Player_Shop_To_Entity_Backpack_24024>((c, m) =>
            {
                Item item = c.Role.Stall.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                if (item != null && Fits(c.Role.Backpack, BackpackWidth, BackpackHeight, item, m.PosInBackpackX, m.PosInBackpackY))
                {
                    c.Role.Stall.Remove(item);
                    c.Send(new Brocast_Items_Leave_The_Entity_Shop_Shelves_24162 { EntityUUID = c.Role.Id, LeaveItemUUID = item.Id, IsUpAStall = true });
                    (item.X, item.Y, item.Price) = (m.PosInBackpackX, m.PosInBackpackY, 0);
                    this.IntoBackpack(c.Role, item);
                }
            });
            this.On<Request_Move_The_Location_Of_Item_In_The_Player_Shop_24026>((c, m) =>
            {
                Item item = c.Role.Stall.FirstOrDefault(i => i.Id == m.MovedItemUUID);
                if (item != null && Fits(c.Role.Stall, StallWidth, StallHeight, item, m.PosInShopX, m.PosInShopY))
                {
                    (item.X, item.Y) = (m.PosInShopX, m.PosInShopY);
                    c.Send(new Brocast_Items_Location_Change_In_Entity_Shop_Shelves_24163 { EntityUUID = c.Role.Id, MovedItemUUID = item.Id, ChangedPosX = item.X, ChangedPosY = item.Y, IsUpAStall = true });
                }
            });
            this.On<Request_Reset_The_Price_Of_Item_In_The_Player_Shop_24027>((c, m) =>
            {
                Item item = c.Role.Stall.FirstOrDefault(i => i.Id == m.ResetItemUUID);
                if (item != null && m.Price > 0)
                {
                    item.Price = (int)m.Price;
                    c.Send(ItemProps(item));
                }
            });
            this.On<Request_Open_Player_Shop_24030>((c, m) => this.OpenStall(c.Role, m.ShopName));
            this.On<Request_Close_Player_Shop_24031>((c, m) =>
            {
                c.Role.StallName = null;
                this.ToScene(c.Role.SceneId, new Brocast_Player_Closes_Shop_24165 { EntityUUID = c.Role.Id });
                Console.WriteLine($"{c.Role.Name} closed the stall");
            });
            this.On<Request_Show_Other_Player_Stall_24042>((c, m) =>
            {
                Role seller = this.OnlineRoles.FirstOrDefault(r => r.Id == m.TargetPlayerUUID && r.StallName != null);
                c.Send(new Response_Show_Other_Player_Stall_24043
                {
                    TargetPlayerUUID = m.TargetPlayerUUID, Error = seller == null ? (int)ErrorCode.ERROR_UNKNOWN : 0,
                    AllItems = { seller?.Stall.Select(i => Status(seller.Id, i)) ?? Enumerable.Empty<Struct_ItemInBackpack_Status>() },
                });
                if (seller != null && seller.Stall.Count > 0)
                {
                    c.Send(ItemProps(seller.Stall.ToArray()));
                }
            });
            this.On<Request_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24028>((c, m) =>
            {
                Role seller = this.OnlineRoles.FirstOrDefault(r => r.Id == m.SellerEntityUUID);
                ErrorCode error = this.BuyFromStall(c.Role, seller, m.PurchasedItemUUID, m.PosInBackpackX, m.PosInBackpackY);
                if (error != ErrorCode.ERROR_OK || c.Role != seller)
                {
                    c.Send(new Response_Buy_Item_From_Player_Shop_To_The_Entity_Backpack_24050
                    {
                        SellerEntityUUID = m.SellerEntityUUID, PurchasedItemUUID = m.PurchasedItemUUID, PosInBackpackX = m.PosInBackpackX, PosInBackpackY = m.PosInBackpackY, Error = (int)error,
                    });
                }
            });
        }

        private string StallCommand(string[] words, Role bot)
        {
            Role role = words.Length > 2 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[2]) : null;
            switch (words[0])
            {
                case "stall" when words.Length == 3 && this.IsBot(bot) && bot.Backpack.Count > 0:
                    Item item = bot.Backpack[0];
                    bot.Backpack.Remove(item);
                    Place(bot.Stall, StallWidth, StallHeight, item);
                    this.Shelve(bot, item, item.X, item.Y, int.Parse(words[2]));
                    this.OpenStall(bot, bot.Name + "'s stall");
                    return $"{bot.Name} sells {(string)ItemInfo(item.Index)["Name"]} for {words[2]} points";
                case "buystall" when role != null && this.IsBot(bot) && role.Stall.Count > 0:
                    ErrorCode error = this.BuyFromStall(bot, role, role.Stall[0].Id, -1, -1);
                    return error == ErrorCode.ERROR_OK ? $"{bot.Name} bought from {role.Name}" : error.ToString();
                default:
                    return null;
            }
        }
    }
}
