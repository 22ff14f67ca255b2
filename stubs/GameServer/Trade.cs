// Plain stand-in for the game's servers: trading between two players. Each puts up items and gold and
// confirms; a change to either offer takes back the other's confirmation; when both have confirmed, the
// offers change hands. A player the stand-in plays (a bot) accepts every trade asked of it, puts up the
// first item of its backpack and confirms when the other does.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Google.Protobuf;

namespace GameServer
{
    public class Trade
    {
        public Role[] Sides;
        public readonly List<Item>[] Items = { new List<Item>(), new List<Item>() };
        public readonly int[] Gold = new int[2];
        public readonly bool[] Confirmed = new bool[2];

        public int SideOf(Role role) => Array.IndexOf(this.Sides, role);
    }

    public partial class Server
    {
        private readonly List<Trade> trades = new List<Trade>();
        /// <summary>Who asked whom to trade, until the answer.</summary>
        private readonly Dictionary<Role, Role> tradeRequests = new Dictionary<Role, Role>();

        private bool IsBot(Role role) => this.bots.Contains(role);

        private Trade TradeOf(Role role) => this.trades.FirstOrDefault(t => t.Sides.Contains(role));

        private static void Tell(Role role, IMessage message) => role.Connection?.Send(message);

        private void StartTrade(Role a, Role b)
        {
            Trade trade = new Trade { Sides = new[] { a, b } };
            this.trades.Add(trade);
            Tell(a, new Notify_Start_Trade_24220 { PlayerUuid = b.Id, PlayerName = b.Name });
            Tell(b, new Notify_Start_Trade_24220 { PlayerUuid = a.Id, PlayerName = a.Name });
            Console.WriteLine($"{a.Name} and {b.Name} trade");
            foreach (Role bot in trade.Sides.Where(this.IsBot))
            {
                Item item = bot.Backpack.FirstOrDefault();
                if (item != null)
                {
                    this.Offer(trade, bot, item, 0, 0);
                }
            }
        }

        private void Offer(Trade trade, Role role, Item item, int x, int y)
        {
            int side = trade.SideOf(role);
            trade.Items[side].Add(item);
            Struct_ItemInBackpack_Status status = Status(role.Id, item);
            (status.PosInBackpackX, status.PosInBackpackY) = (x, y);
            Role other = trade.Sides[1 - side];
            Tell(other, new Notify_Other_Player_Add_Trade_Item_24212 { AddedItem = status });
            Tell(other, ItemProps(item));
            this.Changed(trade, side);
        }

        /// <summary>A side's offer changed: the other side's confirmation no longer holds.</summary>
        private void Changed(Trade trade, int side)
        {
            int other = 1 - side;
            if (trade.Confirmed[other])
            {
                trade.Confirmed[other] = false;
                Tell(trade.Sides[side], new Notify_Cancel_Trade_Confirm_24223());
            }
        }

        private void Confirm(Trade trade, Role role)
        {
            int side = trade.SideOf(role);
            trade.Confirmed[side] = true;
            Tell(trade.Sides[1 - side], new Notify_Confirm_Trade_24222());
            if (this.IsBot(trade.Sides[1 - side]) && !trade.Confirmed[1 - side])
            {
                this.Confirm(trade, trade.Sides[1 - side]);
                return;
            }
            if (trade.Confirmed.All(c => c))
            {
                this.Exchange(trade);
            }
        }

        /// <summary>Both confirmed: the offers change hands if each side has the gold and the room, and the trade ends.</summary>
        private void Exchange(Trade trade)
        {
            bool ok = true;
            for (int side = 0; side < 2; side++)
            {
                List<Item> room = trade.Sides[1 - side].Backpack.Except(trade.Items[1 - side]).ToList();
                ok &= trade.Sides[side].Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD] >= trade.Gold[side]
                        && trade.Items[side].Select(Clone).All(probe => Place(room, BackpackWidth, BackpackHeight, probe) && Add(room, probe));
            }
            if (ok)
            {
                for (int side = 0; side < 2; side++)
                {
                    Role from = trade.Sides[side], to = trade.Sides[1 - side];
                    foreach (Item item in trade.Items[side])
                    {
                        this.OutOfBackpack(from, item);
                    }
                    this.Gold(from, -trade.Gold[side]);
                    this.Gold(to, trade.Gold[side]);
                }
                for (int side = 0; side < 2; side++)
                {
                    foreach (Item item in trade.Items[side])
                    {
                        Place(trade.Sides[1 - side].Backpack, BackpackWidth, BackpackHeight, item);
                        this.IntoBackpack(trade.Sides[1 - side], item);
                    }
                }
                Console.WriteLine($"{trade.Sides[0].Name} and {trade.Sides[1].Name} traded");
            }
            this.EndTrade(trade, ok ? 0 : 1);
        }

        private static Item Clone(Item item) => new Item { Id = item.Id, Index = item.Index };

        private void EndTrade(Trade trade, int reason)
        {
            this.trades.Remove(trade);
            foreach (Role role in trade.Sides)
            {
                Tell(role, new Notify_End_Trade_24221 { Reason = reason });
            }
            if (reason != 0)
            {
                Console.WriteLine($"the trade of {trade.Sides[0].Name} and {trade.Sides[1].Name} ended");
            }
        }

