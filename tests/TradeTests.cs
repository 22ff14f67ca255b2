/*
 * These tests drive one player's client through a direct trade with the player Lancelot, a trade
 * cancelled first from each side, a stall opened in the safe area, and a purchase from Lancelot's
 * stall. Server commands make Lancelot act, and each check polls the client's shared global data
 * (the backpack items, the stall items, points and flags) until the expected state appears. Before
 * each action the test records the server's line count, so that the wait that follows looks only
 * at newer output. The tests run in a fixed order and build on one another: the last one sells
 * back what the first trade and the stall sale handed to Lancelot.
 */
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The trade jobs, with Lancelot, a player the server stand-in plays.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// True if any backpack item has this config id, whatever its position or count.
        /// </summary>
        private static bool Has(long configId) => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == configId);

        [Fact, Order(400)]
        public void TradeAnItemAndGoldForTheOtherPlayersItem()
        {
            this.client.Server("give Arthur 110000004");
            // The gift reaches the backpack asynchronously, so the test polls for it rather than
            // checking at once.
            Assert.True(this.client.Until(() => Has(110000004)));
            this.client.Click("ROLE_ELF");
            this.client.Shows("SelectOtherPlayerCanvas");
            this.client.Click("SelectOtherPlayerCanvas/joinZhanmengBtn");
            this.client.Shows("ExchangeCanvas");
            // Lancelot puts up the healing potion Arthur gave him, and confirms when Arthur does.
            int potions = GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 110000003);

            // The slot names in these grids follow an x_y pattern; 0_0 is the first slot of this
            // player's side.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(110000004)} ExchangeCanvas(Clone)/MyGridParent/0_0");
            this.client.Type("ExchangeCanvas(Clone)/mymoney", "50");
            this.client.Says("HintCanvas/Text", "Price change successful!");
            // The gold is read after the price is set and before confirming, so the final check
            // can require exactly 50 less.
            long gold = Gold;
            int before = this.client.ServerLines;
            this.client.Click("ExchangeCanvas(Clone)/Tog_Confirm");
            this.client.WaitServerSaid("Arthur and Lancelot traded", before);
            this.client.Says("HintCanvas/Text", "Trade completed");
            // All three conditions sit in one poll, so the test passes only when the item swap and
            // the gold change have all arrived.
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
            // An add the server refuses tells its reason.
            new Response_Add_Trade_Item_24209Handler().Handle(SessionComponent.Instance.Session_Game.session,
                    new Response_Add_Trade_Item_24209 { Error = (int)ErrorCode.ERROR_ITEM_DOES_NOT_EXIST, Message = "No such item" });
            // The hint must match the response's Message exactly.
            this.client.Says("HintCanvas/Text", "No such item");
            this.client.Click("KnapsackCanvas/CloseBtn");
            // The close is refused while an item still sits in the trade grid; the item is dragged
            // back to cell 7_5 before the second close is accepted.
            this.client.Says("HintCanvas/Text", "Please remove the items from the panel before closing");
            this.client.Do("drag ExchangeCanvas(Clone)/MyGridParent/1_0 KnapsackCanvas/Grids2/7_5");
            this.client.Click("KnapsackCanvas/CloseBtn");
            this.client.Says("HintCanvas/Text", "Trade ended");
            // The trade ends, and the item that was put up is back in the backpack.
            Assert.True(this.client.Until(() => !this.client.Visible("ExchangeCanvas") && Has(10010001)));

            // Lancelot asks, Arthur accepts, and Lancelot ends it.
            int before = this.client.ServerLines;
            this.client.Server("trade Lancelot Arthur");
            this.client.Shows("TipChangeCanvas");
            this.client.Click("TipChangeCanvas/yesbtn");
            // This waits until the server reports that the trade has started, before the exchange
            // panel is checked.
            this.client.WaitServerSaid("Lancelot and Arthur trade", before);
            this.client.Shows("ExchangeCanvas");
            // The first "Trade ended" has shrunk away before Lancelot ends this one, so the hint seen is his.
            Transform hint = Player.Program.Find("HintCanvas/Text").transform;
            // Unity's Vector3 equality is approximate, so a scale that is almost zero counts as
            // hidden.
            Assert.True(this.client.Until(() => hint.localScale == Vector3.zero));
            this.client.Server("endtrade Lancelot");
            // Requiring a non-zero scale as well as the text means a leftover hint that has
            // already shrunk away cannot pass.
            Assert.True(this.client.Until(() => hint.localScale != Vector3.zero && this.client.Text("HintCanvas/Text") == "Trade ended"));
            Assert.True(this.client.Until(() => !this.client.Visible("ExchangeCanvas")));
            // Nothing after the mark says the two traded, so ending the trade did not complete it.
            Assert.Null(this.client.ServerSaid("Arthur and Lancelot traded", before));
        }
    
        /// <summary>The backpack cell to drop an item of this size on, its centre over an area that no item covers.</summary>
        private static string FreeCell(int width = 1, int height = 1)
        {
            // The search runs from the highest rows and columns down to 0 and starts where the
            // item still fits inside the 8-by-8 grid.
            for (int y = 8 - height; y >= 0; y--)
            {
                for (int x = 8 - width; x >= 0; x--)
                {
                    // This is a half-open rectangle overlap test against every item's position and
                    // size.
                    if (!GlobalDataManager.KnapsackItems.Values.Any(i => x < i.PosInBackpackX + i.ITEM_VALUE_X && i.PosInBackpackX < x + width
                            && y < i.PosInBackpackY + i.ITEM_VALUE_Y && i.PosInBackpackY < y + height))
                    {
                        // For a 2-wide, 3-tall item whose first free origin is x=6, y=5, the cell
                        // returned is "6_6".
                        return $"{x + (width - 1) / 2}_{y + (height - 1) / 2}";
                    }
                }
            }
            // When no area is free, the caller ends up with a path that has no cell name.
            return null;
        }

        [Fact, Order(402)]
        public void RunAStallInTheSafeAreaAndSellToAnotherPlayer()
        {
            // The buttons for setting up a stall are used only after the safe-area flag turns
            // true.
            this.client.Do("tap 221 259");
            Assert.True(this.client.Until(() => GlobalDataManager.IsSafeArea));
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            this.client.Click("KnapsackCanvas/StallBtn");
            this.client.Shows("StallUpCanvas");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(10010001)} StallUpCanvas/bg/StallUpGridParent/1_0");
            // The price can't be left empty, nor be nought.
            this.client.Click("StallUpCanvas/Btn_y");
            this.client.Says("HintCanvas/Text", "price cannot be empty");
            this.client.Type("StallUpCanvas/PriceInput", "0");
            this.client.Click("StallUpCanvas/Btn_y");
            // "is null or 0" also accepts a role that has no stall entry yet, so a price of 0 must
            // leave nothing listed.
            Assert.True(GlobalDataManager.StallKnapsackItems.GetValueOrDefault(this.Role.Id)?.Count is null or 0);
            this.client.Type("StallUpCanvas/PriceInput", "25");
            this.client.Click("StallUpCanvas/Btn_y");
            Assert.True(this.client.Until(() => GlobalDataManager.StallKnapsackItems.GetValueOrDefault(this.Role.Id)?.Count == 1));
            this.client.Type("StallUpCanvas/StallUpNameInput", "Arthur's goods");
            int before = this.client.ServerLines;
            this.client.Click("StallUpCanvas/StallUpConfirmBtn");
            this.client.WaitServerSaid("Arthur opened the stall Arthur's goods", before);
            Assert.True(this.client.Until(() => GlobalDataManager.IsLocalRoleStallUp));

            long points = this.Role.Property.ENTITY_PROP_INTEGRAL;
            this.client.Server("buystall Lancelot Arthur");
            // This reuses the mark set before opening the stall; the sale line can only come
            // later.
            this.client.WaitServerSaid("Lancelot bought Short Sword from Arthur for 25 points", before);
            // Points rise by exactly the price of 25.
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_INTEGRAL == points + 25));
        }

        [Fact, Order(403)]
        public void BuyFromAnotherPlayersStallWithPointsEnough()
        {
            int before = this.client.ServerLines;
            // Lancelot puts up the potion he traded for, and the sword he bought.
            this.client.Server("stall Lancelot 30");
            this.client.Server("stall Lancelot 500");
            // Only the second command's line is awaited; the 500-point listing is used to find the
            // sword below.
            this.client.WaitServerSaid("Lancelot sells Short Sword for 500 points", before);
            Assert.True(this.client.Until(() => Player.Program.Find("ROLE_ELF/[Lancelot's stall]") != null));
            this.client.Click("ROLE_ELF");
            this.client.Shows("StallUpOtherPlayerCanvas");
            // The stall contents arrive after the panel opens, so this polls before the listing is
            // read.
            Assert.True(this.client.Until(() => GlobalDataManager.StallKnapsackItems.Values.SelectMany(l => l).Any(i => i.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP == 500)));
            KnapsackDataItem sword = GlobalDataManager.StallKnapsackItems.Values.SelectMany(l => l).First(i => i.ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP == 500);
            // The sword's own width and height are passed to FreeCell, so the drop cell has room
            // for it.
            this.client.Do($"drag StallUpOtherPlayerCanvas/bg/StallUpGridParent/1_1 KnapsackCanvas/Grids2/{FreeCell(sword.ITEM_VALUE_X, sword.ITEM_VALUE_Y)}");
            this.client.Says("HintCanvas/Text", "Insufficient points");
            // The potion takes one cell, so FreeCell's default 1-by-1 size is enough.
            this.client.Do($"drag StallUpOtherPlayerCanvas/bg/StallUpGridParent/0_0 KnapsackCanvas/Grids2/{FreeCell()}");
            this.client.WaitServerSaid("Arthur bought Large Healing Potion from Lancelot for 30 points", before);
            Assert.True(this.client.Until(() => Has(110000004)));
            // Closing the stall lets the role walk again.
            this.client.Click("StallUpOtherPlayerCanvas/CloseBtn");
            // Both conditions must hold together: the panel is gone and the role can move again.
            Assert.True(this.client.Until(() => !this.client.Visible("StallUpOtherPlayerCanvas") && GlobalDataManager.RoleCanMove));
        }
    }
}
