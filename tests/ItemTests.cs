/*
 * Plays the item features end to end through the shared Client. Server console lines hand items to
 * the role, the screen is clicked and dragged as a user would, and each step is confirmed by a
 * line the server prints and by the client's own item tables. The tests depend on running in their
 * Order: the backpack layout, equipment and gold one test leaves are what the next one drags from,
 * so moving or dropping a test shifts the cells the later ones name. Most checks wait with Until
 * for Backpack's one-line summary to match, since replies arrive over later frames.
 */
using System.Linq;
using ETHotfix;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The item jobs, back in Lorencia beside its NPCs.</summary>
    public partial class Jobs
    {
        /// <summary>
        /// Orders items by row-major index with eight cells to a row, so the string doesn't depend
        /// on the dictionary's order. A sword at 0,0 and three potions at 1,0 get indexes 0 and 1,
        /// giving "10010001@0,0x1 110000003@1,0x3". An empty backpack gives the empty string.
        /// </summary>
        private static string Backpack() => string.Join(" ", GlobalDataManager.KnapsackItems.Values.OrderBy(i => i.PosInBackpackY * 8 + i.PosInBackpackX)
                .Select(i => $"{i.ConfigId}@{i.PosInBackpackX},{i.PosInBackpackY}x{i.ITEM_VALUE_QUANTITY}"));

        /// <summary>What the item tooltip's name line says.</summary>
        private static string IntroName() => Player.Program.Find("KnapsackIntroduceCanvas")?.GetComponentsInChildren<UnityEngine.UI.Text>()
                .FirstOrDefault(t => t.name == "NameText" && t.gameObject.activeInHierarchy)?.text;

        /// <summary>
        /// Read on each use, so a value saved before an action can be compared with the one after
        /// it.
        /// </summary>
        private static long Gold => UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_GOLD;

        /// <summary>Walks to the NPC (a tap beside it) and clicks it.</summary>
        private void VisitNpc(string npc, float x, float z)
        {
            // The tap starts a walk. The click is sent only once the role's movement component no
            // longer reports navigating, or the assert fails after Until's ten seconds.
            this.client.Do($"tap {x} {z}");
            Assert.True(this.client.Until(() => !this.Role.GetComponent<RoleMoveComponent>().IsNaving));
            this.client.Click(npc);
        }

        /// <summary>
        /// Starts the chain of item tests by moving the role to Lorencia, where the NPCs visited
        /// below stand.
        /// </summary>
        [Fact, Order(200)]
        public void TheBackpackHoldsItemsThatArePutOnTakenOffAndUsed()
        {
            this.client.Click("MainCanvas/LTImage/MapBtn");
            this.client.Click("SceneTranslateCanvas/Background/Scenes/Content/[Lorencia]");
            // The scene change takes frames, so the test waits for the scene name before asking
            // the server for items.
            Assert.True(this.client.Until(() => SceneComponent.Instance.CurSceneName == MapNames.Lorencia_MainMap.ToString()));
            this.client.Server("give Arthur 10010001");
            this.client.Server("give Arthur 110000003 3");
            // The two gives must end with the sword at 0,0 and the stack of three potions beside
            // it at 1,0.
            Assert.True(this.client.Until(() => Backpack() == "10010001@0,0x1 110000003@1,0x3"));

            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            this.client.Shows("KnapsackCanvas");
            // Every WaitServerSaid in this test skips the lines counted here, so only lines this
            // test causes can match.
            int before = this.client.ServerLines;
            // Grids2 cells are named X_Y, and Grids1/0 is the weapon slot. After the server's
            // line, the equipment table is checked so the client is known to have applied the move
            // too.
            this.client.Do("drag KnapsackCanvas/Grids2/0_0 KnapsackCanvas/Grids1/0");
            this.client.WaitServerSaid("Arthur put on Short Sword", before);
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackEquipmentItems.TryGetValue(EquipmentPart.Weapon, out var w) && w.ConfigId == 10010001));
            Assert.True(this.client.Until(() => Backpack() == "110000003@1,0x3"));

            // Dropped on 6_3, the sword lands at 6,2: a three-cell item is held by its middle
            // cell, so its top is one row above the drop.
            this.client.Do("drag KnapsackCanvas/Grids1/0 KnapsackCanvas/Grids2/6_3");
            this.client.WaitServerSaid("Arthur took off Short Sword", before);
            Assert.True(this.client.Until(() => Backpack() == "110000003@1,0x3 10010001@6,2x1"));

            // An item is used by holding it down.
            this.client.Do("press KnapsackCanvas/Grids2/1_0");
            // Holds the press for 4 * 60 = 240 frames, four seconds at a sixtieth each, before
            // releasing. Using one potion takes the stack from 3 to 2.
            this.client.Frames(4 * 60);
            this.client.Do("release KnapsackCanvas/Grids2/1_0");
            this.client.WaitServerSaid("Arthur used Small Healing Potion", before);
            Assert.True(this.client.Until(() => Backpack() == "110000003@1,0x2 10010001@6,2x1"));
        }

        [Fact, Order(201)]
        public void TheBackpackRefusesWhatTheClassCannotWearAndWhatDoesNotFit()
        {
            // The staff lands at 0,0, which the sword freed. The role's class can't wear it, so
            // dropping it on the weapon slot brings only the hint.
            this.client.Server("give Arthur 10510001");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 10510001)));
            this.client.Do("drag KnapsackCanvas/Grids2/0_0 KnapsackCanvas/Grids1/0");
            this.client.Says("HintCanvas/Text", "You cannot equip this item");

            // The three-cell staff can't be moved onto the sword, nor past the bottom of the grid.
            string backpack = Backpack();
            // Both drops must be refused. At 6_3 the staff would cover the sword at 6,2. At 3_7
            // its middle cell would sit in row 7, so it would reach row 8, past the bottom.
            this.client.Do("drag KnapsackCanvas/Grids2/0_0 KnapsackCanvas/Grids2/6_3");
            this.client.Do("drag KnapsackCanvas/Grids2/0_0 KnapsackCanvas/Grids2/3_7");
            // Half a second of frames gives a wrong move time to show before the layout is
            // compared with the one saved before the drags.
            this.client.Frames(30);
            Assert.Equal(backpack, Backpack());
            // The saved layout must also be the expected one: the staff at 0,0, two potions at 1,0
            // and the sword at 6,2.
            Assert.True(this.client.Until(() => Backpack() == "10510001@0,0x1 110000003@1,0x2 10010001@6,2x1"));

            // A second stack of potions dropped on the first joins it.
            this.client.Server("give Arthur 110000003 2");
            // The new stack of two lands at 2,0, beside the first stack.
            Assert.True(this.client.Until(() => Backpack().Contains("110000003@2,0x2")));
            // Its stack size comes after it.
            this.Settle();
            // Merged, the stacks give 2 + 2 = 4 at 1,0, and 2,0 is empty again.
            this.client.Do("drag KnapsackCanvas/Grids2/2_0 KnapsackCanvas/Grids2/1_0");
            Assert.True(this.client.Until(() => Backpack() == "10510001@0,0x1 110000003@1,0x4 10010001@6,2x1"));
            this.client.Click("KnapsackCanvas/CloseBtn");
        }

        [Fact, Order(202)]
        public void TheShopSellsAtItsPriceAndBuysForAThird()
        {
            this.VisitNpc("NPC_Hanzo", 255, 263);
            this.client.Shows("NPCShopCanvas");
            // The starting gold is the base for both sums below. The sword costs 300 and the staff
            // sells for 100, so the test ends at gold - 300 + 100 = gold - 200.
            long gold = Gold;
            // Clicked, a good tells its price to buy, and an item of the backpack its price to sell.
            this.client.Click("NPCShopCanvas/bg/ShopGridParent/0_2");
            // IntroName is passed as the message, so a failed wait shows what the tooltip said.
            Assert.True(this.client.Until(() => IntroName()?.StartsWith("Giá mua: 300 Vàng\n") == true), IntroName());
            this.client.Click("KnapsackCanvas/Grids2/0_0");
            Assert.True(this.client.Until(() => IntroName()?.StartsWith("Giá bán: 100 WCoins\n") == true), IntroName());

            // The shop's third good is the sword at 300; a three-cell item is held by its middle cell.
            this.client.Do("drag NPCShopCanvas/bg/ShopGridParent/0_2 KnapsackCanvas/Grids2/4_1");
            // Dropped on 4_1, the three-cell sword covers rows 0 to 2 of column 4 and is listed at
            // 4,0.
            Assert.True(this.client.Until(() => Gold == gold - 300 && Backpack().Contains("10010001@4,0")), Backpack() + " " + Gold + " was " + gold);

            // Dropping the staff on the shop grid asks for confirmation first; the gold changes
            // only after the yes.
            this.client.Do("drag KnapsackCanvas/Grids2/0_0 NPCShopCanvas/bg/ShopGridParent/5_5");
            Assert.StartsWith("Do you want to sell <color=red>Skull Staff</color>\nfor <color=red>100</color>", this.client.Text("NPCShopCanvas/Text_tip"));
            this.client.Click("NPCShopCanvas/yes");
            Assert.True(this.client.Until(() => Gold == gold - 200 && !Backpack().Contains("10510001")));
            this.client.Click("NPCShopCanvas/CloseBtn");
        }
    
        [Fact, Order(203)]
        public void TheWarehouseKeepsAnItemAndGivesItBack()
        {
            this.VisitNpc("NPC_Baz", 265, 265);
            this.client.Shows("WareHouseCanvas");
            int before = this.client.ServerLines;
            // The four potions at 1,0 go to the warehouse's first cell. Both tables are checked,
            // so the stack is known to have left one and reached the other.
            this.client.Do("drag KnapsackCanvas/Grids2/1_0 WareHouseCanvas/bg/ShopGridParent/0_0");
            this.client.WaitServerSaid("Arthur stored Small Healing Potion", before);
            Assert.True(this.client.Until(() => !Backpack().Contains("110000003") && GlobalDataManager.WareHouseItems.Any(i => i.ConfigId == 110000003)));
            this.client.Do("drag WareHouseCanvas/bg/ShopGridParent/0_0 KnapsackCanvas/Grids2/7_7");
            this.client.WaitServerSaid("Arthur took Small Healing Potion from the warehouse", before);
            // Brought back to 7_7, the last cell, the stack keeps its quantity of 4.
            Assert.True(this.client.Until(() => Backpack().Contains("110000003@7,7x4")));
            this.client.Click("WareHouseCanvas/CloseBtn");
        }

        [Fact, Order(204)]
        public void ThePotionSellerSellsAPotion()
        {
            this.VisitNpc("NPC_Amy", 255, 259);
            this.client.Shows("NPCSellMedicineCanvas");
            long gold = Gold;
            int before = this.client.ServerLines;
            // Blood_1 buys one potion at once, with no drag or confirmation. The price, 1350, is
            // checked on the server line, in the hint and in the gold.
            this.client.Click("NPCSellMedicineCanvas/Blood_1");
            this.client.WaitServerSaid("Arthur bought Small Healing Potion for 1350", before);
            this.client.Says("HintCanvas/Text", "Purchase SuccessfulSmall Healing Potion1Group\nCost1350");
            Assert.True(this.client.Until(() => Gold == gold - 1350));
        }

        [Fact, Order(205)]
        public void AWornWeaponIsRepairedForGold()
        {
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            // The sword bought at 4,0 is grabbed by its middle cell 4_1 and put on. Nothing is
            // worn yet, so repairing at once brings only the hint.
            this.client.Do("drag KnapsackCanvas/Grids2/4_1 KnapsackCanvas/Grids1/0");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackEquipmentItems.ContainsKey(EquipmentPart.Weapon)));
            this.client.Click("KnapsackCanvas/RepairBtn");
            this.client.Says("HintCanvas/Text", "Không có trang bị cần sửa");

            this.client.Click("KnapsackCanvas/CloseBtn");
            // Attacking the monster wears the weapon until its repair cost reaches 10; Until gives
            // up after ten seconds.
            this.client.Click("Monster_BudgeDragon");
            this.client.Click("MainCanvas/DRBtns/AttackBtn");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackEquipmentItems[EquipmentPart.Weapon].ITEM_VALUE_REPAIR_MONEY == 10));
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            this.client.Click("KnapsackCanvas/RepairBtn");
            this.client.Says("KnapsackCanvas/repair_win/Image/Text", "Sửa trang bị hiện tại cần\n<color=#FF0000>10</color> Zen. Sửa không?");
            int before = this.client.ServerLines;
            this.client.Click("KnapsackCanvas/repair_win/Image/btn_yes");
            this.client.WaitServerSaid("Arthur repaired Short Sword for 10", before);
            this.client.Click("KnapsackCanvas/CloseBtn");
        }

        [Fact, Order(206)]
        public void GiveGoldAndAnItemToAnotherPlayer()
        {
            // The console brings in a second role, Lancelot, whose object shows as ROLE_ELF. It
            // stays for the later tests, and the rename test needs its name to be taken.
            this.client.Server("bot Lancelot 2 1 128 130");
            Assert.True(this.client.Until(() => Player.Program.Find("ROLE_ELF") != null));
            this.client.Click("ROLE_ELF");
            this.client.Shows("SelectOtherPlayerCanvas");
            long gold = Gold;
            // One count serves both halves: the gold line and the item line differ, so neither can
            // match the other.
            int before = this.client.ServerLines;
            this.client.Click("SelectOtherPlayerCanvas/giveCoinBtn");
            this.client.Type("SelectOtherPlayerCanvas/coinInput", "100");
            this.client.Click("SelectOtherPlayerCanvas/coinSureBtn");
            this.client.WaitServerSaid("Arthur gave 100 gold to Lancelot", before);
            Assert.True(this.client.Until(() => Gold == gold - 100));

            this.client.Click("ROLE_ELF");
            this.client.Click("SelectOtherPlayerCanvas/giveGoodsBtn");
            // 7_7 holds the potions brought back from the warehouse. Once they are in the popup's
            // grid, nothing is left at 7,7 in the backpack.
            this.client.Do("drag KnapsackCanvas/Grids2/7_7 SelectOtherPlayerCanvas/giveGoodsPopup/bg/centerImgBg/GridParent/0_0");
            Assert.True(this.client.Until(() => !Backpack().Contains("@7,7")));
            this.client.Click("SelectOtherPlayerCanvas/goodsSureBtn");
            this.client.WaitServerSaid("Arthur gave Small Healing Potion to Lancelot", before);
        }

        /// <summary>
        /// Counts items, not quantities: a stack counts as one.
        /// </summary>
        private static int Count(long configId) => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == configId);

        [Fact, Order(207)]
        public void OrganisingTheBackpackKeepsItsNewPlacesForWhatComesNext()
        {
            // A potion put in the far corner comes back among the others when the backpack is organised.
            this.client.Server("give Arthur 120000004");
            Assert.True(this.client.Until(() => Count(120000004) == 1));
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            // Cell is compared with "7_7" below, so it names the item's cell in the grid paths'
            // X_Y form. The potion is moved to the far corner so the organising can be seen to
            // move it.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(120000004)} KnapsackCanvas/Grids2/7_7");
            Assert.True(this.client.Until(() => Cell(120000004) == "7_7"));
            int before = this.client.ServerLines;
            this.client.Click("KnapsackCanvas/CacheBtn");
            this.client.WaitServerSaid("Arthur organised the backpack: done", before);
            // Checked right after the server's line, with no wait, so the new place must already
            // be in the client's table.
            Assert.NotEqual("7_7", Cell(120000004));

            // The next item goes where the organised backpack has room, on no other.
            this.client.Server("give Arthur 120000004");
            Assert.True(this.client.Until(() => Count(120000004) == 2));
            // Expands each item into every cell it covers: x from its X over ITEM_VALUE_X columns,
            // y from its Y over ITEM_VALUE_Y rows. An item at 6,2 that is 1 by 3 covers (6,2),
            // (6,3) and (6,4). The check fails if any cell comes up twice.
            Assert.False(GlobalDataManager.KnapsackItems.Values
                    .SelectMany(i => Enumerable.Range(i.PosInBackpackX, i.ITEM_VALUE_X).SelectMany(x => Enumerable.Range(i.PosInBackpackY, i.ITEM_VALUE_Y).Select(y => (x, y))))
                    .GroupBy(cell => cell).Any(g => g.Count() > 1), Backpack());
        }

        [Fact, Order(208)]
        public void ADroppedItemLiesOnTheGroundUntilItIsPickedUp()
        {
            int before = this.client.ServerLines;
            // Of the two potions of this kind, one is dragged to DelImage. The wait then finds it
            // among the ground entries, with one left in the backpack.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(120000004)} KnapsackCanvas/DelImage");
            this.client.WaitServerSaid("Arthur dropped Large Mana Potion", before);
            Assert.True(this.client.Until(() => UnitEntityComponent.Instance.knapsackDic.Values.Any(k => k.Config.Id == 120000004) && Count(120000004) == 1));
            this.client.Click("KnapsackCanvas/CloseBtn");

            // It lies where the role stands: once "pick up everything" is on, it comes back.
            Assert.Null(this.client.ServerSaid("Arthur picked up", before));
            // Toggling pickUpProp in the hook settings turns picking up on. The potion comes back
            // without a walk because it lies where the role stands.
            this.client.Click("MainCanvas/LTImage/SettingBtn");
            this.client.Click("OnHookSettingCanvas/Page2/pickUpProp");
            this.client.Click("OnHookSettingCanvas/CloseBtn");
            this.client.WaitServerSaid("Arthur picked up Large Mana Potion", before);
            Assert.True(this.client.Until(() => Count(120000004) == 2 && !UnitEntityComponent.Instance.knapsackDic.Values.Any(k => k.Config.Id == 120000004)));
            // The same three clicks switch picking up off again, so later tests don't pick things
            // up on their own.
            this.client.Click("MainCanvas/LTImage/SettingBtn");
            this.client.Click("OnHookSettingCanvas/Page2/pickUpProp");
            this.client.Click("OnHookSettingCanvas/CloseBtn");
        }

        /// <summary>
        /// Runs late in the order. It needs Lancelot's role to exist so that the first name asked
        /// for is taken.
        /// </summary>
        [Fact, Order(870)]
        public void ARenameCardRenamesTheRoleToANameNoOneHas()
        {
            this.client.Server("give Arthur 24220");
            this.client.Server("give Arthur 24220");
            // Two cards: the refused rename must not use one, and the success leaves one for
            // renaming back.
            Assert.True(this.client.Until(() => Count(24220) == 2));
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            // A press and release with only the one frame each Do runs between them opens the
            // rename field, unlike the four-second hold that used a potion.
            void Rename(string name)
            {
                this.client.Do($"press KnapsackCanvas/Grids2/{Cell(24220)}");
                this.client.Do($"release KnapsackCanvas/Grids2/{Cell(24220)}");
                this.client.Type("KnapsackCanvas/Rename/InputField", name);
                this.client.Click("KnapsackCanvas/Rename/btn_yes");
            }
            Rename("Lancelot");
            this.client.Says("HintCanvas/Text", ErrorCode.ERROR_GAME_NAME_EXIST.GetString());
            int before = this.client.ServerLines;
            Rename("Percival");
            this.client.WaitServerSaid("Arthur is now called Percival", before);
            Assert.True(this.client.Until(() => this.Role.RoleName == "Percival" && Count(24220) == 1));
            // The console lists the roles of that account; exactly "roles: Percival" means the old
            // name is gone.
            this.client.Server("roles " + Phone);
            Assert.Equal("roles: Percival", this.client.WaitServerSaid("roles:", before));
            // The second card gives the role its first name back, which the console lines of the
            // other tests use.
            Rename("Arthur");
            this.client.WaitServerSaid("Percival is now called Arthur", before);
            this.client.Click("KnapsackCanvas/CloseBtn");
        }
    }
}
