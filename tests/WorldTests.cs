/*
 * Plays the world as Arthur the knight: walking by tap and by key, putting a skill on the bar and
 * casting it, attacking until a monster dies, auto battle, a buff, spending attribute points, the
 * mini-map and teleport menu, a boss's coming and master talents. Steps go through the client's
 * clicks, taps and keys, and results are read from server console lines after a mark, from scene
 * objects found by name and from the local role's properties. The jobs run in their Order numbers
 * and use one another's leftovers: the spider selected in the skill job is the one the attack job
 * kills, and the master job leaves Arthur at level 402.
 */
using System.Linq;
using ETHotfix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The jobs in the world, as Arthur the knight, on the map the way in left him on.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// Read afresh each time, since switching roles or maps can replace the local role object.
        /// </summary>
        private RoleEntity Role => UnitEntityComponent.Instance.LocalRole;

        [Fact, Order(100)]
        public void TapTheGroundAndTheRoleWalksThere()
        {
            // The mark comes before the tap, so the move line found is this one.
            int before = this.client.ServerLines;
            // Grid cell (120, 125) is centred on world point (241, 251), which the camera shows at that screen point.
            this.client.Do("tap 241 251");
            // The server reports the move in grid cells, while the tap and the check below use
            // world points.
            this.client.WaitServerSaid("Arthur moved to (120, 125)", before);
            // Waits until the navigation has finished before measuring where the role stands.
            Assert.True(this.client.Until(() => !this.Role.GetComponent<RoleMoveComponent>().IsNaving));
            // The role's own height is used, so only the x and z distance counts; within one unit
            // of the cell's centre passes.
            Assert.True((this.Role.Transfrom.position - new Vector3(241, this.Role.Transfrom.position.y, 251)).magnitude < 1);
        }

        /// <summary>
        /// Order 12 runs it right after the way-in jobs, when Arthur has just entered the world.
        /// </summary>
        [Fact, Order(12)]
        public void HoldingAKeyWalksTheRole()
        {
            Vector3 from = this.Role.Transfrom.position;
            int before = this.client.ServerLines;
            // Holding W moves the role, and the client reports each move to the server.
            this.client.Do("key W 1");
            this.client.WaitServerSaid("Arthur moved to", before);
            // The role must have moved more than two units from where it stood.
            Assert.True(this.client.Until(() => (this.Role.Transfrom.position - from).magnitude > 2));
        }

        [Fact, Order(101)]
        public void PutASkillOnTheBarAndCastItOnAMonster()
        {
            // The skill panel opens from the main menu's skill button.
            this.client.Click("MainCanvas/DCenter/Frame_Skill_Test");
            // Slot S0 of the first bar is picked first; the skill chosen next goes into it.
            this.client.Click("SkillCanvas/SkillBar1/S0");
            this.client.Click("SkillCanvas/Content/[skill_cyclone]");
            this.client.Click("SkillCanvas/CloseBtn");
            // The skill's button appears among the main canvas's action buttons once the panel
            // closes.
            Assert.True(this.client.Until(() => Player.Program.Find("MainCanvas/DRBtns/[skill_cyclone]") != null));

            // Clicking the spider's model selects it as the current target.
            this.client.Click("Monster_Spider");
            Assert.True(this.client.Until(() => GlobalDataManager.currSelectEntity is MonsterEntity));
            int before = this.client.ServerLines;
            // Casting needs a selected monster, so the cast hits the spider.
            this.client.Click("MainCanvas/DRBtns/[skill_cyclone]");
            this.client.WaitServerSaid("Arthur hit Spider for", before);
        }

        [Fact, Order(102)]
        public void HitAMonsterSeeTheDamageAndItsDeath()
        {
            int before = this.client.ServerLines;
            // Each poll clicks attack and runs 30 frames, and the loop ends once the server has
            // reported the spider's death.
            Assert.True(this.client.Until(() =>
            {
                this.client.Do("click MainCanvas/DRBtns/AttackBtn");
                this.client.Frames(30);
                return this.client.ServerSaid("Spider died", before) != null;
            }));
            // A hit line reads "Arthur hit Spider for N, …": split on spaces, word 4 is "N," and
            // TrimEnd removes the comma, so "for 123," gives "123".
            string damage = this.client.ServerSaid("Arthur hit Spider for", before).Split(' ')[4].TrimEnd(',');
            // Damage numbers are named "[N]" on DamageCanvas, so the number the server reported
            // must have appeared.
            Assert.True(this.client.Until(() => Player.Program.Find("DamageCanvas/[" + damage + "]") != null));
            // The dead spider's model leaves the scene.
            Assert.True(this.client.Until(() => Player.Program.Find("Monster_Spider") == null));
        }

        [Fact, Order(103)]
        public void AutoBattleFindsTheNextMonsterAndFightsIt()
        {
            int before = this.client.ServerLines;
            // PlayBtn starts auto battle, which finds and attacks monsters with no further clicks.
            this.client.Click("MainCanvas/LTImage/PlayBtn");
            this.client.Until(() => this.client.ServerSaid("Budge Dragon died", before) != null);
            // Auto battle is paused so later jobs control the role themselves.
            this.client.Click("MainCanvas/LTImage/PauseBtn");
        }
    
        [Fact, Order(104)]
        public void ABuffShowsOnTheRoleUntilItRunsOut()
        {
            this.client.Server("buff Arthur 7 1");
            // The buff's icon appears under MainCanvas/Buff once the client hears of it.
            Assert.True(this.client.Until(() => Player.Program.Find("MainCanvas/Buff/content/[buff_defense]") != null));
            // The icon goes again when the buff runs out, without any step by Arthur.
            Assert.True(this.client.Until(() => Player.Program.Find("MainCanvas/Buff/content/[buff_defense]") == null));
        }

        [Fact, Order(105)]
        public void RoleInfoShowsTheAttributesAndSpendsPoints()
        {
            this.client.Click("MainCanvas/DCenter/Frame_RoleInfo_Test");
            // Five free points to start with; spending one on ItemLL raises it to 29 and leaves
            // four.
            this.client.Says("RoleInfoCanvas/RightBG/LvCount/Value", "5");
            this.client.Click("RoleInfoCanvas/RightBG/ItemLL/Button");
            this.client.Says("RoleInfoCanvas/RightBG/ItemLL/Value", "29");
            this.client.Says("RoleInfoCanvas/RightBG/LvCount/Value", "4");

            // Many points at once: more than are left is refused before the server hears of it.
            int before = this.client.ServerLines;
            // Button_1 on tili opens a window for spending many points at once.
            this.client.Click("RoleInfoCanvas/RightBG/tili/Button_1");
            // 9 is more than the 4 points left, so the client refuses without sending.
            this.client.Type("AddRoleAttributeCanvas/Input", "9");
            this.client.Click("AddRoleAttributeCanvas/Confirm_btn");
            this.client.Says("HintCanvas/Text", "Not enough attribute points,\nPlease reassign attribute points");
            // All four remaining points go to tili, raising it to 24 and leaving 0.
            this.client.Type("AddRoleAttributeCanvas/Input", "4");
            this.client.Click("AddRoleAttributeCanvas/Confirm_btn");
            this.client.Says("RoleInfoCanvas/RightBG/tili/Value", "24");
            this.client.Says("RoleInfoCanvas/RightBG/LvCount/Value", "0");
            // No "spent 9" on the server proves the refused spend never went out.
            Assert.Null(this.client.ServerSaid("spent 9", before));
            this.client.Click("RoleInfoCanvas/CloseBtn");
        }

        [Fact, Order(106)]
        public void TheMiniMapShowsWhatIsNearAndTheTeleportMenuMovesTheRole()
        {
            // The mini-map lists nearby NPCs and teleport points under Offset, named by their ids.
            this.client.Says("MainCanvas/MiniMap/Offset/NPC_10024/text", "Potion Girl Amy");
            Assert.NotNull(Player.Program.Find("MainCanvas/MiniMap/Offset/TransterPoint_1"));

            // The map button opens the teleport menu.
            this.client.Click("MainCanvas/LTImage/MapBtn");
            // Atlantis needs a higher level than Arthur's, so it is refused with a hint.
            this.client.Click("SceneTranslateCanvas/Background/Scenes/Content/[Atlantis]");
            this.client.Says("HintCanvas/Text", "Insufficient Level");
            this.client.Click("SceneTranslateCanvas/Background/Scenes/Content/[Noria]");
            // The label gives the new map and Arthur's cell on it.
            this.client.Says("MainCanvas/LTImage/Text", "Noria:(102,102)");
            // Arthur's gold must read 3000 after the teleport.
            Assert.Equal(3000, this.Role.Property.ENTITY_PROP_GOLD);
            // Monsters of the new map load around Arthur, a spider among them.
            Assert.True(this.client.Until(() => Player.Program.Find("Monster_Spider") != null));
        }

        [Fact, Order(107)]
        public void ABossIsAnnouncedComesAndWarnsWhereItStrikes()
        {
            this.client.Server("boss 3 13 104 104 6");
            // Shortly before it comes, its entrance plays where it will stand.
            Assert.True(this.client.Until(() => Player.Program.Find("Boss_RedDragon_dengchang") != null));
            // The boss's model follows its entrance effect.
            Assert.True(this.client.Until(() => Player.Program.Find("Boss_RedDragon") != null));
            this.client.Click("Boss_RedDragon");
            this.client.Click("MainCanvas/DRBtns/AttackBtn");
            // Attacking the boss shows a warning where its skill will strike.
            Assert.True(this.client.Until(() => Player.Program.Find("BossOSkillTip") != null));
        }

        [Fact, Order(108)]
        public void MasterTalentsOpenAtLevel400AndTakeAPointALevel()
        {
            // Arthur is still under level 400, so the talent panel refuses with a hint.
            this.client.Click("MainCanvas/DCenter/Frame_Master_Test");
            this.client.Says("HintCanvas/Text", "Chưa đạt cấp 400, không thể dùng master");
            this.client.Click("DaShiCanvas/CloseBtn");

            // Level 402 with class level 3 opens the talents.
            this.client.Server("level Arthur 402 3");
            // Both values must have reached the client before the panel is opened again.
            Assert.True(this.client.Until(() => this.Role.Property.ENTITY_PROP_LEVEL == 402 && GlobalDataManager.currRoleClassLevel == 3));
            this.client.Click("MainCanvas/DCenter/Frame_Master_Test");
            // One point for each level over 400: 402 − 400 = 2.
            this.client.Says("DaShiCanvas/counttxt", "2");
            // Talent 101 is selected, then added to and confirmed.
            this.client.Click("DaShiCanvas/zhanshi/101");
            this.client.Click("DaShiCanvas/adBtn");
            this.client.Click("ConfirmCanvas/btnYes");
            // The talent now holds one point and one point is left.
            this.client.Says("DaShiCanvas/zhanshi/101/count", "1");
            this.client.Says("DaShiCanvas/counttxt", "1");

            // The next tier needs 10 points in the one before it.
            this.client.Click("DaShiCanvas/zhanshi/102");
            // Talent 102 sits in the next tier, which needs more than 10 points in the one before;
            // 101 holds one, so the add is refused.
            this.client.Click("DaShiCanvas/adBtn");
            this.client.Says("ConfirmCanvas/tipTxt", "Tầng trước phải phân bổ hơn 10 điểm");
            this.client.Click("ConfirmCanvas/btnYes");
            this.client.Click("DaShiCanvas/CloseBtn");
        }
    }
}
