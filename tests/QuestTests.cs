using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>A bounty quest: given, counted as its monster is killed, and rewarded once complete.</summary>
    public partial class Jobs
    {
        [Fact, Order(800)]
        public void KillTheQuestsMonsterAndTakeTheReward()
        {
            int before = this.client.ServerLines;
            this.client.Server("quest Arthur 1");
            this.client.Says("MainCanvas/Task/Content/Item0/TaskText", "Kill Spider: 0/1");
            // Before it is complete the quest only leads the way: no reward is asked for.
            this.client.Click("MainCanvas/Task/Content/Item0");
            Assert.Null(this.client.ServerSaid("took the reward", before));

            this.client.Click("Monster_Spider");
            Assert.True(this.client.Until(() =>
            {
                this.client.Do("click MainCanvas/DRBtns/AttackBtn");
                this.client.Frames(30);
                return this.client.ServerSaid("Spider died", before) != null;
            }));
            this.client.Says("MainCanvas/Task/Content/Item0/TaskText", "Kill Spider: 1/1");
            long gold = Gold;
            this.client.Click("MainCanvas/Task/Content/Item0");
            this.client.WaitServerSaid("Arthur took the reward of Spider Hunt", before);
            Assert.True(this.client.Until(() => Gold == gold + 200));
        }
    }
}
