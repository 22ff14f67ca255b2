using ETHotfix;
using Xunit;

namespace Tests
{
    public partial class Jobs
    {
        [Fact, Order(900)]
        public void ABanNoticeShowsTheReason()
        {
            this.client.Server("ban Arthur cheating");
            this.client.Shows("BanCanvas");
            this.client.Says("BanCanvas/BanWin/Image/Scene/Text_content", "Violation detected in the game\ncheating");
        }

        [Fact, Order(950)]
        public void SignInThroughThePhoneSdk()
        {
            // A build for the UpLown SDK: the phone signs its user in and hands the game the token that SdkBtn signs in with.
            using Restarted uplown = new Restarted("--sdk UpLown");
            uplown.When("AnnouncementCanvas", "click AnnouncementCanvas/StartBtn");
            uplown.When("SdkBtn (button)", "click LoginCanvas/SdkBtn");
            uplown.When("ChooseServerCanvas");
            int before = this.client.ServerLines;
            this.client.Server("roles sdk:phone");
            Assert.Equal("roles: ", this.client.WaitServerSaid("roles:", before));
        }
    }
}