        private void RegisterTradeHandlers()
        {
            this.On<Request_To_Trade_With_Player_24200>((c, m) =>
            {
                Role target = this.OnlineRoles.FirstOrDefault(r => r.Id == m.PlayerUuid);
                if (target == null || target == c.Role || this.TradeOf(target) != null || this.TradeOf(c.Role) != null)
                {
                    c.Send(new Response_To_Trade_With_Player_24201 { PlayerUuid = m.PlayerUuid, Error = (int)ErrorCode.ERROR_UNKNOWN, Message = "The player can't trade now" });
                    return;
                }
                if (this.IsBot(target))
                {
                    c.Send(new Response_To_Trade_With_Player_24201 { PlayerUuid = target.Id, Reply = 0 });
                    this.StartTrade(c.Role, target);
                    return;
                }
                this.tradeRequests[c.Role] = target;
                Tell(target, new Notify_Player_Request_A_Trade_24202 { PlayerUuid = c.Role.Id, PlayerName = c.Role.Name });
            });
            this.On<Request_Reply_To_Trade_Request_24203>((c, m) =>
            {
                Role asker = this.tradeRequests.FirstOrDefault(r => r.Value == c.Role).Key;
                c.Send(new Response_Reply_To_Trade_Request_24204 { Error = asker == null ? (int)ErrorCode.ERROR_UNKNOWN : 0, Message = asker == null ? "No one asked" : "" });
                if (asker == null)
                {
                    return;
                }
                this.tradeRequests.Remove(asker);
                Tell(asker, new Response_To_Trade_With_Player_24201 { PlayerUuid = c.Role.Id, Reply = m.Reply });
                if (m.Reply == 0)
                {
                    this.StartTrade(asker, c.Role);
                }
            });
            this.On<Request_Trade_Reset_Gold_Coin_24205>((c, m) =>
            {
                Trade trade = this.TradeOf(c.Role);
                bool ok = trade != null && m.Gold >= 0 && m.Gold <= c.Role.Props[(int)MessageEntityPropID.ENTITY_PROP_GOLD];
                c.Send(new Response_Trade_Reset_Gold_Coin_24206 { Gold = m.Gold, Error = ok ? 0 : (int)ErrorCode.ERROR_GOLD_SHORTAGE, Message = ok ? "" : "Not enough gold" });
                if (ok)
                {
                    int side = trade.SideOf(c.Role);
                    trade.Gold[side] = m.Gold;
                    Tell(trade.Sides[1 - side], new Notify_Other_Player_Reset_Gold_Coin_24207 { Gold = m.Gold });
                    this.Changed(trade, side);
                }
            });
            this.On<Request_Add_Trade_Item_24208>((c, m) =>
            {
                Trade trade = this.TradeOf(c.Role);
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.AddedItemUuid);
                bool ok = trade != null && item != null && !trade.Items[trade.SideOf(c.Role)].Contains(item);
                c.Send(new Response_Add_Trade_Item_24209 { AddedItemUuid = m.AddedItemUuid, PosX = m.PosX, PosY = m.PosY, Error = ok ? 0 : (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST, Message = ok ? "" : "No such item" });
                if (ok)
                {
                    this.Offer(trade, c.Role, item, m.PosX, m.PosY);
                }
            });
            this.On<Request_Remove_Trade_Item_24210>((c, m) =>
            {
                Trade trade = this.TradeOf(c.Role);
                int side = trade?.SideOf(c.Role) ?? 0;
                Item item = trade?.Items[side].FirstOrDefault(i => i.Id == m.RemovedItemUuid);
                c.Send(new Response_Remove_Trade_Item_24211 { RemovedItemUuid = m.RemovedItemUuid, Error = item == null ? (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST : 0, Message = item == null ? "No such item" : "" });
                if (item != null)
                {
                    trade.Items[side].Remove(item);
                    Tell(trade.Sides[1 - side], new Notify_Other_Player_Remove_Trade_Item_24213 { RemovedItemUuid = item.Id });
                    this.Changed(trade, side);
                }
            });
            this.On<Request_Confirm_Trade_24214>((c, m) =>
            {
                Trade trade = this.TradeOf(c.Role);
                c.Send(new Response_Confirm_Trade_24215 { Error = trade == null ? (int)ErrorCode.ERROR_UNKNOWN : 0, Message = trade == null ? "No trade" : "" });
                if (trade != null)
                {
                    this.Confirm(trade, c.Role);
                }
            });
            this.On<Request_Cancel_Trade_Confirm_24216>((c, m) =>
            {
                Trade trade = this.TradeOf(c.Role);
                c.Send(new Response_Cancel_Trade_Confirm_24217());
                if (trade != null && trade.Confirmed[trade.SideOf(c.Role)])
                {
                    trade.Confirmed[trade.SideOf(c.Role)] = false;
                    Tell(trade.Sides[1 - trade.SideOf(c.Role)], new Notify_Cancel_Trade_Confirm_24223());
                }
            });
            this.On<Request_Close_Trade_24218>((c, m) =>
            {
                Trade trade = this.TradeOf(c.Role);
                c.Send(new Response_Close_Trade_24219());
                if (trade != null)
                {
                    this.EndTrade(trade, 1);
                }
            });
        }

        /// <summary>A bot's side of a trade, from the console: it asks a role to trade, or ends its trade.</summary>
        private string TradeCommand(string[] words, Role bot)
        {
            Role role = words.Length > 2 ? this.OnlineRoles.FirstOrDefault(r => r.Name == words[2]) : null;
            switch (words[0])
            {
                case "trade" when role != null && this.IsBot(bot):
                    this.tradeRequests[bot] = role;
                    Tell(role, new Notify_Player_Request_A_Trade_24202 { PlayerUuid = bot.Id, PlayerName = bot.Name });
                    return $"{bot.Name} asks {role.Name} to trade";
                case "endtrade" when this.TradeOf(bot) != null:
                    this.EndTrade(this.TradeOf(bot), 1);
                    return $"{bot.Name} ended the trade";
                default:
                    return null;
            }
        }
    }
}
