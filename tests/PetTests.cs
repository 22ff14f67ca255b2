using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>Mounts, ridden and got off with the main screen's mount toggle; a dead pet revived at the trainer.</summary>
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
            this.client.WaitServerSaid("Arthur rode Black Horse", before);
            Assert.True(this.client.Until(() => GlobalDataManager.MountsInfoDict.TryGetValue(this.Role.Id, out int mount) && mount == 1));
            this.client.Click("MainCanvas/DCenter/Tog_Mount");
            this.client.WaitServerSaid("Arthur got off Black Horse", before);
            Assert.True(this.client.Until(() => !GlobalDataManager.MountsInfoDict.ContainsKey(this.Role.Id)));
        }
    
        [Fact, Order(701)]
        public void ThePetTrainerRevivesOnlyADeadPet()
        {
            this.client.Server("givepet Arthur 1");
            Assert.True(this.client.Until(() => GlobalDataManager.PetInfos.TryGetValue(this.Role.Id, out var pets) && pets.Count == 1));
            this.VisitNpc("NPC_Trainer", 247, 255);
            this.client.Shows("NPCXunShouShiCanvas");
            this.client.Click("NPCXunShouShiCanvas/tipWindow/PetFuHuoBtn");
            this.client.Says("HintCanvas/Text", "No dead pets currently");

            this.client.Server("killpet Arthur");
            Assert.True(this.client.Until(() => !GlobalDataManager.PetInfos[this.Role.Id][0].IsAlive));
            long gold = Gold;
            int before = this.client.ServerLines;
            this.client.Click("NPCXunShouShiCanvas/tipWindow/PetFuHuoBtn");
            this.client.Click("NPCXunShouShiCanvas/PetList/PetContent/Item0");
            this.client.WaitServerSaid("Arthur's pet came back to life", before);
            this.client.Says("HintCanvas/Text", "Pet revived successfully");
            Assert.True(this.client.Until(() => GlobalDataManager.PetInfos[this.Role.Id][0].IsAlive && Gold == gold - 100));
        }
    }
}
