/*
 * Drives the client's crafting NPCs through a user's commands: the Chaos Goblin's level-ups and
 * fruit, the gem master's bundling and splitting, the restorer, and the fluorite master's inlay
 * operations, plus one job that checks recipe rules on items built in memory. Most jobs share one
 * order of steps. They type give, mark and gold lines on the server console, then wait with Until
 * for the items to reach GlobalDataManager. They drag backpack cells, found by Cell, into panel
 * slots and click. Each confirms the result by a server line printed after a recorded line count,
 * a hint text, and gold or backpack changes. The jobs run by Order from 299 to 309 on one client
 * and character, and later jobs use what earlier ones left, such as the item of config 22046
 * extracted in 304 and the socketed armour from 305.
 */
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
    /// <summary>The crafting jobs at the Chaos Goblin and the gem master, and the recipes' rules.</summary>
    public partial class Jobs
    {
        /// <summary>The backpack cell an item of that config is held by: its middle cell, for one three cells tall.</summary>
        private static string Cell(long configId) => Cell(GlobalDataManager.KnapsackItems.Values.First(i => i.ConfigId == configId));

        /// <summary>
        /// Builds the "x_y" name of the backpack grid cell that a drag starts from. A
        /// three-cell-tall item moves one row down: at X 3 and Y 2 it gives "3_3", while a one- or
        /// two-cell item at the same place gives "3_2".
        /// </summary>
        private static string Cell(KnapsackDataItem item) => $"{item.PosInBackpackX}_{item.PosInBackpackY + (item.ITEM_VALUE_Y == 3 ? 1 : 0)}";

        /// <summary>
        /// Each inlay job goes through the same steps: visit the fluorite master at 273, 269, wait
        /// for InlayCanvas, press Next, then press the operation's button under Options, named by
        /// the caller, such as "btn_YingZhiStoneChouiqu".
        /// </summary>
        private void OpenInlay(string operation)
        {
            this.VisitNpc("NPC_FluoriteMaster", 273, 269);
            this.client.Shows("InlayCanvas");
            this.client.Click("InlayCanvas/btn_Next");
            this.client.Click("InlayCanvas/Options/" + operation);
        }

        /// <summary>
        /// Ordered at 299, so it runs before every other crafting job here. Closing the backpack
        /// must also remove the restorer's panel, which Find returning null checks.
        /// </summary>
        [Fact, Order(299)]
        public void TheRestorerOpenedFirstShowsItsPanelWithTheBackpack()
        {
            // No crafting panel has been used in this session before.
            this.VisitNpc("NPC_Restorer", 273, 261);
            this.client.Shows("NPCReductionCanvas");
            this.client.Shows("KnapsackCanvas");
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("NPCReductionCanvas"));
        }

        [Fact, Order(300)]
        public void RaiseAnItemALevelWithJewelsAtTheChaosGoblin()
        {
            // Gives the sword and one each of bless, soul and chaos jewels. It waits on the chaos
            // jewel (22015), the last one given, before going on.
            foreach (string item in new[] { "10010001", "24013", "24014", "22015" })
            {
                this.client.Server("give Arthur " + item);
            }
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22015) == 1));
            this.VisitNpc("NPC_ChaosGoblin", 265, 257);
            this.client.Shows("NPCGemMergeChoseCanvas");
            this.client.Click("NPCGemMergeChoseCanvas/Background/NoramalBtn");
            this.client.Shows("NPCGemMergeCanvas");
            // Records the UUID of the level 0 sword before the drag. After the craft, the sword is
            // found in NPCMergeItems and later in the backpack by this number alone.
            long sword = GlobalDataManager.KnapsackItems.Values.First(i => i.ConfigId == 10010001 && i.ITEM_VALUE_LEVEL == 0).UUID;
            // Slot 1_0 takes the item to raise, and slots 0_2 and 0_3 take the jewels. The chaos
            // jewel is left out, so the recipe is shown but not yet complete.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(10010001)} NPCGemMergeCanvas/bg/ShopGridParent/1_0");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24013)} NPCGemMergeCanvas/bg/ShopGridParent/0_2");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24014)} NPCGemMergeCanvas/bg/ShopGridParent/0_3");
            this.client.Says("NPCGemMergeCanvas/TextSynTopSucess", "Tỷ lệ thành công:100%");
            Assert.StartsWith("Zen yêu cầu:1000(", this.client.Text("NPCGemMergeCanvas/TextSynTop"));
            Assert.Contains("<color=#3214FF>Jewel of Chaos x1</color>", this.client.Text("NPCGemMergeCanvas/TextSynBomSucess"));
            // Without the chaos jewel the craft button is not interactable, and Do answers with
            // that text instead of "ok".
            Assert.Equal("the button can't be pressed", this.client.Do("click NPCGemMergeCanvas/BtnSyn"));

            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22015)} NPCGemMergeCanvas/bg/ShopGridParent/0_4");
            // Once the chaos jewel is in, its line in the recipe text changes colour from #3214FF
            // to #FF32FF, which marks the requirement as met.
            Assert.Contains("<color=#FF32FF>Jewel of Chaos x1</color>", this.client.Text("NPCGemMergeCanvas/TextSynBomSucess"));
            long gold = Gold;
            // Counts the server's lines before the click, so WaitServerSaid only accepts a line
            // printed after it.
            int before = this.client.ServerLines;
            this.client.Click("NPCGemMergeCanvas/BtnSyn");
            this.client.WaitServerSaid("Arthur raised Short Sword to +1", before);
            this.client.Says("HintCanvas/Text", "Equipment Crafted Successfully");
            // Gold and the item's level arrive from the server over later frames, so each is
            // polled with Until. A check made at once could still see the old values.
            Assert.True(this.client.Until(() => Gold == gold - 1000));
            Assert.True(this.client.Until(() => GlobalDataManager.NPCMergeItems.Single(i => i.UUID == sword).ITEM_VALUE_LEVEL == 1));

            // Drags the raised sword from the merge grid back into backpack cell 7_1. The check
            // below then finds it there by UUID, still at level 1.
            this.client.Do("drag NPCGemMergeCanvas/bg/ShopGridParent/1_0 KnapsackCanvas/Grids2/7_1");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.TryGetValue(sword, out var s) && s.ITEM_VALUE_LEVEL == 1));
            this.client.Click("KnapsackCanvas/CloseBtn");
        }

        [Fact, Order(301)]
        public void BundleTenJewelsAndSplitThemAgainAtTheGemMaster()
        {
            this.client.Click("MainCanvas/DCenter/Frame_Bag_Test");
            for (int i = 0; i < 10; i++)
            {
                this.client.Server("give Arthur 24013");
            }
            // Waits until all ten bless jewels are in the backpack, since the bundle below needs
            // exactly ten.
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 24013) == 10));
            this.client.Click("KnapsackCanvas/CloseBtn");
            this.VisitNpc("NPC_GemMaster", 261, 253);
            this.client.Shows("NPCGemCombinCanvas");
            // This one count serves all three server waits in this job. Each wait looks for a
            // different text, so an earlier line can't satisfy a later wait.
            int before = this.client.ServerLines;
            // Chooses bundling, then the bless jewel, then the first quantity choice, then
            // confirms. The result is one stack of config 22025 holding 10, with no loose bless
            // jewels left.
            this.client.Click("NPCGemCombinCanvas/tipWindow/HeChengBtn");
            this.client.Click("NPCGemCombinCanvas/ZhuFuBtn");
            this.client.Click("NPCGemCombinCanvas/Combin1");
            this.client.Click("NPCGemCombinCanvas/tipWindow/YesBtn");
            this.client.WaitServerSaid("Arthur bundled 10 Jewel of Bless", before);
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22025 && i.ITEM_VALUE_QUANTITY == 10)
                    && !GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 24013)));

            // Reopens the gem master's panel by clicking the NPC directly, without calling
            // VisitNpc again.
            this.client.Click("NPC_GemMaster");
            this.client.Shows("NPCGemCombinCanvas");
            this.client.Click("NPCGemCombinCanvas/tipWindow/ChaiFenBtn");
            this.client.Click("NPCGemCombinCanvas/ZhuFuBtn");
            // The second quantity choice is refused with a hint while only the bundle of ten
            // exists. The first choice then splits that bundle back into ten loose jewels.
            this.client.Click("NPCGemCombinCanvas/Combin2");
            this.client.Says("HintCanvas/Text", "Không có bó ngọc xếp chồng đủ số lượng đã chọn");
            this.client.Click("NPCGemCombinCanvas/Combin1");
            this.client.Click("NPCGemCombinCanvas/tipWindow/YesBtn");
            this.client.WaitServerSaid("Arthur split a bundle of 10 Jewel of Bless", before);
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 24013) == 10));

            // Jewels of Creation make a Bundle of Creation.
            for (int i = 0; i < 10; i++)
            {
                this.client.Server("give Arthur 24022");
            }
            // Count is used here the way the Count(i => ...) queries are used above: ten jewels of
            // config 24022 must be held before bundling.
            Assert.True(this.client.Until(() => Count(24022) == 10));
            this.client.Click("NPC_GemMaster");
            this.client.Click("NPCGemCombinCanvas/tipWindow/HeChengBtn");
            this.client.Click("NPCGemCombinCanvas/ChuangZaoBtn");
            this.client.Click("NPCGemCombinCanvas/Combin1");
            this.client.Click("NPCGemCombinCanvas/tipWindow/YesBtn");
            this.client.WaitServerSaid("Arthur bundled 10 Jewel of Creation", before);
            // A bundle of creation shows up as config 22094 with a quantity of 10, and every loose
            // jewel of 24022 is used up.
            Assert.True(this.client.Until(() => Count(24022) == 0 && GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22094 && i.ITEM_VALUE_QUANTITY == 10)));
        }

        /// <summary>
        /// Builds a backpack item for the recipe checks only; it is never sent to the server. Each
        /// call draws a new instance id and uses it as the UUID, so no two items built here share a
        /// UUID. The defaults are a consumable at level 0 with a quantity of 1.
        /// </summary>
        private static KnapsackDataItem Item(long configId, int type = (int)EItemType.ITEM_TYPE_CONSUMABLES, int level = 0)
        {
            KnapsackDataItem item = ObjectFactory.CreateWithId<KnapsackDataItem>(ETModel.IdGenerater.GenerateInstanceId());
            item.UUID = item.Id;
            item.ConfigId = configId;
            item.ITEM_VALUE_TYPE = type;
            item.ITEM_VALUE_LEVEL = level;
            item.ITEM_VALUE_QUANTITY = 1;
            return item;
        }

        [Fact, Order(302)]
        public void RecipesAcceptTheirItemsRefuseOthersAndTellTheRateAndCost()
        {
            // The swords are typed as swords so the recipe treats them as equipment. The second
            // sword is already at +1, to reach the next level's recipe.
            KnapsackDataItem sword = Item(10010001, (int)EItemType.ITEM_TYPE_SWORDS), swordPlus1 = Item(10010001, (int)EItemType.ITEM_TYPE_SWORDS, 1);
            KnapsackDataItem bless = Item(24013), soul = Item(24014), chaos = Item(22015), creation = Item(24022), potion = Item(110000003);

            // A level up: the item and the jewels of the recipe for its next level.
            MergeMethod gem = new MergeMethodGem().Init(new List<KnapsackDataItem> { sword, bless, soul, chaos });
            // CanUseThisMerge tells whether the items fit this recipe at all. CanMerge tells
            // whether the recipe is also complete. The full set for +0 costs 1000 gold at 100%.
            Assert.True(gem.CanUseThisMerge() && gem.CanMerge());
            Assert.Equal((1000, 100), (gem.Money, gem.SuccessRate));
            gem = new MergeMethodGem().Init(new List<KnapsackDataItem> { sword, bless, soul });
            Assert.True(gem.CanUseThisMerge());
            // Without the chaos jewel the set still fits the recipe but can't be merged. The
            // missing jewel stays in the blue colour that textBom uses for an unmet requirement.
            Assert.False(gem.CanMerge());
            Assert.Contains("<color=#3214FF>Jewel of Chaos x1</color>", gem.textBom);
            // One item foreign to the recipe, here a potion, makes the whole set unusable, not
            // just incomplete.
            Assert.False(new MergeMethodGem().Init(new List<KnapsackDataItem> { sword, bless, soul, chaos, potion }).CanUseThisMerge());
            // The next level's recipe, at 60%, with a lucky charm a point more.
            gem = new MergeMethodGem().Init(new List<KnapsackDataItem> { swordPlus1, bless, Item(24013), soul, Item(24014), chaos, Item(24051) });
            Assert.True(gem.CanUseThisMerge() && gem.CanMerge());
            // At +1 the cost doubles from 1000 to 2000. The rate is the recipe's 60 plus one point
            // for the charm, giving 61.
            Assert.Equal((2000, 61), (gem.Money, gem.SuccessRate));

            // A fruit: a jewel of chaos and one of creation.
            MergeMethod fruit = new MergeMethodGuoShi().Init(new List<KnapsackDataItem> { chaos, creation });
            Assert.True(fruit.CanUseThisMerge() && fruit.CanMerge());
            // The fruit recipe costs 5000000 gold at a rate of 90.
            Assert.Equal((5000000, 90), (fruit.Money, fruit.SuccessRate));
            fruit = new MergeMethodGuoShi().Init(new List<KnapsackDataItem> { chaos });
            Assert.True(fruit.CanUseThisMerge());
            Assert.False(fruit.CanMerge());
            // A third item, such as a bless jewel, takes the set out of the fruit recipe.
            Assert.False(new MergeMethodGuoShi().Init(new List<KnapsackDataItem> { chaos, creation, bless }).CanUseThisMerge());

            // The Garuda feather takes one +10% lucky charm at most: two refuse the merge.
            KnapsackDataItem wing = Item(22031, level: 13);
            wing.ITEM_VALUE_OPT_LEVEL = 4;
            List<KnapsackDataItem> feather = new List<KnapsackDataItem> { wing, Item(23173) };
            foreach (long bundle in new[] { KnapsackStaticData.ITEM_ID_MAYA_GEMS_GROUP, KnapsackStaticData.ITEM_ID_SOUL_GEMS_GROUP, KnapsackStaticData.ITEM_ID_BLESSING_GEM_GROUP, KnapsackStaticData.ITEM_ID_CREATE_GEMS_GROUP })
            {
                KnapsackDataItem jewels = Item(bundle);
                jewels.ITEM_VALUE_QUANTITY = 30;
                feather.Add(jewels);
            }
            // Append and ToList build a new list, so feather itself is left unchanged and can be
            // used again at 477 with two charms.
            MergeMethod garuda = new MergeJiaLuDaZhiYu().Init(feather.Append(Item(24200)).ToList());
            Assert.True(garuda.CanUseThisMerge() && garuda.CanMerge());
            // With exactly one charm of config 24200 the rate is 15.
            Assert.Equal(15, garuda.SuccessRate);
            garuda = new MergeJiaLuDaZhiYu().Init(feather.Append(Item(24200)).Append(Item(24200)).ToList());
            Assert.True(garuda.CanUseThisMerge());
            Assert.False(garuda.CanMerge());
        }

        [Fact, Order(303)]
        public void RestoreAnItemsRebirthOptionAtTheRestorer()
        {
            this.client.Server("give Arthur 20110001");
            this.client.Server("mark Arthur 20110001 rebirth 3");
            this.client.Server("gold Arthur 2000000");
            // The rebirth mark and the gold reach the client separately, so both are waited on
            // before the visit.
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 20110001 && i.HasOptionRebirth()) && Gold >= 2000000));
            this.VisitNpc("NPC_Restorer", 273, 261);
            this.client.Shows("NPCReductionCanvas");
            // Only an item with a rebirth option may be put in.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24013)} NPCReductionCanvas/bg/ShopGridParent/1_1");
            this.client.Says("HintCanvas/Text", "Can only place items with enhancement attributes");
            Assert.Empty(GlobalDataManager.NPCMergeItems);

            long armour = GlobalDataManager.KnapsackItems.Values.First(i => i.ConfigId == 20110001).UUID;
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(20110001)} NPCReductionCanvas/bg/ShopGridParent/1_1");
            // The top text shows the restore's cost, 2000000. The test gave exactly that much
            // gold.
            this.client.Says("NPCReductionCanvas/TextSynTop", "Required Gold:2000000(2000000)");
            long gold = Gold;
            int before = this.client.ServerLines;
            this.client.Click("NPCReductionCanvas/BtnSyn");
            this.client.WaitServerSaid("Arthur restored Leather Armor", before);
            this.client.Says("HintCanvas/Text", "Combination Successful");
            Assert.True(this.client.Until(() => Gold == gold - 2000000));
            // The restored armour stays in the merge grid, keeping its UUID, until it is dragged
            // out. This is where the loss of its rebirth option is checked.
            Assert.True(this.client.Until(() => !GlobalDataManager.NPCMergeItems.Single(i => i.UUID == armour).HasOptionRebirth()));

            // Dragging it back to backpack cell 6_6 is what returns it to KnapsackItems.
            this.client.Do("drag NPCReductionCanvas/bg/ShopGridParent/1_1 KnapsackCanvas/Grids2/6_6");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.ContainsKey(armour)));
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("NPCReductionCanvas"));
        }

        [Fact, Order(304)]
        public void ExtractAFluoriteFromASetItemAndAnExcellentOneAtTheFluoriteMaster()
        {
            // Marks the armour from job 303 as a set item at level 4, and gives a sword marked
            // excellent at level 4. Also gives the items for slots item_2 to item_4 and exactly
            // the gold the extraction costs.
            foreach (string command in new[] { "mark Arthur 20110001 set 1", "mark Arthur 20110001 level 4", "give Arthur 10010001", "mark Arthur 10010001 excellent 1",
                    "mark Arthur 10010001 level 4", "give Arthur 24040", "give Arthur 24022", "give Arthur 22015", "gold Arthur 1000000" })
            {
                this.client.Server(command);
            }
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22015)
                    && GlobalDataManager.KnapsackItems.Values.Any(i => i.ITEM_VALUE_EXCELLENT == 1 && i.ITEM_VALUE_LEVEL == 4) && Gold >= 1000000));
            // Both items are chosen by their marks and not by config, before the panel opens.
            KnapsackDataItem set = GlobalDataManager.KnapsackItems.Values.First(i => i.ITEM_VALUE_SET_ID != 0);
            KnapsackDataItem excellent = GlobalDataManager.KnapsackItems.Values.First(i => i.ITEM_VALUE_EXCELLENT == 1);
            this.OpenInlay("btn_YingZhiStoneChouiqu");
            // The info text shows a cost of 1000000 gold and a success rate of 100%.
            Assert.StartsWith("<color=blue>Yêu cầu vàng: 1000000 (", this.client.Text("InlayCanvas/YingZhiShiChouQu/Txt_Info"));
            Assert.EndsWith("Tỷ lệ thành công: 100% </color>", this.client.Text("InlayCanvas/YingZhiShiChouQu/Txt_Info"));

            // Each slot takes only its own kind: the excellent item is refused where the set item goes.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(excellent)} InlayCanvas/YingZhiShiChouQu/Items/item_0");
            // Slot item_0 only counts a set item. After the refused drop its counter doesn't read
            // 1/1.
            Assert.NotEqual("<color=#3B6B86>1/1</color>", this.client.Text("InlayCanvas/YingZhiShiChouQu/Items/item_0/txt"));
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(set)} InlayCanvas/YingZhiShiChouQu/Items/item_0");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(excellent)} InlayCanvas/YingZhiShiChouQu/Items/item_1");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24040)} InlayCanvas/YingZhiShiChouQu/Items/item_2");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24022)} InlayCanvas/YingZhiShiChouQu/Items/item_3");
            this.client.Says("InlayCanvas/YingZhiShiChouQu/Items/item_0/txt", "<color=#3B6B86>1/1</color>");
            // The button is disabled until the chaos jewel fills item_4.
            Assert.Equal("the button can't be pressed", this.client.Do("click InlayCanvas/YingZhiShiChouQu/btn_go"));

            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22015)} InlayCanvas/YingZhiShiChouQu/Items/item_4");
            long gold = Gold;
            // Reads the UUIDs into an array before the click, since both items are used up by the
            // extraction.
            long[] gone = { set.UUID, excellent.UUID };
            int before = this.client.ServerLines;
            this.client.Click("InlayCanvas/YingZhiShiChouQu/btn_go");
            this.client.WaitServerSaid("Arthur extracted a Fluorite", before);
            this.client.Says("HintCanvas/Text", "Successfully extracted the Seed Sphere");
            // Items are pooled: their UUIDs are read before they leave.
            Assert.True(this.client.Until(() => Gold == gold - 1000000 && GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22046)
                    && !GlobalDataManager.KnapsackItems.ContainsKey(gone[0]) && !GlobalDataManager.KnapsackItems.ContainsKey(gone[1])));
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("InlayCanvas"));
        }

        [Fact, Order(305)]
        public void SetAFluorescentGemInASocketOnlyOneOfEachElement()
        {
            foreach (string command in new[] { "give Arthur 20110001", "mark Arthur 20110001 sockets 3", "give Arthur 22057", "mark Arthur 22057 gem 1",
                    "give Arthur 24022", "give Arthur 22015", "gold Arthur 1000000" })
            {
                this.client.Server(command);
            }
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22015)
                    && GlobalDataManager.KnapsackItems.Values.Any(i => i.IsInlayItem()) && GlobalDataManager.KnapsackItems.Values.Any(i => i.ITEM_VALUE_SOCKET_GEMS_PROP_ID == 1) && Gold >= 1000000));
            KnapsackDataItem armour = GlobalDataManager.KnapsackItems.Values.First(i => i.IsInlayItem());
            long armourId = armour.UUID;
            // The armour given here has three sockets. The gem item is marked gem 1, which the
            // server's text names as Fire.
            this.OpenInlay("btn_InlayYingGuangGems");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(armour)} InlayCanvas/InlayYingGuangGems/Items/item_0");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22057)} InlayCanvas/InlayYingGuangGems/Items/item_1");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24022)} InlayCanvas/InlayYingGuangGems/Items/item_2");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22015)} InlayCanvas/InlayYingGuangGems/Items/item_3");
            // No socket chosen yet: nothing is sent.
            this.client.Click("InlayCanvas/InlayYingGuangGems/btn_go");
            this.client.Says("HintCanvas/Text", "Chọn ô để khảm");

            this.client.Click("InlayCanvas/InlayYingGuangGems/Items/btn_info");
            // Opens the list of sockets and picks entry 0. The server reports this choice as
            // socket 1, so the list counts from 0 while the server's text counts from 1.
            this.client.Click("InlayCanvas/infoPanel/Content/0");
            long gold = Gold;
            int before = this.client.ServerLines;
            this.client.Click("InlayCanvas/InlayYingGuangGems/btn_go");
            this.client.WaitServerSaid("Arthur set Fluorescent Gem (Fire) in socket 1 of Leather Armor", before);
            this.client.Says("HintCanvas/Text", "Successfully embedded the Seed Sphere");
            // The gold falls by 1000000, and no gem of config 22057 is left loose.
            Assert.True(this.client.Until(() => Gold == gold - 1000000 && !GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22057)));

            // The item now holds a fire gem: its socket shows it, and a second fire gem is refused.
            this.client.Server("give Arthur 22057");
            this.client.Server("mark Arthur 22057 gem 1");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ITEM_VALUE_SOCKET_GEMS_PROP_ID == 1)));
            // Reads the armour again by UUID to get its current backpack entry, whose socket now
            // holds the gem.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(GlobalDataManager.KnapsackItems[armourId])} InlayCanvas/InlayYingGuangGems/Items/item_0");
            this.client.Says("InlayCanvas/infoPanel/Content/0/Label", "<color=yellow>Gem Socket1:Fire(Attack+7)</color>");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22057)} InlayCanvas/InlayYingGuangGems/Items/item_1");
            // A second fire gem is refused because the armour already holds one of that element,
            // so slot item_1's counter doesn't read 1/1.
            Assert.NotEqual("<color=#3B6B86>1/1</color>", this.client.Text("InlayCanvas/InlayYingGuangGems/Items/item_1/txt"));
            this.client.Click("InlayCanvas/InlayYingGuangGems/Items/item_0");
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("InlayCanvas"));
        }

        [Fact, Order(306)]
        public void MakeAFluorescentGemAndTakeOneOutOfItsSocket()
        {
            foreach (string command in new[] { "give Arthur 22052", "give Arthur 24022", "give Arthur 22015", "give Arthur 24029", "give Arthur 24040", "give Arthur 22015", "gold Arthur 2000000" })
            {
                this.client.Server(command);
            }
            // Two chaos jewels are needed: one to make the gem and one to take a gem out. The
            // earlier gem count is kept, so the changes below are counted from it.
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22015) == 2 && Gold >= 2000000));
            int gems = GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22057);
            this.OpenInlay("btn_YingGuangGemsZuHe");
            // The item of config 22046 is the one the extraction in job 304 left in the backpack.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22046)} InlayCanvas/YingguangGemZuHe/Items/item_0");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22052)} InlayCanvas/YingguangGemZuHe/Items/item_1");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24022)} InlayCanvas/YingguangGemZuHe/Items/item_2");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22015)} InlayCanvas/YingguangGemZuHe/Items/item_3");
            int before = this.client.ServerLines;
            this.client.Click("InlayCanvas/YingguangGemZuHe/btn_go");
            this.client.WaitServerSaid("Arthur made a Fluorescent Gem (Fire)", before);
            this.client.Says("HintCanvas/Text", "Successfully crafted the Seed Sphere");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22057) == gems + 1));
            // Returns to the inlay options without closing the panel, so the same visit goes on to
            // the extraction.
            this.client.Click("InlayCanvas/YingguangGemZuHe/btn_ReturnInlay");

            this.client.Click("InlayCanvas/Options/btn_ExtractYingGuangGems");
            // The armour with the fire gem in its first socket, from job 305.
            long armour = GlobalDataManager.KnapsackItems.Values.First(i => i.IsInlayItem()).UUID;
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(GlobalDataManager.KnapsackItems[armour])} InlayCanvas/ExtractYingGuangGems/Items/item_0");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24029)} InlayCanvas/ExtractYingGuangGems/Items/item_1");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24040)} InlayCanvas/ExtractYingGuangGems/Items/item_2");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22015)} InlayCanvas/ExtractYingGuangGems/Items/item_3");
            this.client.Click("InlayCanvas/ExtractYingGuangGems/Items/btn_info");
            this.client.Click("InlayCanvas/infoPanel/Content/0");
            this.client.Click("InlayCanvas/ExtractYingGuangGems/btn_go");
            // Reuses the count taken before making the gem, because the text of this wait differs
            // from that of the earlier one.
            this.client.WaitServerSaid("Arthur took Fluorescent Gem (Fire) out of socket 1 of Leather Armor", before);
            this.client.Says("HintCanvas/Text", "Successfully removed the Seed Sphere");
            // The first socket is emptied, and the count of loose fire gems rises by two: the one
            // made here and the one taken out.
            Assert.True(this.client.Until(() => GlobalDataManager.EquipmentAttr[armour].Socket[0].ConfigId == 0
                    && GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22057) == gems + 2));
            this.client.Click("KnapsackCanvas/CloseBtn");
        }

        [Fact, Order(307)]
        public void DrawAJewelOutOfAnItemWithTwoExcellentOptionsOrMore()
        {
            // Gives the armour a single excellent option, and gives a staff marked with two. The
            // gold given is exactly what this step takes.
            foreach (string command in new[] { "mark Arthur 20110001 excellent 1", "give Arthur 10510001", "mark Arthur 10510001 excellent 2", "gold Arthur 100000" })
            {
                this.client.Server(command);
            }
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 10510001 && i.HasOptionExcellent())
                    && GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 20110001 && i.HasOptionExcellent()) && Gold >= 100000));
            int blessings = GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 24013);
            this.OpenInlay("btn_Excellent");
            // One excellent option is not enough.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(GlobalDataManager.KnapsackItems.Values.First(i => i.ConfigId == 20110001 && i.HasOptionExcellent()))} InlayCanvas/ExcellentPanel/Items/item_0");
            // An item with one excellent option leaves the button disabled.
            Assert.Equal("the button can't be pressed", this.client.Do("click InlayCanvas/ExcellentPanel/btn_go"));
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(10510001)} InlayCanvas/ExcellentPanel/Items/item_0");
            int before = this.client.ServerLines;
            this.client.Click("InlayCanvas/ExcellentPanel/btn_go");
            this.client.WaitServerSaid("Arthur drew a Jewel of Bless out of Skull Staff", before);
            this.client.Says("HintCanvas/Text", "Successfully extracted seed");
            // A bless jewel is added for the staff, and the staff itself is used up.
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 24013) == blessings + 1
                    && !GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 10510001)));
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("InlayCanvas"));
        }

        [Fact, Order(308)]
        public void RaiseAFluorescentGemWithAnotherLikeItAndItsRunes()
        {
            // The mark is sent before the new gem is given, so the new gem stays at level 0 for
            // the drop at 681. Both level 1 gems must be in place before the test reads them.
            this.client.Server("mark Arthur 22057 level 1");
            for (int i = 0; i < 4; i++)
            {
                this.client.Server("give Arthur 22118");
            }
            this.client.Server("gold Arthur 10000000");
            this.client.Server("give Arthur 22057");
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22118) == 4
                    && GlobalDataManager.KnapsackItems.Values.Count(i => i.ConfigId == 22057 && i.ITEM_VALUE_LEVEL == 1) >= 2 && Gold >= 10000000
                    && GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22057 && i.ITEM_VALUE_LEVEL == 0)));
            // The two level 1 gems go in slots item_0 and item_1. All four runes go in item_2.
            KnapsackDataItem[] gems = GlobalDataManager.KnapsackItems.Values.Where(i => i.ConfigId == 22057 && i.ITEM_VALUE_LEVEL == 1).Take(2).ToArray();
            KnapsackDataItem[] runes = GlobalDataManager.KnapsackItems.Values.Where(i => i.ConfigId == 22118).ToArray();
            this.OpenInlay("btn_UpGradetYingGuangGems");
            // No rune before the gem to raise: its level tells how many are needed.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(runes[0])} InlayCanvas/UpGradetYingGuangGems/Items/item_2");
            // While item_0 is empty, the rune slot has no counter text at all.
            Assert.Null(this.client.Text("InlayCanvas/UpGradetYingGuangGems/Items/item_2/txt"));
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(gems[0])} InlayCanvas/UpGradetYingGuangGems/Items/item_0");
            Assert.StartsWith("<color=blue>Yêu cầu vàng:10000000 (", this.client.Text("InlayCanvas/UpGradetYingGuangGems/Txt_Info"));
            Assert.EndsWith("Tỷ lệ thành công: 70 % </color>", this.client.Text("InlayCanvas/UpGradetYingGuangGems/Txt_Info"));
            // Another gem dropped on the filled slot changes nothing: the level and cost stay the first gem's.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(GlobalDataManager.KnapsackItems.Values.First(i => i.ConfigId == 22057 && i.ITEM_VALUE_LEVEL == 0))} InlayCanvas/UpGradetYingGuangGems/Items/item_0");
            Assert.StartsWith("<color=blue>Yêu cầu vàng:10000000 (", this.client.Text("InlayCanvas/UpGradetYingGuangGems/Txt_Info"));
            // A level 1 gem needs four runes, and none has been put in yet, so the counter reads
            // 0/4 in red.
            this.client.Says("InlayCanvas/UpGradetYingGuangGems/Items/item_2/txt", "<color=red>0/4</color>");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(gems[1])} InlayCanvas/UpGradetYingGuangGems/Items/item_1");
            foreach (KnapsackDataItem rune in runes)
            {
                this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(rune)} InlayCanvas/UpGradetYingGuangGems/Items/item_2");
            }
            this.client.Says("InlayCanvas/UpGradetYingGuangGems/Items/item_2/txt", "<color=#3B6B86>4/4</color>");
            int before = this.client.ServerLines;
            this.client.Click("InlayCanvas/UpGradetYingGuangGems/btn_go");
            // 70 times in 100 the gem is raised; the other gem and the runes are used up either way.
            this.client.WaitServerSaid("raise", before);
            Assert.Matches("Arthur (raised|failed to raise) Fluorescent Gem \\(Fire\\)", this.client.ServerSaid("raise", before));
            // The runes are consumed whether the raise succeeded or failed.
            Assert.True(this.client.Until(() => !GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22118)));
            // After a failure the slots still hold what was put in: taking the gem out empties them all.
            this.client.Click("InlayCanvas/UpGradetYingGuangGems/Items/item_0");
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("InlayCanvas"));
        }

        [Fact, Order(309)]
        public void MakeAFruitOfAJewelOfChaosAndOneOfCreation()
        {
            foreach (string command in new[] { "give Arthur 22015", "give Arthur 24022", "gold Arthur 5000000" })
            {
                this.client.Server(command);
            }
            // Gives exactly the 5000000 gold the fruit recipe costs.
            Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 22015) && GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 24022) && Gold >= 5000000));
            this.VisitNpc("NPC_ChaosGoblin", 265, 257);
            this.client.Click("NPCGemMergeChoseCanvas/Background/NoramalBtn");
            this.client.Shows("NPCGemMergeCanvas");
            // The fruit recipe takes the chaos jewel in slot 0_0 and the creation jewel in slot
            // 0_1.
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(22015)} NPCGemMergeCanvas/bg/ShopGridParent/0_0");
            this.client.Do($"drag KnapsackCanvas/Grids2/{Cell(24022)} NPCGemMergeCanvas/bg/ShopGridParent/0_1");
            this.client.Says("NPCGemMergeCanvas/TextSynTopSucess", "Tỷ lệ thành công:90%");
            int before = this.client.ServerLines;
            this.client.Click("NPCGemMergeCanvas/BtnSyn");
            // Nine times in ten the fruit comes; the jewels go either way.
            string said = this.client.WaitServerSaid("Attribute Fruit", before);
            Assert.Matches("Arthur (made|failed to make) Attribute Fruit", said);
            bool made = said.Contains("made Attribute");
            this.client.Says("HintCanvas/Text", made ? "Combination Successful" : "Combination Failed");
            // On success the fruit waits alone in the merge grid. On failure the grid is empty.
            Assert.True(this.client.Until(() => GlobalDataManager.NPCMergeItems.Count == (made ? 1 : 0)));
            if (made)
            {
                HKnapsackCanvasComponent backpack = UGUIComponent.Instance.GetUI("KnapsackCanvas").GetComponent<HKnapsackCanvasComponent>();
                // Scans the 8 by 8 backpack row by row for the first free cell. For example, n =
                // 10 gives x = 10 % 8 = 2 and y = 10 / 8 = 1, the cell "2_1".
                string free = Enumerable.Range(0, 64).Select(n => (x: n % 8, y: n / 8)).Where(p => !backpack.GetGrid(p.x, p.y).IsOccupy).Select(p => $"{p.x}_{p.y}").First();
                this.client.Do($"drag NPCGemMergeCanvas/bg/ShopGridParent/0_0 KnapsackCanvas/Grids2/{free}");
                // Once dragged into the backpack, the fruit appears there as config 24090.
                Assert.True(this.client.Until(() => GlobalDataManager.KnapsackItems.Values.Any(i => i.ConfigId == 24090)));
            }
            this.client.Click("KnapsackCanvas/CloseBtn");
            Assert.Null(Player.Program.Find("NPCGemMergeCanvas"));
        }
    }
}
