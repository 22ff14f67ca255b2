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
            // A build for the UpLown SDK: the phone SDK hands the game its sign-in token before the start screen.
            this.client.Init.e_SDK = ETModel.E_SDK.UpLown;
            ETModel.SDKMessageCallback.Instance.OnExternalMessage("LoginTokenqq-777");
            UGUIComponent.Instance.VisibleUI(UIType.AnnouncementCanvas);
            this.client.Click("AnnouncementCanvas/StartBtn");
            this.client.Shows("LoginCanvas");
            Assert.Null(Player.Program.Find("LoginCanvas/Login"));
            this.client.Click("LoginCanvas/SdkBtn");
            this.client.Shows("ChooseServerCanvas");
            int before = this.client.ServerLines;
            this.client.Server("roles sdk:qq-777");
            Assert.Equal("roles: ", this.client.WaitServerSaid("roles:", before));
        }
    }
}
