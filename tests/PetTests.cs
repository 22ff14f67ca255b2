/*
 * Drives the running client through its mount and pet features. Server console commands set up
 * state, the client's UI is clicked, and results are checked in the server's log lines and the
 * client's GlobalDataManager caches. Each step records ServerLines first so that WaitServerSaid
 * only matches lines logged after that point. Checks on the caches poll with Until rather than
 * asserting at once.
 */
using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>Mounts, ridden and got off with the main screen's mount toggle, and renewed; a dead pet revived at the trainer.</summary>
    public partial class Jobs
    {
        [Fact, Order(700)]
        public void RideAMountAndGetOff()
        {
            // With no mount the toggle isn't there to ride with.
            Assert.Null(Player.Program.Find("MainCanvas/DCenter/Tog_Mount"));
            this.client.Server("give Arthur 130300049");
            Assert.True(this.client.Until(() => Has(130300049)));
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            this.client.Click("KnapsackCanvas/CloseBtn");
            int before = this.client.ServerLines;
            this.client.Click("MainCanvas/DCenter/Tog_Mount");
            // The get-off wait below reuses this same before; that works because the ride line and
            // the get-off line differ in text.
            this.client.WaitServerSaid("Arthur rode Black Horse", before);
            // While the mount is ridden, the role's entry in MountsInfoDict holds 1; getting off
            // removes the entry altogether, as the check two lines down expects.
            Assert.True(this.client.Until(() => GlobalDataManager.MountsInfoDict.TryGetValue(this.Role.Id, out int mount) && mount == 1));
            this.client.Click("MainCanvas/DCenter/Tog_Mount");
            this.client.WaitServerSaid("Arthur got off Black Horse", before);
            Assert.True(this.client.Until(() => !GlobalDataManager.MountsInfoDict.ContainsKey(this.Role.Id)));
        }
    
        [Fact, Order(701)]
        public void ThePetTrainerRevivesOnlyADeadPet()
        {
            this.client.Server("givepet Arthur 1");
            // The role's pet list must hold exactly the one pet just given, which index 0 refers
            // to below.
            Assert.True(this.client.Until(() => GlobalDataManager.PetInfos.TryGetValue(this.Role.Id, out var pets) && pets.Count == 1));
            this.VisitNpc("NPC_Trainer", 247, 255);
            this.client.Shows("NPCXunShouShiCanvas");
            this.client.Click("NPCXunShouShiCanvas/tipWindow/PetFuHuoBtn");
            this.client.Says("HintCanvas/Text", "No dead pets currently");

            this.client.Server("killpet Arthur");
            // The server command kills that pet, and the client cache must show it dead before the
            // revive is tried.
            Assert.True(this.client.Until(() => !GlobalDataManager.PetInfos[this.Role.Id][0].IsAlive));
            // Gold is read after the kill and just before the revive, so the final check isolates
            // the revive's cost of 100 gold.
            long gold = Gold;
            int before = this.client.ServerLines;
            this.client.Click("NPCXunShouShiCanvas/tipWindow/PetFuHuoBtn");
            // The first click opens the pet list, and picking Item0, the dead pet, leads to the
            // revive that the server then logs.
            this.client.Click("NPCXunShouShiCanvas/PetList/PetContent/Item0");
            this.client.WaitServerSaid("Arthur's pet came back to life", before);
            this.client.Says("HintCanvas/Text", "Pet revived successfully");
            Assert.True(this.client.Until(() => GlobalDataManager.PetInfos[this.Role.Id][0].IsAlive && Gold == gold - 100));
        }

        [Fact, Order(702)]
        public void RenewAMountForWCoinsAtTheMountKeeper()
        {
            // 2,000,000 gold exchanged at the mall for 20 WCoins.
            this.client.Server("gold Arthur 2000000");
            this.client.Server("give Arthur 130300049");
            // The mark gives the horn an expiry, and that nonzero ITEM_VALUE_TILL_TIME is how the
            // next lines pick it out among the bag's items.
            this.client.Server("mark Arthur 130300049 days 3");
            Assert.True(this.client.Until(() => Gold >= 2000000 && GlobalDataManager.KnapsackItems.Values.Any(i => i.ITEM_VALUE_TILL_TIME != 0)));
            // The message is sent directly over the session, not through the mall's UI; two
            // million gold gives the 20 WCoins checked next, so each 1,000,000 gold buys 10.
            SessionComponent.Instance.SendMessage(new Mall_Request_Redeem_Sycee_By_Gold_36012 { MillionGoldNum = 2 });
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_SYCEE == 20));
            KnapsackDataItem horn = GlobalDataManager.KnapsackItems.Values.First(i => i.ITEM_VALUE_TILL_TIME != 0);
            // The id and old expiry are kept because the bag entry is looked up afresh after the
            // renewal.
            long hornId = horn.UUID, till = horn.ITEM_VALUE_TILL_TIME;
            this.VisitNpc("NPC_MountKeeper", 237, 253);
            this.client.Shows("PetXuFeiCanvas");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(horn)} PetXuFeiCanvas/xufeiKuang");
            this.client.Click("PetXuFeiCanvas/btns/0");
            this.client.Says("PetXuFeiCanvas/confirmPanel/confiemTxt", "Spend 20 WCoins to renew Black Horse Horn for 7 days");
            int before = this.client.ServerLines;
            this.client.Click("PetXuFeiCanvas/confirmPanel/btnYes");
            this.client.WaitServerSaid("Arthur renewed Black Horse Horn for 7 days", before);
            this.client.Says("HintCanvas/Text", "Gia hạn thành công!");
            // Seven days is 7 * 86400 = 604,800 seconds added to the old expiry, and the whole 20
            // WCoins are spent, leaving 0.
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems[hornId].ITEM_VALUE_TILL_TIME == till + 7 * 86400 && this.Role.Property.ENTITY_PROP_SYCEE == 0));

            // With the WCoins spent the client refuses another renewal.
            horn = GlobalDataManager.KnapsackItems[hornId];
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(horn)} PetXuFeiCanvas/xufeiKuang");
            this.client.Click("PetXuFeiCanvas/btns/0");
            this.client.Click("PetXuFeiCanvas/confirmPanel/btnYes");
            // Unlike the first renewal, no server line is awaited here; the refusal is checked
            // only as a hint.
            this.client.Says("HintCanvas/Text", "Not enough WCoins, please recharge");
            this.client.Click("PetXuFeiCanvas/confirmPanel/btnNo");
            this.client.Click("PetXuFeiCanvas/xufeiKuang");
            this.client.Click("KnapsackCanvas/CloseBtn");
            // The closing clicks must leave the renewal canvas gone from the scene.
            Assert.Null(Player.Program.Find("PetXuFeiCanvas"));
        }
    }
}
