/*
 * Tests the consignment market. The second role lists items through the server console, and the
 * role under test filters, searches, buys, is refused and lists its own item, all by clicking.
 * Each filter or search is followed by Settle before the screen is checked. WCoins carry from test
 * to test: the first buy leaves 60, which the second test depends on.
 */
using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>The consignment market, with Lancelot selling too.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// Lets what the server has sent, and the answers to what was asked, arrive (each kind asked for first clears the list,
        /// then fills it): the server answers a session's requests in turn, after what it sent before, so they are in once a
        /// ping sent after them is answered.
        /// </summary>
        private void Settle()
        {
            // The reply callback sets the flag during the frames Until runs, so Until both drives
            // the ping and watches for its answer.
            bool answered = false;
            SessionComponent.Instance.Call<G2C_PingResponse>(new C2G_PingRequest()).Then(reply => answered = true);
            Assert.True(this.client.Until(() => answered));
        }

        [Fact, Order(500)]
        public void FindAnItemOnTheMarketByKindAndNameAndBuyIt()
        {
            int before = this.client.ServerLines;
            this.client.Server("give Lancelot 24014");
            this.client.Server("consign Lancelot 40");
            this.client.WaitServerSaid("Lancelot listed Jewel of Soul for 40 WCoins", before);
            this.client.Click("MainCanvas/DCenter/JiShouBtn");
            this.client.Shows("ConsignmentCanvas_1");
            // Settles after opening, so the first list is in before the filter click asks for
            // another.
            this.Settle();
            this.client.Click("ConsignmentCanvas/Gems_btn");
            this.Settle();
            Assert.True(this.client.Until(() => Player.Program.Find("ConsignmentCanvas/Content_Equip/[Jewel of Soul]") != null));
            // The wings filter must drop the jewel, so a filter that showed everything would fail
            // here.
            this.client.Click("ConsignmentCanvas/Wings_btn");
            this.Settle();
            Assert.True(this.client.Until(() => Player.Program.Find("ConsignmentCanvas/Content_Equip/[Jewel of Soul]") == null));

            // A lower-case part of the name must find "Jewel of Soul", so the search is checked to
            // work on part of a name in another case.
            this.client.Type("ConsignmentCanvas/InputField_Search", "soul");
            this.client.Click("ConsignmentCanvas/Btn_Search");
            this.Settle();
            Assert.True(this.client.Until(() => Player.Program.Find("ConsignmentCanvas/Content_Equip/[Jewel of Soul]") != null));
            this.client.Click("ConsignmentCanvas/Content_Equip/[Jewel of Soul]");
            this.client.Says("ConsignmentCanvas/BuyTipPanel/Tips_Text", "Bạn có muốn mua <color=red>Jewel of Soul</color> với giá <color=red>40 Wcoins</color> không?");
            this.client.Click("ConsignmentCanvas/BuyTipPanel/Btn_Y");
            this.client.WaitServerSaid("Arthur bought Jewel of Soul from Lancelot on the market", before);
            this.client.Says("HintCanvas/Text", "Purchase SuccessfulJewel of Soul");
            // Buying at 40 must leave 60 WCoins, so the role began with 100. Has(24014) shows the
            // jewel reached the backpack.
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_UCOIN == 60 && Has(24014)));
        }

        [Fact, Order(501)]
        public void BuyingForMoreWCoinsThanTheRoleHasIsRefused()
        {
            int before = this.client.ServerLines;
            this.client.Server("give Lancelot 24013");
            // The price of 500 is above the 60 WCoins left from the first test, so the buy must be
            // refused.
            this.client.Server("consign Lancelot 500");
            this.client.WaitServerSaid("Lancelot listed Jewel of Bless for 500 WCoins", before);
            this.client.Type("ConsignmentCanvas/InputField_Search", "bless");
            this.client.Click("ConsignmentCanvas/Btn_Search");
            this.Settle();
            Assert.True(this.client.Until(() => Player.Program.Find("ConsignmentCanvas/Content_Equip/[Jewel of Bless]") != null));
            this.client.Click("ConsignmentCanvas/Content_Equip/[Jewel of Bless]");
            this.client.Click("ConsignmentCanvas/BuyTipPanel/Btn_Y");
            this.client.Says("HintCanvas/Text", ErrorCode.ERROR_CONSIGNMENT_UCOIN_NOT_FIT.GetString());
            // Compared at once, after the hint: nothing may have been spent.
            Assert.Equal(60, this.Role.Property.ENTITY_PROP_UCOIN);
        }

        [Fact, Order(502)]
        public void ListAnItemAtAPriceAndTakeItBack()
        {
            // Consign_Toggle switches to listing, and the jewel bought in the first test is
            // dragged onto its list.
            this.client.Click("ConsignmentCanvas/Consign_Toggle");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24014)} ConsignmentCanvas/Scroll");
            // This first shelf click comes with the price field empty and brings only the hint.
            // The confirm panel follows the second click, with 70 typed.
            this.client.Click("ConsignmentCanvas/PutPanel/Btn_shelf");
            this.client.Says("HintCanvas/Text", "Đơn giá không được để trống");
            this.client.Type("ConsignmentCanvas/PutPanel/InputField_Price", "70");
            this.client.Click("ConsignmentCanvas/PutPanel/Btn_shelf");
            int before = this.client.ServerLines;
            this.client.Click("ConsignmentCanvas/PutTipPane/Btn_Y");
            this.client.WaitServerSaid("Arthur listed Jewel of Soul for 70 WCoins", before);
            // Once listed, the jewel leaves the backpack and shows among the role's own listings,
            // where Btn_Sold takes it back.
            Assert.True(this.client.Until(() => !Has(24014) && Player.Program.Find("ConsignmentCanvas/Content_ConsignEquip/[Jewel of Soul]/Btn_Sold") != null));
            this.client.Click("ConsignmentCanvas/Content_ConsignEquip/[Jewel of Soul]/Btn_Sold");
            this.client.WaitServerSaid("Arthur took back Jewel of Soul from the market", before);
            Assert.True(this.client.Until(() => Has(24014)));
            this.client.Click("KnapsackCanvas/CloseBtn");
        }
    }
}
