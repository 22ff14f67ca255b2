/*
 * Plays through a bounty quest, a dungeon entrance, the newcomer's blessing, a class change task
 * and a statue challenge. Server console commands set up levels, quests, spawns and dungeon state,
 * and the client's UI is clicked. Results are checked in the server log, the hint text and client
 * state such as the scene name, role level and pathfinding nodes. The tests depend on where the
 * previous one left the role, and several lower its level and set it back to 402 for the ones that
 * follow.
 */
using ETHotfix;
using UnityEngine;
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
            // The quest shows 0 of 1 kills as soon as the server hands it out.
            this.client.Says("MainCanvas/Task/Content/Item0/TaskText", "Kill Spider: 0/1");
            // Before it is complete the quest only leads the way: no reward is asked for.
            this.client.Click("MainCanvas/Task/Content/Item0");
            // ServerSaid returns null when no line since before contains the text, so this proves
            // the click asked for no reward.
            Assert.Null(this.client.ServerSaid("took the reward", before));

            this.client.Click("Monster_Spider");
            // Each round presses attack, runs thirty frames, then checks the log; Until repeats
            // this until the spider's death is logged, however many hits that takes.
            Assert.True(this.client.Until(() =>
            {
                this.client.Do("click MainCanvas/DRBtns/AttackBtn");
                this.client.Frames(30);
                return this.client.ServerSaid("Spider died", before) != null;
            }));
            this.client.Says("MainCanvas/Task/Content/Item0/TaskText", "Kill Spider: 1/1");
            // Gold is read only after the kill, so the check below sees just the reward's 200.
            long gold = Gold;
            this.client.Click("MainCanvas/Task/Content/Item0");
            this.client.WaitServerSaid("Arthur took the reward of Spider Hunt", before);
            this.client.Says("HintCanvas/Text", "Quest completed Obtained Goldx200  EXPx100");
            Assert.True(this.client.Until(() => Gold == gold + 200));
        }

        /// <summary>
        /// Opens the messenger's dialog and picks the XueSeChengBao entry, the dungeon whose scene
        /// name the next test expects; that test makes three attempts through this helper, each
        /// under a different condition.
        /// </summary>
        private void AskTheMessenger()
        {
            this.client.Click("NPC_Messenger");
            this.client.Shows("NPCFuBenCanvas");
            this.client.Click("NPCFuBenCanvas/tipWindow/XueSeChengBao");
        }

        [Fact, Order(810)]
        public void ADungeonIsEnteredOnlyWhileOpenAndAtItsLevelAndLeftWhenItCloses()
        {
            int before = this.client.ServerLines;
            this.client.Do("tap 269 241");
            // The role must stand within two units of the tapped point before the messenger is
            // clicked.
            Assert.True(this.client.Until(() => (this.Role.Transfrom.position - new Vector3(269, 0, 241)).magnitude < 2));
            // Before the entrance opens the client itself refuses.
            this.AskTheMessenger();
            this.client.Says("HintCanvas/Text", "Phó bản chưa mở");

            // Opens dungeon 1; dropping the role to level 10, below the 50 the refusal names,
            // means the server's level check is what refuses entry.
            this.client.Server("dungeon 1 60");
            this.client.Server("level Arthur 10 3");
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 10));
            this.AskTheMessenger();
            // This refusal comes from the server, unlike the closed-entrance one above, which
            // appears only as a hint.
            this.client.WaitServerSaid("Arthur can't enter dungeon 1: Level 50 is needed to enter", before);

            this.client.Server("level Arthur 402 3");
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 402));
            this.AskTheMessenger();
            this.client.Says("HintCanvas/Text", "Dungeon created successfully");
            // The scene change and the role's dungeon component must agree; the null-conditional
            // makes the check false rather than throwing while Role is null, and == true turns the
            // bool? into a plain bool.
            Assert.True(this.client.Until(() => SceneComponent.Instance.CurSceneName == MapNames.XueSeChengBao.ToString()
                    && this.Role?.GetComponent<RoleDungeonComponent>().InDungeon() == true));

            // Closing dungeon 1 sends the role back to the Lorencia main map; with == false, a
            // null Role does not count as having left.
            this.client.Server("dungeon 1 0");
            Assert.True(this.client.Until(() => SceneComponent.Instance.CurSceneName == MapNames.Lorencia_MainMap.ToString()
                    && this.Role?.GetComponent<RoleDungeonComponent>().InDungeon() == false));
        }

        [Fact, Order(811)]
        public void TheNewcomersBlessingIsOnlyForRolesBelowLevel150()
        {
            int before = this.client.ServerLines;
            // Tapped again until the role walks: it may still be coming back from the dungeon.
            Assert.True(this.client.Until(() =>
            {
                this.client.Do("tap 279 241");
                this.client.Frames(30);
                return (this.Role.Transfrom.position - new Vector3(279, 0, 241)).magnitude < 2;
            }));
            this.client.Click("NPC_Guide");
            this.client.Shows("NPCGetBuff");
            this.client.Click("NPCGetBuff/GetbuffBtn");
            // The role is still at level 402 from the dungeon test, so the blessing is refused,
            // and no server line may mention it.
            this.client.Says("HintCanvas/Text", "Cannot be claimed above level 150");
            Assert.Null(this.client.ServerSaid("newcomer's blessing", before));

            // Dropped to level 10, the role gets the blessing, shown as a buff icon; the level
            // then goes back to 402 for the tests that follow.
            this.client.Server("level Arthur 10 3");
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 10));
            this.client.Click("NPCGetBuff/GetbuffBtn");
            this.client.WaitServerSaid("Arthur asked for the newcomer's blessing: given", before);
            Assert.True(this.client.Until(() => Player.Program.Find("MainCanvas/Buff/content/[buff_newcomer]") != null));
            this.client.Click("NPCGetBuff/CloseBtn");
            this.client.Server("level Arthur 402 3");
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 402));
        }

        [Fact, Order(812)]
        public void AClassChangeTaskIsTakenFromItsLevelAndFinishedOnceItsMonsterIsKilled()
        {
            int before = this.client.ServerLines;
            this.client.Server("level Arthur 10 3");
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 10));
            this.client.Do("tap 281 251");
            Assert.True(this.client.Until(() => (this.Role.Transfrom.position - new Vector3(281, 0, 251)).magnitude < 2));
            this.client.Click("NPC_ClassMaster");
            // The refusal names 150, the level the task needs, while the role is at 10.
            this.client.Says("HintCanvas/Text", "Level too low (150) — cannot accept the quest");

            this.client.Server("level Arthur 402 3");
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 402));
            this.client.Click("NPC_ClassMaster");
            this.client.Says("CareerChangeCanvas/taskTitle", "First Class Change");
            this.client.Says("CareerChangeCanvas/monsterInfo", "Kill Spider 1 monsters\n");
            this.client.Click("CareerChangeCanvas/GetTaskBtn");
            this.client.WaitServerSaid("Arthur took the class change task First Class Change", before);
            // Once the task is taken, the counter is wrapped in color markup and shows 0 of 1
            // kills.
            this.client.Says("CareerChangeCanvas/monsterInfo", "Kill Spider <color=green>0</color>/1 monsters\n");
            // Not done before its monster is killed.
            this.client.Click("CareerChangeCanvas/CompleteBtn");
            // Before any kill, the complete button is refused with the text of the
            // quest-not-completed error.
            this.client.Says("HintCanvas/Text", ErrorCode.ERROR_QUEST_NOT_COMPLETED.GetString());

            // Spawns the spider the task counts, and the next line waits for it to appear.
            this.client.Server("boss 1 1 142 128 0");
            Assert.True(this.client.Until(() => Player.Program.Find("Monster_Spider") != null));
            this.client.Click("Monster_Spider");
            Assert.True(this.client.Until(() =>
            {
                this.client.Do("click MainCanvas/DRBtns/AttackBtn");
                this.client.Frames(30);
                return this.client.ServerSaid("Spider died", before) != null;
            }));
            // The kill shows in the hint as 1 of 1.
            this.client.Says("HintCanvas/Text", "Kill Spider <color=green>1</color>/1 monsters\n");
            long gold = Gold;
            // Gold is granted, and it must reach the client before the task is handed in.
            this.client.Server("gold Arthur 10000");
            Assert.True(this.client.Until(() => Gold >= gold + 10000));
            this.client.Click("NPC_ClassMaster");
            this.client.Click("CareerChangeCanvas/CompleteBtn");
            // Completing the task raises the class level to 4, as the server logs.
            this.client.WaitServerSaid("Arthur finished First Class Change: class level 4", before);
            this.client.Says("HintCanvas/Text", "Class change quest completed");
        }

        [Fact, Order(813)]
        public void AWokenStatueFencesTheRoleInUntilItsMonstersAreKilled()
        {
            int before = this.client.ServerLines;
            this.client.Server("statue Arthur 10045 143 124");
            Assert.True(this.client.Until(() => Player.Program.Find("NPC_Statue") != null));
            this.client.Click("NPC_Statue");
            this.client.Shows("DialogueCanvas");
            this.client.Click("DialogueCanvas/Kill");
            // The server sets the statue's task as 2 spiders within 60 seconds.
            this.client.WaitServerSaid("Arthur woke the statue: 2 Spider in 60 s", before);
            // The role is fenced by a LimitRoleMoveRange component, and the dialog must be closed
            // before the fight starts.
            Assert.True(this.client.Until(() => this.Role.GetComponent<LimitRoleMoveRange>() != null && Player.Program.Find("DialogueCanvas") == null));
            // The fence is the border of the cells around the statue.
            Assert.False(ETModel.AstarComponent.Instance.GetNode(137, 124).isWalkable);

            Assert.True(this.client.Until(() =>
            {
                // Monster_Spider is clicked every round so that a target is picked again once one
                // of the two spiders is dead.
                this.client.Do("click Monster_Spider");
                this.client.Do("click MainCanvas/DRBtns/AttackBtn");
                this.client.Frames(30);
                return this.client.ServerSaid("Arthur's treasure task is done", before) != null;
            }));
            this.client.Says("HintCanvas/Text", "Quest completed, free to move");
            // When the task is done, both the component and the blocked cell are gone, so the role
            // can walk out.
            Assert.Null(this.Role.GetComponent<LimitRoleMoveRange>());
            Assert.True(ETModel.AstarComponent.Instance.GetNode(137, 124).isWalkable);
        }
    }
}
