/*
 * Drives the client's social features through its UI and a server console: world chat, team chat,
 * the chat refusals, friends, the enemy list, teams and a war alliance. Each job reads the
 * server's line count first and then waits for console lines after that mark, so only what its own
 * steps caused counts. Server commands such as "level", "banchat" or "befriend" set up the other
 * players and the states under test. The jobs share one client and the game's global state, and
 * each builds on the last: the first chat job leaves the chat canvas open for the second, which
 * closes it, and the friend job creates the Gawain the team job picks.
 */
using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>The social jobs: chat, friends, team, family, war alliance.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// Waits for the send button to turn interactable, then types into the input box and clicks
        /// send. It sends to whichever room the chat canvas has selected, so the team job uses it
        /// for the team room after pressing TroopsBtn.
        /// </summary>
        private void SayInTheWorld(string text)
        {
            // After a line the send button rests a while.
            Assert.True(this.client.Until(() => Player.Program.Find("ChatCanvas/Background/SendBtn").GetComponent<UnityEngine.UI.Button>().interactable));
            this.client.Type("ChatCanvas/Background/ChatInputBox", text);
            this.client.Click("ChatCanvas/Background/SendBtn");
        }

        [Fact, Order(600)]
        public void ChatInTheWorldRoom()
        {
            this.client.Click("MainCanvas/Chat/ChatBtn");
            this.client.Shows("ChatCanvas");
            // The mark is taken before sending, so the wait below cannot match an older line with
            // the same text.
            int before = this.client.ServerLines;
            this.SayInTheWorld("hello all");
            // The server echoes chat as "[room] name: text", and the world room is 1 here; the
            // team job checks the same format with the team room's id.
            this.client.WaitServerSaid("[1] Arthur: hello all", before);
            // The chat preview on the main canvas shows the newest line at Item0 and joins name
            // and text without a space, unlike the server's echo.
            this.client.Says("MainCanvas/Chat/Content/Item0/ContentText", "Arthur:hello all");
            // "say" makes Lancelot speak, so this step checks lines coming in from another player,
            // not only Arthur's own.
            this.client.Server("say Lancelot well met");
            this.client.Says("MainCanvas/Chat/Content/Item0/ContentText", "Lancelot:well met");
            // The full chat window tags world lines with a coloured [World] prefix; every Text
            // child is searched, so where the line sits in the list does not matter.
            Assert.Contains("<color=#00ff2b>[World]</color>Lancelot:well met",
                    Player.Program.Find("ChatCanvas/Background/Content").GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text));
            // The box is empty after a line: sending again sends nothing.
            Assert.True(this.client.Until(() => Player.Program.Find("ChatCanvas/Background/SendBtn").GetComponent<UnityEngine.UI.Button>().interactable));
            // The input box was cleared by the previous send, so this click sends an empty line
            // and must raise the hint instead.
            this.client.Click("ChatCanvas/Background/SendBtn");
            this.client.Says("HintCanvas/Text", "Cannot send empty message");
            // The hint shrinks away before the next job looks for it again.
            UnityEngine.Transform hint = Player.Program.Find("HintCanvas/Text").transform;
            Assert.True(this.client.Until(() => hint.localScale == UnityEngine.Vector3.zero));
        }

        [Fact, Order(601)]
        public void ChatIsRefusedWhenEmptyBelowLevelTwentyOrBanned()
        {
            // One mark for the whole job, so the check at the end can prove that none of the
            // refused lines reached the server.
            int before = this.client.ServerLines;
            // An empty string goes the same way as an empty box and is refused before anything is
            // sent.
            this.SayInTheWorld("");
            this.client.Says("HintCanvas/Text", "Cannot send empty message");
            // The last argument of "level" is the class level; the master job waits on
            // currRoleClassLevel == 3 after the same command.
            this.client.Server("level Arthur 10 3");
            // Waiting for the client's own level to change keeps the next send from being judged
            // against the old level.
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 10));
            this.SayInTheWorld("too young");
            this.client.Says("HintCanvas/Text", "Level lower than 20 Messaging locked until level！");
            // Level 402 passes the level rule, so the next refusal can only come from the ban.
            this.client.Server("level Arthur 402 3");
            this.client.Server("banchat Arthur 1");
            // Both the level and bantype must have reached the client before sending, or the
            // refusal could come from the wrong rule.
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 402 && GlobalDataManager.bantype == 1));
            this.SayInTheWorld("let me speak");
            this.client.Says("HintCanvas/Text", "You are banned from world chat");
            // The ban is lifted again so the team chat in a later job is not refused.
            this.client.Server("banchat Arthur 0");
            Assert.True(this.client.Until(() => GlobalDataManager.bantype == 0));
            // ServerSaid gives null when no line matches; the ?? looks for the second line only
            // when the first is absent, so Assert.Null passes only when neither refused text
            // reached the server.
            Assert.Null(this.client.ServerSaid("Arthur: too young", before) ?? this.client.ServerSaid("Arthur: let me speak", before));
            // Closes the chat canvas the previous job opened.
            this.client.Click("ChatCanvas/Background/QuitChatBtn");
        }
    
        [Fact, Order(602)]
        public void FindAFriendAcceptARequestBlockOneAndGoToAFriend()
        {
            this.client.Click("MainCanvas/DCenter/Frame_Friend_Test");
            this.client.Shows("FriendCanvas");
            // All the waits in this job share this one mark; each looks for a different line.
            int before = this.client.ServerLines;
            // "lance" finds Lancelot, so the search matches part of a name.
            this.client.Type("FriendCanvas/Background/InputField", "lance");
            this.client.Click("FriendCanvas/Background/SearchBtn");
            this.client.Says("FriendCanvas/AddForBox/NameText ", "Lancelot");
            this.client.Click("FriendCanvas/AddForBox/AddFriendBtn");
            // The request is accepted on the server side at once, so friendship follows the click
            // without Lancelot doing anything.
            this.client.WaitServerSaid("Arthur and Lancelot are friends", before);
            // Friend list entries are named "[name]", which is how every later step finds a row
            // and its buttons.
            Assert.True(this.client.Until(() => Player.Program.Find("FriendCanvas/Background/Content/[Lancelot]") != null));

            // Gawain asks, and Arthur takes him on.
            this.client.Server("bot Gawain 0 1 126 134");
            // "befriend" sends a request from Gawain to Arthur, which the client receives as a
            // pending request.
            this.client.Server("befriend Gawain Arthur");
            // Waits for both the apply-list button and exactly one pending request, so the click
            // below opens a list that holds Gawain.
            Assert.True(this.client.Until(() => Player.Program.Find("FriendCanvas/Background/ApplyForListBtn") != null && FriendRequests() == 1));
            this.client.Click("FriendCanvas/Background/ApplyForListBtn");
            // The OK button in Gawain's row accepts his request.
            this.client.Click("FriendCanvas/ApplyForBox/Content/[Gawain]/OkBtn");
            this.client.WaitServerSaid("Arthur and Gawain are friends", before);
            Assert.True(this.client.Until(() => Player.Program.Find("FriendCanvas/Background/Content/[Gawain]") != null));

            // DefriendBtn blocks Gawain but leaves him in the list; only DeleteBtn below removes
            // the row.
            this.client.Click("FriendCanvas/Background/Content/[Gawain]/DefriendBtn");
            this.client.WaitServerSaid("Arthur blocked Gawain", before);
            this.client.Click("FriendCanvas/Background/Content/[Gawain]/DeleteBtn");
            this.client.WaitServerSaid("Arthur and Gawain are no longer friends", before);
            // The row goes only after the server has dropped the friendship and the client has
            // rebuilt the list.
            Assert.True(this.client.Until(() => Player.Program.Find("FriendCanvas/Background/Content/[Gawain]") == null));

            // TransmitBtn moves Arthur to the friend's map and place; Lancelot stays on the list
            // for the enemy and team jobs.
            this.client.Click("FriendCanvas/Background/Content/[Lancelot]/TransmitBtn");
            this.client.WaitServerSaid("Arthur went to Lancelot on map 1", before);
            // The label pairs the map name with Arthur's grid cell, here the cell next to Lancelot
            // on map 1.
            this.client.Says("MainCanvas/LTImage/Text", "Lorencia_MainMap:(128,130)");
        }

        [Fact, Order(603)]
        public void FormATeamTalkInItAndPartWays()
        {
            int before = this.client.ServerLines;
            // The wizard model in the scene is Gawain's; Arthur has to be near enough for it to be
            // loaded before it can be clicked.
            Assert.True(this.client.Until(() => Player.Program.Find("ROLE_WIZARD") != null));
            // Clicking another player's model selects him and opens SelectOtherPlayerCanvas.
            this.client.Click("ROLE_WIZARD");
            this.client.Shows("SelectOtherPlayerCanvas");
            // groupBtn invites the selected player; the server makes Gawain accept, so Arthur
            // becomes captain.
            this.client.Click("SelectOtherPlayerCanvas/groupBtn");
            this.client.WaitServerSaid("Gawain joined Arthur's team", before);
            this.client.Says("HintCanvas/Text", "Player <color=white>Gawain</color>Accepted party invite");
            // The ?. keeps the check false, not failing, while no team has arrived; the row under
            // LeftPanel shows the member.
            Assert.True(this.client.Until(() => GlobalDataManager.myStatusInTeam?.IsCaptain == true && Player.Program.Find("MainCanvas/LeftPanel/[Gawain]") != null));

            this.client.Click("MainCanvas/Chat/ChatBtn");
            // TroopsBtn switches the chat canvas to the team room, so the send below goes there
            // despite the helper's name.
            this.client.Click("ChatCanvas/Background/TroopsBtn");
            this.SayInTheWorld("ready");
            // TeamChatRoomID is read at this point, after the team exists, so the expected echo
            // carries the team room's id.
            this.client.WaitServerSaid($"[{GlobalDataManager.TeamChatRoomID}] Arthur: ready", before);
            this.client.Click("ChatCanvas/Background/QuitChatBtn");

            // The captain puts Gawain out, and the team is no more.
            this.client.Click("MainCanvas/LeftPanel/[Gawain]/CloseBtn");
            // As captain, Arthur's close button on a member's row puts that member out.
            this.client.WaitServerSaid("Gawain left the team", before);
            // A null status means the client holds no team; with Gawain gone, the team of two is
            // dissolved.
            Assert.True(this.client.Until(() => GlobalDataManager.myStatusInTeam == null));

            // Gawain invites Arthur, who says yes, then leaves.
            this.client.Server("teaminvite Gawain Arthur");
            // An invitation from another player appears as a tip window on the main canvas, not as
            // a dialog.
            this.client.Says("MainCanvas/LTImage/tipWindow/tipText", "Gawain invites you to join team");
            this.client.Click("MainCanvas/LTImage/tipWindow/yesBtn");
            // The server echoes the join from Gawain's side, since the team is his.
            this.client.WaitServerSaid("Arthur joined Gawain's team", before);
            // IsCaptain == false tells a member from a player without a team, whose status is
            // null.
            Assert.True(this.client.Until(() => GlobalDataManager.myStatusInTeam?.IsCaptain == false && Player.Program.Find("MainCanvas/LeftPanel/[Gawain]") != null));
            // As a member, the close button on the captain's row takes Arthur out of the team.
            this.client.Click("MainCanvas/LeftPanel/[Gawain]/CloseBtn");
            Assert.True(this.client.Until(() => GlobalDataManager.myStatusInTeam == null));
        }

        [Fact, Order(604)]
        public void AKillerIsAnEnemyWithARedNameUntilTakenOffTheList()
        {
            // The mark comes before the kill, so the revive line cannot be an older one.
            int before = this.client.ServerLines;
            // "pk" makes Lancelot kill Arthur, which makes Lancelot Arthur's enemy.
            this.client.Server("pk Lancelot Arthur");
            Assert.True(this.client.Until(() => this.Role.IsDie));
            this.client.WaitServerSaid("Arthur came back to life", before);
            // Both checks are needed: IsDie alone could clear before the role has health again.
            Assert.True(this.client.Until(() => !this.Role.IsDie && this.Role.Property.ENTITY_PROP_HP > 0));
            // The killer's name is red for those who see him.
            Assert.True(this.client.Until(() => UnitEntityComponent.Instance.units.Values.OfType<RoleEntity>().FirstOrDefault(r => r.RoleName == "Lancelot")?.redNameTime >= RoleEntity.minRedNameTime));

            // The friend button is reachable only with the menu open, so the menu button is
            // clicked just when the friend button cannot be found.
            if (Player.Program.Find("MainCanvas/DCenter/Frame_Friend_Test") == null)
            {
                this.client.Click("MainCanvas/DCenter/Frame_Menu_Test");
            }
            this.client.Click("MainCanvas/DCenter/Frame_Friend_Test");
            // ChouRenBtn switches the friend canvas to the enemy list, where the killer has been
            // placed with no step by Arthur.
            this.client.Click("FriendCanvas/Background/ChouRenBtn");
            Assert.True(this.client.Until(() => Player.Program.Find("FriendCanvas/Background/Content/[Lancelot]") != null));
            // The enemy row's DeleteBtn takes Lancelot off the enemy list, which the server
            // reports.
            this.client.Click("FriendCanvas/Background/Content/[Lancelot]/DeleteBtn");
            this.client.WaitServerSaid("Arthur took Lancelot off the enemy list", before);
            // The friend canvas is closed so the alliance job starts from the main canvas.
            this.client.Click("FriendCanvas/CloseButton");
        }

        [Fact, Order(605)]
        public void FoundAWarAllianceAppointAMemberAndDisbandIt()
        {
            this.VisitNpc("NPC_Keeper", 251, 261);
            // The keeper's dialog opens the war alliance canvas.
            this.client.Shows("WarAllianceCanvas");
            this.client.Click("WarAllianceCanvas/bg/Create/CreateBtn");
            // A name is 2 to 10 letters or digits.
            this.client.Type("WarAllianceCanvas/bg/GenIcon/GenIconInputField", "X");
            // One letter is under the two-letter minimum, so Next raises the name error window,
            // which the next line dismisses.
            this.client.Click("WarAllianceCanvas/bg/GenIcon/GenIconNextBtn");
            this.client.Click("WarAllianceCanvas/Win/InputNameError/ConfirmBtn");
            this.client.Type("WarAllianceCanvas/bg/GenIcon/GenIconInputField", "RoundTable");
            this.client.Click("WarAllianceCanvas/bg/GenIcon/GenIconNextBtn");
            // The mark comes after the name steps, so only the founding and later lines are looked
            // for.
            int before = this.client.ServerLines;
            this.client.Click("WarAllianceCanvas/bg/StartCreate/StartCreateNextBtn");
            this.client.WaitServerSaid("Arthur founded the alliance RoundTable", before);
            // AllianceId stays 0 until the client has the new alliance's info, so later tabs show
            // its data.
            Assert.True(this.client.Until(() => this.Role.GetComponent<RoleWarAllianceComponent>().Info.AllianceId != 0));

            // "joinalliance" adds Lancelot to Arthur's alliance with no request through the UI.
            this.client.Server("joinalliance Lancelot Arthur");
            this.client.WaitServerSaid("Lancelot joined the alliance RoundTable", before);
            // TeamBtn shows the member list, whose rows are named "[name]" like the friend list.
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/TeamBtn");
            Assert.True(this.client.Until(() => Player.Program.Find("WarAllianceCanvas/bg/WarAlliance/Second/TeamInfoList/Viewport/Content/[Lancelot]") != null));
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/Second/TeamInfoList/Viewport/Content/[Lancelot]");
            // Selecting the row first is needed: Appoint and Kick act on the selected member.
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/Second/AppointBtn");
            // Confirming the job window without changing the choice appoints Lancelot as
            // DeputyLeader, as the server line below shows.
            this.client.Click("WarAllianceCanvas/Win/SetJob/ConfirmBtn");
            this.client.WaitServerSaid("Arthur appointed Lancelot as DeputyLeader", before);
            this.client.Says("WarAllianceCanvas/Win/InputNameError/Text2", "'Lancelot' đã được bổ nhiệm Phó bang chủ");
            this.client.Click("WarAllianceCanvas/Win/InputNameError/ConfirmBtn");

            // Lancelot is put out, and the list the server gives no longer holds him.
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/Second/TeamInfoList/Viewport/Content/[Lancelot]");
            // The kick asks for a confirmation in the ApplyJoin window, the same window the
            // disband step confirms in.
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/Second/KickOutBtn");
            this.client.Click("WarAllianceCanvas/Win/ApplyJoin/ConfirmBtn");
            this.client.WaitServerSaid("Arthur put Lancelot out of the alliance RoundTable", before);
            this.client.Says("WarAllianceCanvas/Win/InputNameError/Text2", "'Lancelot' đã bị đuổi khỏi bang");
            this.client.Click("WarAllianceCanvas/Win/InputNameError/ConfirmBtn");
            // TeamBtn is pressed again so the member list is asked for anew after the kick.
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/TeamBtn");
            this.Settle();
            // A single look after Settle rather than an Until, so the check reads the list that
            // the repeated TeamBtn brought.
            Assert.Null(Player.Program.Find("WarAllianceCanvas/bg/WarAlliance/Second/TeamInfoList/Viewport/Content/[Lancelot]"));

            // WABtn returns to the first page, where the disband button is.
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/WABtn");
            this.client.Click("WarAllianceCanvas/bg/WarAlliance/First/First_DisbandBtn");
            // The disband also asks for a confirmation in the ApplyJoin window.
            this.client.Click("WarAllianceCanvas/Win/ApplyJoin/ConfirmBtn");
            this.client.WaitServerSaid("Arthur disbanded the alliance RoundTable", before);
            this.client.Says("WarAllianceCanvas/Win/InputNameError/Text2", "Giải tán bang thành công!");
            this.client.Click("WarAllianceCanvas/Win/InputNameError/ConfirmBtn");
        }

        /// <summary>
        /// Counts the pending friend requests kept in the FriendsData singleton's AskFriends.
        /// </summary>
        private static int FriendRequests() => ETHotfix.SimpleSingleton<Assets.Hotfix.Miracle.Common.DataComponent.FriendsData>.Instance.AskFriends.Count;
    }
}
