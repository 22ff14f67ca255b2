/*
 * Walks the client from the start screen into the world as a new user: the sign-in refusals,
 * registering with a phone code read off the server's console, the real-name check, a password
 * reset, zone and line choice, role creation, the heartbeat, a line switch, reconnection and
 * switching roles. Each job leaves the screens where the next one starts, so they run in their
 * Order numbers. One Client, from the "Program" collection, is shared by every partial file of
 * Jobs, so roles, lines and canvases carry over. The account is the phone number throughout:
 * registered with secret1, reset to secret2 and signed in with that afterwards.
 */
using System.Linq;
using ETHotfix;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The jobs from the start to the world, in the order a user goes through them.</summary>
    [Collection("Program")]
    public partial class Jobs
    {
        /// <summary>
        /// The account name for every sign-in, the number the codes go to, and the name the
        /// server's heartbeat and role lines carry.
        /// </summary>
        private const string Phone = "13800000001";
        /// <summary>
        /// The one client every job drives; the partial files share it.
        /// </summary>
        private readonly Client client;

        /// <summary>
        /// xUnit passes the Client of the "Program" collection, so all jobs act on one running
        /// program rather than a fresh one each.
        /// </summary>
        public Jobs(Client client)
        {
            this.client = client;
        }

        /// <summary>
        /// Types both fields and clicks enter without waiting; the caller checks what the sign-in
        /// led to.
        /// </summary>
        private void SignIn(string account, string password)
        {
            this.client.Type("LoginCanvas/Login/LoginAccountInput", account);
            this.client.Type("LoginCanvas/Login/LoginPasswordInput", password);
            this.client.Click("LoginCanvas/Login/LoginEnterBtn");
        }

        /// <summary>Asks for a phone code on a panel (Register or ResterPassWorld), reads it off the server's console and types it.</summary>
        private void TypePhoneCode(string panel, string password)
        {
            this.client.Type($"LoginCanvas/{panel}/RegisterAccount", Phone);
            this.client.Type($"LoginCanvas/{panel}/RegisterPassword", password);
            // The mark comes before the code is asked for, so the wait below cannot pick up an
            // older code.
            int before = this.client.ServerLines;
            this.client.Click($"LoginCanvas/{panel}/btnAutoCode");
            // The server prints the sent text on its console; the code is its last space-separated
            // word.
            string sms = this.client.WaitServerSaid($"SMS to {Phone}", before);
            this.client.Type($"LoginCanvas/{panel}/AutoCode", sms.Split(' ').Last());
        }

        [Fact, Order(1)]
        public void StartShowsTheLoginAndRunsTheHotfixEveryFrame()
        {
            // The announcement screen comes first and its start button leads to the login.
            this.client.Shows("AnnouncementCanvas");
            this.client.Click("AnnouncementCanvas/StartBtn");
            this.client.Shows("LoginCanvas");
            // Runs 60 frames, which the next check reads as one second at 60 frames a second.
            this.client.Frames(60);
            // PingComponent counts the frames its Update sees: one second of frames at 60 a second.
            Assert.Equal(60, PingComponent.Fps, 1);
        }

        [Fact, Order(2)]
        public void SigningInWithAnEmptyAccountIsRefusedWithTheCodesNotice()
        {
            // Both fields empty: the client refuses before sending anything and shows its notice.
            this.SignIn("", "");
            this.client.Says("ConfirmCanvas/tipTxt", "Account or password is empty. Please enter your accoun");
            // The notice must be dismissed or it would cover the login for the next job.
            this.client.Click("ConfirmCanvas/btnYes");
        }

        [Fact, Order(3)]
        public void RegisterWithThePhoneCodeThenPassTheRealNameCheck()
        {
            // Opens the Register panel, which TypePhoneCode fills.
            this.client.Click("LoginCanvas/Login/LoginRegisterBtn");
            this.TypePhoneCode("Register", "secret1");
            // The register button is pressed only after the code is typed, since registration
            // needs it.
            this.client.Click("LoginCanvas/Register/RegisterReigsterBtn");
            this.client.Says("ConfirmCanvas/tipTxt", "Registration successful！");
            this.client.Click("ConfirmCanvas/btnYes");
            // After registering, the login's account field already holds the phone number.
            Assert.Equal(Phone, Player.Program.Find("LoginCanvas/Login/LoginAccountInput").GetComponent<UnityEngine.UI.InputField>().text);

            // A new account has no real name yet: signing in opens the real-name panel.
            this.SignIn(Phone, "secret1");
            // The real-name panel appears in place of the zone list for an account without a real
            // name.
            Assert.True(this.client.Until(() => Player.Program.Find("LoginCanvas/RealName") != null));
            this.client.Type("LoginCanvas/RealName/Name", "Li Lei");
            this.client.Type("LoginCanvas/RealName/IdNum", "110101199001011234");
            // btnTiJiao submits the name and id number.
            this.client.Click("LoginCanvas/RealName/btnTiJiao");
            this.client.Says("ConfirmCanvas/tipTxt", "Real-name verification completed!");
            this.client.Click("ConfirmCanvas/btnYes");
            // After the check, the client returns to the login panel, so the account still has to
            // sign in.
            Assert.NotNull(Player.Program.Find("LoginCanvas/Login"));
        }

        [Fact, Order(4)]
        public void AWrongPasswordIsRefusedWithItsNotice()
        {
            // The account exists but the password is wrong, so the refusal comes from the server
            // as a hint.
            this.SignIn(Phone, "wrong");
            this.client.Says("HintCanvas/Text", "Sai tài khoản hoặc mật khẩu");
            // A refused sign-in keeps the login canvas on screen.
            Assert.True(this.client.Visible("LoginCanvas"));
        }

        [Fact, Order(5)]
        public void ResetThePasswordWithAPhoneCode()
        {
            // The reset panel reuses the register panel's field names, so TypePhoneCode serves
            // both.
            this.client.Click("LoginCanvas/Login/RestPassWorldbtn");
            this.TypePhoneCode("ResterPassWorld", "secret2");
            // Only the reset panel has a confirmation field, which must match the new password.
            this.client.Type("LoginCanvas/ResterPassWorld/RegisterConfim", "secret2");
            this.client.Click("LoginCanvas/ResterPassWorld/RegisterReigsterBtn");
            this.client.Says("ConfirmCanvas/tipTxt", "Password reset successfully");
            this.client.Click("ConfirmCanvas/btnYes");
        }

        [Fact, Order(6)]
        public void SignInLeadsToTheZonesAndALineToTheRoles()
        {
            // The new password from the reset job signs in.
            this.SignIn(Phone, "secret2");
            this.client.Shows("ChooseServerCanvas");
            // Zone Item0 is Lorencia.
            this.client.Says("ChooseServerCanvas/ZoneContent/Item0/Label", "Lorencia");
            // The lines open once the list server has told their status.
            Assert.True(this.client.Until(() => GlobalDataManager.serverList[1].AllLineInfo[0].CanConnect()));
            this.client.Click("ChooseServerCanvas/ZoneContent/Item0");
            this.client.Says("ChooseServerCanvas/LineContent/Item0/Label", "Line 1");
            this.client.Click("ChooseServerCanvas/LineContent/Item0");
            // Choosing a line leads to the role list, empty for a new account.
            this.client.Shows("ChooseRoleCanvas");
        }

        [Fact, Order(7)]
        public void CreateARoleAndEnterTheWorld()
        {
            // CreateBtn leads to role creation; the class toggle picks the role's class.
            this.client.Click("ChooseRoleCanvas/CreateBtn");
            this.client.Shows("CreateRoleCanvas");
            this.client.Click("CreateRoleCanvas/Toggroups/Wizard");
            this.client.Type("CreateRoleCanvas/NameInputField", "Merlin");
            // Starting a new role enters the world directly, without going back to the role list.
            this.client.Click("CreateRoleCanvas/StartBtn");
            this.client.Shows("MainCanvas");
            // Both the local role's name and the loaded scene are checked, so a main canvas over
            // the wrong scene would fail.
            Assert.Equal("Merlin", UnitEntityComponent.Instance.LocalRole.RoleName);
            Assert.Equal(MapNames.Lorencia_MainMap.ToString(), SceneComponent.Instance.CurSceneName);
        }

        [Fact, Order(8)]
        public void AHeartbeatGoesOutAfterTenSecondsOfGameTime()
        {
            int before = this.client.ServerLines;
            // 11 × 60 = 660 frames, eleven seconds at 60 a second, just past the ten seconds of
            // game time the heartbeat waits.
            this.client.Frames(11 * 60);
            this.client.WaitServerSaid("heartbeat from " + Phone, before);
        }
    
        [Fact, Order(9)]
        public void SwitchToTheOtherLine()
        {
            this.client.Click("MainCanvas/ServerLine/lineBtn");
            this.client.Says("MainCanvas/ServerLine/LinePanel/allLine/Item0/Text", "Line 2");
            this.client.Click("MainCanvas/ServerLine/LinePanel/allLine/Item0");
            // Changing line reconnects the session, hence the reconnection hint.
            this.client.Says("HintCanvas/Text", "Reconnection successful");
            this.client.Says("MainCanvas/ServerLine/Text", "Line 2");
            Assert.Equal(1, GlobalDataManager.currServerLine.LineID);
        }

        [Fact, Order(10)]
        public void ALostSessionReconnects()
        {
            // "drop" closes Merlin's session on the server side, without the client asking.
            this.client.Server("drop Merlin");
            // The wait makes sure the client has noticed the loss before the reconnect is timed.
            Assert.True(this.client.Until(() => !SessionComponent.Instance.IsSessionAlive()));
            // The mark comes after the drop, so only the entry of the new session counts.
            int before = this.client.ServerLines;
            // The same eleven seconds of frames as the heartbeat job are allowed for the
            // reconnection.
            this.client.Frames(11 * 60);
            this.client.Says("HintCanvas/Text", "Reconnection successful");
            this.client.WaitServerSaid("Merlin entered map", before);
        }

        /// <summary>
        /// Goes from the world back to the role list through the settings canvas.
        /// </summary>
        private void SwitchRole()
        {
            // The menu stays open from the last time it was opened.
            if (Player.Program.Find("MainCanvas/DCenter/Frame_Setting_Test") == null)
            {
                this.client.Click("MainCanvas/DCenter/Frame_Menu_Test");
            }
            // The settings button opens GameSetCanvas, whose change-role button leads to the role
            // list.
            this.client.Click("MainCanvas/DCenter/Frame_Setting_Test");
            this.client.Shows("GameSetCanvas");
            this.client.Click("GameSetCanvas/ChangeRoleBtn");
            this.client.Shows("ChooseRoleCanvas");
        }

        [Fact, Order(11)]
        public void SwitchRoleListsTheRolesAndADeletedOneGoes()
        {
            // Arthur the knight is created as a second role, the one every world job plays.
            this.SwitchRole();
            this.client.Click("ChooseRoleCanvas/CreateBtn");
            this.client.Click("CreateRoleCanvas/Toggroups/Knight");
            this.client.Type("CreateRoleCanvas/NameInputField", "Arthur");
            this.client.Click("CreateRoleCanvas/StartBtn");
            this.client.Shows("MainCanvas");
            // Back on the role list, both roles' models must be in the scene before one can be
            // selected.
            this.SwitchRole();
            Assert.True(this.client.Until(() => Player.Program.Find("ROLE_WIZARD") != null && Player.Program.Find("ROLE_KNIGHT") != null));
            // The archive lists both roles by name, Merlin first and Arthur second.
            Assert.Equal(new[] { "Merlin", "Arthur" }, GlobalDataManager.RoleArchiveInfo.Values.Select(r => r.Name));

            // Selecting the wizard model makes DelBtn act on Merlin; the confirmation dialog must
            // be accepted.
            this.client.Click("ROLE_WIZARD");
            this.client.Click("ChooseRoleCanvas/DelBtn");
            this.client.Click("ConfirmCanvas/btnYes");
            // Merlin's model goes once the deletion is done.
            Assert.True(this.client.Until(() => Player.Program.Find("ROLE_WIZARD") == null));
            this.client.Click("ROLE_KNIGHT");
            this.client.Click("ChooseRoleCanvas/StartBtn");
            // The ?. keeps the check false while no local role has been loaded.
            Assert.True(this.client.Until(() => UnitEntityComponent.Instance.LocalRole?.RoleName == "Arthur"));
            this.client.Shows("MainCanvas");
            int before = this.client.ServerLines;
            // "roles" prints the account's roles on the server; after the deletion only Arthur is
            // left.
            this.client.Server("roles " + Phone);
            Assert.Equal("roles: Arthur", this.client.WaitServerSaid("roles:", before));
        }
    }
}
