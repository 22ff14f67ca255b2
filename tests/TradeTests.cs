using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>The trade jobs, with Lancelot, a player the server stand-in plays.</summary>
    public partial class Jobs
    {
        private static bool Has(long configId) => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == configId);

        [Fact, Order(400)]
        public void TradeAnItemAndGoldForTheOtherPlayersItem()
        {
            this.client.Server("give Arthur 110000004");
            Assert.True(this.client.Until(() => Has(110000004)));
            this.client.Click("ROLE_ELF");
            this.client.Shows("SelectOtherPlayerCanvas");
            this.client.Click("SelectOtherPlayerCanvas/joinZhanmengBtn");
            this.client.Shows("ExchangeCanvas");
            // Lancelot puts up the healing potion Arthur gave him, and confirms when Arthur does.
            int potions = GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 110000003);

            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(110000004)} ExchangeCanvas(Clone)/MyGridParent/0_0");
            this.client.Type("ExchangeCanvas(Clone)/mymoney", "50");
            this.client.Says("HintCanvas/Text", "Price change successful!");
            long gold = Gold;
            int before = this.client.ServerLines;
            this.client.Click("ExchangeCanvas(Clone)/Tog_Confirm");
            this.client.WaitServerSaid("Arthur and Lancelot traded", before);
            this.client.Says("HintCanvas/Text", "Trade completed");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 110000003) == potions + 1 && !Has(110000004) && Gold == gold - 50));
        }

        [Fact, Order(401)]
        public void ATradeCancelledByEitherSideLeavesTheItemsWhereTheyWere()
        {
            // Arthur asks, and closes the backpack: the trade ends (with items put up, the backpack won't close).
            this.client.Click("ROLE_ELF");
            this.client.Click("SelectOtherPlayerCanvas/joinZhanmengBtn");
            this.client.Shows("ExchangeCanvas");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(10010001)} ExchangeCanvas(Clone)/MyGridParent/1_0");
            this.client.Click("KnapsackCanvas/CloseBtn");
            this.client.Says("HintCanvas/Text", "Please remove the items from the panel before closing");
            this.client.Do("drag ExchangeCanvas(Clone)/MyGridParent/1_0 KnapsackCanvas/Grids2/7_5");
            this.client.Click("KnapsackCanvas/CloseBtn");
            this.client.Says("HintCanvas/Text", "Trade ended");
            Assert.True(this.client.Until(() => !this.client.Visible("ExchangeCanvas") && Has(10010001)));

            // Lancelot asks, Arthur accepts, and Lancelot ends it.
            int before = this.client.ServerLines;
            this.client.Server("trade Lancelot Arthur");
            this.client.Shows("TipChangeCanvas");
            this.client.Click("TipChangeCanvas/yesbtn");
            this.client.WaitServerSaid("Lancelot and Arthur trade", before);
            this.client.Shows("ExchangeCanvas");
            this.client.Server("endtrade Lancelot");
            this.client.Says("HintCanvas/Text", "Trade ended");
            Assert.True(this.client.Until(() => !this.client.Visible("ExchangeCanvas")));
            Assert.Null(this.client.ServerSaid("Arthur and Lancelot traded", before));
        }
    }
}
