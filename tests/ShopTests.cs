/*
 * Exercises the mall, top-up, first-charge pack, recharge rewards, lottery, gift codes and the
 * game card's expiry. The tests drive the client's UI and check hints, server log lines and client
 * caches. Refusals are checked both by hint text and by the absence of a server line about the
 * action. The top-up test works in the mall canvas that the mall test leaves open, and the Order
 * values here do not follow source order.
 */
using ETHotfix;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The mall, top-up, first-charge pack, lottery and gift codes; the game card's time.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// Items in the mall grid are children named after the item in brackets, each with its
        /// buyable entry Item0 beneath.
        /// </summary>
        private const string Goods = "TopupShopCanvas/Background/Component/ScrollRect/GridContent/";

        [Fact, Order(850)]
        public void BuyInTheMallWithPointsButNotForMoreWCoinsThanTheRoleHas()
        {
            int before = this.client.ServerLines;
            // Points are read before the purchase so that the label can be checked at 50 fewer.
            long points = this.Role.Property.ENTITY_PROP_INTEGRAL;
            this.client.Click("MainCanvas/DCenter/ShopBtn");
            this.client.Shows("TopupShopCanvas");
            this.client.Says(Goods + "[Large Healing Potion x10]/Item0/Txt_price", "50Points");
            this.client.Click(Goods + "[Large Healing Potion x10]/Item0");
            this.client.Click("TopupShopCanvas/BuyHintMessage/Image/Button_Buy");
            this.client.WaitServerSaid("Arthur bought Large Healing Potion x10 in the mall", before);
            this.client.Says("TopupShopCanvas/Background/Right/Top/Label_integral/Text", (points - 50).ToString());
            // The bought potions must also reach the bag.
            Assert.True(this.client.Until(() => Has(110000004)));

            // The horn costs 500 WCoins, and the role has none.
            this.client.Click(Goods + "[Black Horse Horn]/Item0");
            this.client.Says("TopupShopCanvas/BuyHintMessage/Image/Text_price", "500WCoins");
            this.client.Click("TopupShopCanvas/BuyHintMessage/Image/Button_Buy");
            // The WCoin shortage is shown under the mall's own hint rather than the common one,
            // and the server must log no purchase.
            this.client.Says("HintCanvas/Mall/Text", ErrorCode.ERROR_SYCEE_SHORTAGE.GetString());
            Assert.Null(this.client.ServerSaid("Arthur bought Black Horse Horn", before));

            // The points tab lists only what points buy.
            this.client.Click("TopupShopCanvas/Background/Component/Img_jifen");
            // After switching to the points tab, the horn disappears from the grid while the
            // potion stays.
            Assert.True(this.client.Until(() => Player.Program.Find(Goods + "[Black Horse Horn]") == null));
            Assert.NotNull(Player.Program.Find(Goods + "[Large Healing Potion x10]"));
        }

        [Fact, Order(851)]
        public void ATopUpGoesToThePhonesBillingAndStaysUnpaid()
        {
            int before = this.client.ServerLines;
            this.client.Click("TopupShopCanvas/Btn_yuanbao1");
            // The server's line starts with the order id before the first colon; that id must then
            // appear among the Android billing object's orders with amount "6" and marked unpaid.
            string order = this.client.WaitServerSaid("Arthur tops up 6 WCoins", before).Split(':')[0];
            Assert.True(this.client.Until(() => AndroidJavaObject.Orders.Contains((order, "6", false))));
            // After thirty more frames the WCoins are still 0, because the order was never paid.
            this.client.Frames(30);
            Assert.Equal(0, this.Role.Property.ENTITY_PROP_SYCEE);
            // Closes the mall that the previous test opened.
            this.client.Click("TopupShopCanvas/CloseShop");
        }

        [Fact, Order(852)]
        public void TheFirstChargePackIsRefusedBeforeAnyCharge()
        {
            this.client.Click("MainCanvas/DCenter/FristChargeBtn");
            this.client.Shows("FristChargeCanvas");
            this.client.Click("FristChargeCanvas/JianShiBtn");
            this.client.Click("FristChargeCanvas/BuyBtn");
            // With no charge made, the client shows the recharge-amount error, and the pack's
            // canvas stays open.
            this.client.Says("HintCanvas/Text", ErrorCode.ERROR_MALL_RECHARGE_AMOUNT_NOT_FIT.GetString());
            Assert.True(this.client.Visible("FristChargeCanvas"));
            this.client.Click("FristChargeCanvas/CloseBtn");
        }

        [Fact, Order(856)]
        public void TheRechargeRewardsWaitForARecharge()
        {
            // The role walks to the envoy first and must end within two units of the tapped point.
            this.client.Do("tap 241 267");
            Assert.True(this.client.Until(() => (this.Role.Transfrom.position - new Vector3(241, 0, 267)).magnitude < 2));
            this.client.Click("NPC_Envoy");
            this.client.Shows("TopUpGiftPackCanvas");
            this.client.Click("TopUpGiftPackCanvas/btns/0");
            this.client.Says("HintCanvas/Text", "Can be claimed only after recharging");
            // Besides the hint, the claim button is left disabled.
            Assert.False(Player.Program.Find("TopUpGiftPackCanvas/ChooseGift/btnYes").GetComponent<UnityEngine.UI.Button>().interactable);
            this.client.Click("TopUpGiftPackCanvas/CloseBtn");
        }

        [Fact, Order(853)]
        public void TheLotteryIsRefusedWithoutEnergyAndDrawsWithIt()
        {
            int before = this.client.ServerLines;
            this.client.Click("MainCanvas/DCenter/GashaponBtn");
            this.client.Shows("ChouJiangCanvas");
            this.client.Click("ChouJiangCanvas/Btn_Lottery");
            this.client.Says("HintCanvas/Text", ErrorCode.ERROR_ENERGY_SHORTAGE.GetString());
            Assert.Null(this.client.ServerSaid("Arthur drew", before));

            // The bag's item count before the draw, so that the draw's single prize can be
            // counted.
            int items = GlobalDataManager.KnapsackItems.Count;
            this.client.Server("energy Arthur 100");
            // The energy must reach the client before the draw is tried again.
            Assert.True(this.client.Until(() => GlobalDataManager.currLotteryEnergyValue == 100));
            this.client.Click("ChouJiangCanvas/Btn_Lottery");
            this.client.WaitServerSaid("Arthur drew", before);
            // The wheel turns to the prize and shows it, then lets the buttons be pressed again.
            Assert.True(this.client.Until(() => Player.Program.Find("ChouJiangCanvas").GetComponent<CanvasGroup>().interactable));
            // The draw spends all 100 energy and adds exactly one item to the bag.
            Assert.True(this.client.Until(() => GlobalDataManager.currLotteryEnergyValue == 0));
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Count == items + 1));
            this.client.Click("ChouJiangCanvas/ResultMaskClose");
            this.client.Click("ChouJiangCanvas/ClosePrize");
        }

        [Fact, Order(854)]
        public void AGiftCodeGivesItsItemsOnceAndAWrongOneIsRefused()
        {
            this.client.Click("MainCanvas/DCenter/DuiHuan_Btn");
            this.client.Shows("ConversionCodeCanvas");
            this.client.Type("ConversionCodeCanvas/InputField", "NOSUCHCODE");
            this.client.Click("ConversionCodeCanvas/SureBtn");
            this.client.Says("HintCanvas/Text", "This redemption code does not exist");

            this.client.Type("ConversionCodeCanvas/InputField", "WELCOME");
            this.client.Click("ConversionCodeCanvas/SureBtn");
            this.client.Says("HintCanvas/Text", "Exchange successful");
            Assert.NotNull(Player.Program.Find("ConversionCodeCanvas/Content/[Jewel of Bless]"));
            Assert.True(this.client.Until(() => Has(24013)));
            // The input still holds WELCOME, so pressing sure again sends the same code, which is
            // refused as already used.
            this.client.Click("ConversionCodeCanvas/SureBtn");
            this.client.Says("HintCanvas/Text", "This redemption code has already been used");
            this.client.Click("ConversionCodeCanvas/CloseBtn");
        }

        /// <summary>
        /// Order 13 places this test far ahead of the other tests in this file.
        /// </summary>
        [Fact, Order(13)]
        public void AnExpiredGameCardRefusesMovingWithAHeldKey()
        {
            this.client.Server("buff Arthur 62 1000");
            this.client.Says("ConfirmCanvas/tipTxt", "Game card expired. Please renew\nClick Cancel to exit the game");
            // Yes dismisses the dialog and keeps the role in the game, since the text says only
            // Cancel exits.
            this.client.Click("ConfirmCanvas/btnYes");
            Vector3 at = this.Role.Transfrom.position;
            // W is held down; the hint refuses the move, and after sixty frames the role has not
            // moved.
            this.client.Do("key W 1");
            this.client.Says("HintCanvas/Text", "Thẻ game đã hết hạn, vui lòng mua thẻ mới");
            this.client.Frames(60);
            Assert.Equal(at, this.Role.Transfrom.position);
            // The card is cleared again, and isExpire must read false, so that later tests can
            // move.
            this.client.Server("buff Arthur 61 1000");
            Assert.True(this.client.Until(() => !GlobalDataManager.isExpire));
        }

        [Fact, Order(855)]
        public void AnExpiredGameCardRefusesAutoBattleUntilItIsRenewed()
        {
            this.client.Server("buff Arthur 62 1000");
            this.client.Says("ConfirmCanvas/tipTxt", "Game card expired. Please renew\nClick Cancel to exit the game");
            this.client.Click("ConfirmCanvas/btnYes");
            this.client.Click("MainCanvas/LTImage/PlayBtn");
            this.client.Says("HintCanvas/Text", "Game card has expired. Please purchase a new one");
            // The play button stays in place rather than turning into a pause button.
            Assert.NotNull(Player.Program.Find("MainCanvas/LTImage/PlayBtn"));

            this.client.Server("buff Arthur 61 1000");
            Assert.True(this.client.Until(() => !GlobalDataManager.isExpire));
            this.client.Click("MainCanvas/LTImage/PlayBtn");
            // With the card renewed, auto battle starts and shows the pause button; pausing ends
            // auto battle before the following tests.
            Assert.True(this.client.Until(() => Player.Program.Find("MainCanvas/LTImage/PauseBtn") != null));
            this.client.Click("MainCanvas/LTImage/PauseBtn");
        }
    }
}
