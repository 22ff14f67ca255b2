// Plain stand-in for the game's servers: the mall and its currencies, top-up, the lottery and gift codes.
// Goods (Config_Mall) are paid in WCoins (the role's SYCEE) or points (INTEGRAL); WCoins, gold and points
// are exchanged at the rates it tells each role on arrival. A top-up order is made and handed to the phone's
// billing, which never pays here, so no role has recharged: the first-charge pack is refused and the
// recharge ranking is empty. A lottery draw costs 30 WCoins and adds 10 energy; at 100 energy a free draw
// may be taken (`energy <role> <value>` sets it). Gift codes are its own, each taken once by a role.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        private const int Gold2Sycee = 10, Sycee2Gold = 20, DrawCost = 30, EnergyPerDraw = 10, MaxEnergy = 100;

        /// <summary>What Btn_yuanbao1 to 6 top up, in WCoins.</summary>
        private static readonly int[] TopUpValues = { 6, 30, 68, 128, 328, 648 };

        private static readonly Dictionary<string, (int item, int quantity)[]> GiftCodes = new Dictionary<string, (int, int)[]>
        {
            ["WELCOME"] = new[] { (110000003, 3), (24013, 1) },
        };

        private readonly Dictionary<Role, int> energy = new Dictionary<Role, int>();
        private readonly HashSet<(Role, string)> usedCodes = new HashSet<(Role, string)>();

        /// <summary>Changes one currency of the role and tells it; false if it has too little.</summary>
        private bool Pay(Role role, MessageEntityPropID currency, long amount)
        {
            role.Props.TryGetValue((int)currency, out long has);
            if (has < amount)
            {
                return false;
            }
            role.Props[(int)currency] = has - amount;
            Tell(role, Props(role.Id, new Dictionary<int, long> { [(int)currency] = has - amount }));
            return true;
        }

        private void SetEnergy(Role role, int value)
        {
            this.energy[role] = value;
            Tell(role, new Notify_Lottery_Energy_Change_35101 { EnergyValue = value });
        }

        /// <summary>A prize of Config_PrizePool by its rate, put in the backpack; its row is its box on the wheel.</summary>
        private ErrorCode Draw(Role role, out int box)
        {
            List<JsonData> pool = Rows("Config_PrizePool").ToList();
            int roll = this.random.Next(pool.Sum(r => (int)r["Rate"]));
            JsonData prize = pool.First(r => (roll -= (int)r["Rate"]) < 0);
            box = (int)prize["Id"];
            Item item = this.NewItem((int)prize["ItemId"], (int)prize["Quantity"]);
            if (!Place(role.Backpack, BackpackWidth, BackpackHeight, item))
            {
                return ErrorCode.ERROR_BACKPACK_IS_FULL;
            }
            this.IntoBackpack(role, item);
            Console.WriteLine($"{role.Name} drew {(string)ItemInfo(item.Index)["Name"]} x{item.Quantity}");
            return ErrorCode.ERROR_OK;
        }

        private void ArriveAtMall(Connection c) => c.Send(new Mall_Notify_Exchange_Ratio_36100 { Sycee2Gold = Sycee2Gold, Gold2Sycee = Gold2Sycee });

        private void RegisterShopHandlers()
        {
            this.On<Mall_Request_Buy_Goods_36000>((c, m) =>
            {
                JsonData goods = Rows("Config_Mall").FirstOrDefault(r => (int)r["Id"] == m.GoodsId);
                Item item = goods == null ? null : this.NewItem((int)goods["ItemId"], (int)goods["Quantity"]);
                bool bySycee = goods != null && (int)goods["NeedSycee"] > 0;
                MessageEntityPropID currency = bySycee ? MessageEntityPropID.ENTITY_PROP_SYCEE : MessageEntityPropID.ENTITY_PROP_INTEGRAL;
                ErrorCode error = goods == null ? ErrorCode.ERROR_UNKNOWN
                        : !Place(c.Role.Backpack, BackpackWidth, BackpackHeight, item) ? ErrorCode.ERROR_BACKPACK_IS_FULL
                        : !this.Pay(c.Role, currency, (int)goods[bySycee ? "NeedSycee" : "NeedIntegral"]) ? (bySycee ? ErrorCode.ERROR_SYCEE_SHORTAGE : ErrorCode.ERROR_INTEGRAL_SHORTAGE)
                        : ErrorCode.ERROR_OK;
                if (error == ErrorCode.ERROR_OK)
                {
                    this.IntoBackpack(c.Role, item);
                    Console.WriteLine($"{c.Role.Name} bought {(string)goods["Name"]} in the mall");
                }
                c.Send(new Mall_Response_Buy_Goods_36001 { GoodsId = m.GoodsId, Error = (int)error });
            });
            this.On<Mall_Request_Redeem_Integral_36010>((c, m) =>
            {
                bool paid = m.SyceeNum > 0 && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_SYCEE, m.SyceeNum);
                if (paid)
                {
                    this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_INTEGRAL, -10L * m.SyceeNum);
                }
                c.Send(new Mall_Response_Redeem_Integral_36011 { Error = (int)(paid ? ErrorCode.ERROR_OK : ErrorCode.ERROR_SYCEE_SHORTAGE) });
            });
            this.On<Mall_Request_Redeem_Sycee_By_Gold_36012>((c, m) =>
            {
                bool paid = m.MillionGoldNum > 0 && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, m.MillionGoldNum * 1000000L);
                if (paid)
                {
                    this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_SYCEE, -(long)m.MillionGoldNum * Gold2Sycee);
                }
                c.Send(new Mall_Response_Redeem_Sycee_By_Gold_36013 { Error = (int)(paid ? ErrorCode.ERROR_OK : ErrorCode.ERROR_GOLD_SHORTAGE) });
            });
            this.On<Mall_Request_Redeem_Gold_By_Sycee_36014>((c, m) =>
            {
                bool paid = m.MillionGoldNum > 0 && this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_SYCEE, (long)m.MillionGoldNum * Sycee2Gold);
                if (paid)
                {
                    this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, -m.MillionGoldNum * 1000000L);
                }
                c.Send(new Mall_Response_Redeem_Gold_By_Sycee_36015 { Error = (int)(paid ? ErrorCode.ERROR_OK : ErrorCode.ERROR_SYCEE_SHORTAGE) });
            });
            this.On<C2G_ThreeWayTopUpRequest>((c, m) =>
            {
                bool known = m.Type >= 1 && m.Type <= TopUpValues.Length;
                string order = "order" + ++this.nextId;
                c.Send(new G2C_ThreeWayTopUpResponse { Error = (int)(known ? ErrorCode.ERROR_OK : ErrorCode.ERROR_UNKNOWN), TouChuan = order, Value = known ? TopUpValues[m.Type - 1] : 0 });
                Console.WriteLine(known ? $"{order}: {c.Role.Name} tops up {TopUpValues[m.Type - 1]} WCoins, waiting for the payment" : $"{c.Role.Name} asked for top-up {m.Type}, which there is not");
            });
            // The billing never pays here, so no role has recharged.
            this.On<Mall_Request_Buy_First_Charge_Package_36200>((c, m) =>
                    c.Send(new Mall_Response_Buy_First_Charge_Package_36201 { Error = (int)ErrorCode.ERROR_MALL_RECHARGE_AMOUNT_NOT_FIT }));
            this.On<Request_Topup_Ranking_36400>((c, m) =>
                    c.Send(new Response_Topup_Ranking_36401 { OwnRanking = -1, UpdateTime = ETModel.TimeHelper.ClientNowSeconds() }));
            this.On<Request_Start_Draw_Prize_GB_35004>((c, m) =>
            {
                int box = 0;
                ErrorCode error = !this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_SYCEE, DrawCost) ? ErrorCode.ERROR_SYCEE_SHORTAGE : this.Draw(c.Role, out box);
                if (error == ErrorCode.ERROR_OK)
                {
                    this.SetEnergy(c.Role, Math.Min(MaxEnergy, this.energy.GetValueOrDefault(c.Role) + EnergyPerDraw));
                }
                c.Send(new Response_Start_Draw_Prize_GB_35005 { Error = (int)error, Win = m.Win, PrizesStatus = new Struct_Prizes_Status { Id = box } });
            });
            this.On<Request_Use_Energy_Draw_Prize_GB_35006>((c, m) =>
            {
                int box = 0;
                ErrorCode error = this.energy.GetValueOrDefault(c.Role) < MaxEnergy ? ErrorCode.ERROR_ENERGY_SHORTAGE : this.Draw(c.Role, out box);
                if (error == ErrorCode.ERROR_OK)
                {
                    this.SetEnergy(c.Role, 0);
                }
                c.Send(new Response_Use_Energy_Draw_Prize_GB_35007 { Error = (int)error, Win = m.Win, PrizesStatus = new Struct_Prizes_Status { Id = box } });
            });
            this.On<C2S_CDKeyReceive_27470>((c, m) =>
            {
                string message = !GiftCodes.TryGetValue(m.CDKey, out var gifts) ? "This redemption code does not exist"
                        : !this.usedCodes.Add((c.Role, m.CDKey)) ? "This redemption code has already been used" : null;
                S2C_CDKeyReceive_27471 reply = new S2C_CDKeyReceive_27471 { Error = (int)(message == null ? ErrorCode.ERROR_OK : ErrorCode.ERROR_CODE), Message = message ?? "" };
                foreach ((int index, int quantity) in message == null ? gifts : Array.Empty<(int, int)>())
                {
                    Item item = this.NewItem(index, quantity);
                    bool placed = Place(c.Role.Backpack, BackpackWidth, BackpackHeight, item);
                    (placed ? reply.AddSuccessfulItems : reply.AddFailedItems).Add(new stCDKeyItemData { ItemUid = item.Id, ConfigId = index, ItemQuantity = quantity });
                    if (placed)
                    {
                        this.IntoBackpack(c.Role, item);
                    }
                }
                c.Send(reply);
            });
        }

        private string ShopCommand(string[] words, Role role)
        {
            if (words[0] == "energy" && role != null && words.Length == 3)
            {
                this.SetEnergy(role, int.Parse(words[2]));
                return $"{role.Name} has {words[2]} lottery energy";
            }
            return null;
        }
    }
}
