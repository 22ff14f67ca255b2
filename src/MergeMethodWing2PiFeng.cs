/*
 * Validates a cloak-crafting recipe by walking the base-class CheckedItems list and removing each
 * entry that a requirement claims. The requirements are an optional charm that only picks the
 * title, one wing from Wing1ItemList, one excellent equipment piece at level 4 or higher,
 * MAYA_GEMS gems, the GuoWangID item, and soul and blessing gems. Each requirement writes a
 * completed or missing line, and the equipment and gems request rate through AddSuccessRate.
 * CanUseThisMerge must run first because it resets the costs and fills IsCanMerge, which CanMerge
 * only returns. Any entry left over at the end means this recipe does not apply.
 */
using System.Collections.Generic;
namespace ETHotfix
{
    class MergeMethodWing2PiFeng : MergeMethod
    {
        /// <summary>
        /// Config ids accepted as the wing ingredient; only the first match found from the end of
        /// CheckedItems is taken.
        /// </summary>
        private List<long> Wing1ItemList = new List<long> { 22000,22001,22002,22036};
        /// <summary>
        /// Maps a charm's config id to the recipe name shown in the title; a charm found here is
        /// consumed, otherwise a default title is written.
        /// </summary>
        private Dictionary<long, string> HeChengFuList = new Dictionary<long, string>
        {
            { 23083,"Áo choàng Hoàng gia"},
        };
        const long GuoWangID = 23149;//国王
        /// <summary>
        /// Verdict kept between CanUseThisMerge and CanMerge; it is set true at the start of each
        /// check and cleared by most missing requirements.
        /// </summary>
        bool IsCanMerge = false;
        public override bool CanUseThisMerge()
        {
            // Costs and bounds are reset on every call, so a rate from an earlier selection does
            // not carry into this one.
            FailedToDelete = true;
            SuccessRate = 0;
            MaxSuccessRate = 80;
            Money = 5000000;
            IsCanMerge = true;
            // Runs first so the charm is removed before the wing and equipment scans; it also
            // writes the title line.
            isHaveHeChengFu();
            KnapsackDataItem wing1Item = null;
            string text = "Cánh thế hệ 1 x1";
            // Scans from the end so RemoveAt does not shift entries still to be visited; the break
            // leaves any second wing in the list, where it later fails the leftover check.
            for (int index = CheckedItems.Count - 1; index >= 0; index--)  
            {
                if (Wing1ItemList.Contains(CheckedItems[index].ConfigId))
                {
                    wing1Item = CheckedItems[index];
                    CheckedItems.RemoveAt(index);
                    break;
                }
            }

            if (object.Equals(wing1Item, null))
            {
                IsCanMerge = false;
                AddTextNotExist(text);
            }
            else
            {
                AddTextCompleted(text);
            }
            string text2 = "Trang bị Excellent +4 trở lên x1";
            bool isHaveEquip = false;
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                Struct_Item_Option attr = null;
                if (GlobalDataManager.EquipmentAttr.ContainsKey(CheckedItems[index].UUID))
                {
                    attr = GlobalDataManager.EquipmentAttr[CheckedItems[index].UUID];
                }

                // The wing-id test keeps a wing from counting as the equipment. Rate example:
                // level 7, option level 2 and three excellent options request 14 + 2 + 12 = 28
                // through AddSuccessRate.
                if (IsCanMergeItem(CheckedItems[index])
                    && !Wing1ItemList.Contains(CheckedItems[index].ConfigId)
                    && CheckedItems[index].ITEM_VALUE_LEVEL >= 4
                    && !object.Equals(attr, null)
                    && attr.OptionExcellent.Count > 0)
                {
                    isHaveEquip = true;
                    AddSuccessRate(CheckedItems[index].ITEM_VALUE_LEVEL * 2);
                    AddSuccessRate(CheckedItems[index].ITEM_VALUE_OPT_LEVEL);
                    AddSuccessRate(attr.OptionExcellent.Count * 4);
                    CheckedItems.RemoveAt(index);
                    break;
                }
            }
            if (!isHaveEquip)
            {
                IsCanMerge = false;
                AddTextNotExist(text2);
            }
            else
            {
                AddTextCompleted(text2);
            }

            // Every MAYA_GEMS entry is consumed and each one requests +2, so five gems ask for
            // +10.
            if (!isHaveMayaGem())
            {
                AddTextNotExist("1 hoặc nhiều Ngọc Chaos (tăng tỷ lệ thành công)");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("1 hoặc nhiều Ngọc Chaos (tăng tỷ lệ thành công)");
            }
            // The GuoWangID item is consumed when present; its absence only writes a missing line
            // and leaves IsCanMerge unchanged.
            if (HaveGuoWang())
            {
                AddTextCompleted("Cuộn Vua x1");
            }
            else
            {
                AddTextNotExist("Cuộn Vua x1");
            }
            // These optional lines are written as completed whatever was selected.
            AddTextCompleted("Bùa ghép áo choàng x1 (tùy chọn)");
            AddTextCompleted("Ngọc Chúc Phúc (tăng tỷ lệ, tùy chọn)");
            AddTextCompleted("Ngọc Soul (tăng tỷ lệ, tùy chọn)");

            // Soul and blessing gems are optional; each entry found is consumed and requests +1.
            CheakLingHunGem();
            CheakZhuFuGem();
            // Leftovers are entries no step claimed, such as a second wing or a second equipment
            // piece. Otherwise the method returns true even when a required item is missing, and
            // that verdict is left to CanMerge.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Clamps to the 80 set as MaxSuccessRate, after all additions are made.
            if (SuccessRate > 80)
            {
                SuccessRate = 80;
            }
            return true;
        }


        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        private bool IsCanMergeItem(KnapsackDataItem item)
        {
            EItemType itemType = (EItemType)item.ITEM_VALUE_TYPE;
            switch (itemType)
            {
                case EItemType.WORKSHOPITEM_W:
                case EItemType.WORKSHOPITEM_S:
                case EItemType.WORKSHOPITEM_H:
                case EItemType.WORKSHOPITEM_K:
                case EItemType.WORKSHOPITEM_B:
                case EItemType.WORKSHOPITEM_G:
                case EItemType.WORKSHOPITEM_D:
                case EItemType.WORKSHOPITEM_Q:
                case EItemType.WORKSHOPITEM_X:
                case EItemType.WORKSHOPITEM_P:
                case EItemType.WORKSHOPITEM_F:
                case EItemType.WORKSHOPITEM_SHIELD:
                case EItemType.WORKSHOPITEM_POLAR:
                case EItemType.WORKSHOPITEM_R:
                case EItemType.WORKSHOPITEM_Y:
                case EItemType.WORKSHOPITEM_SW:
                case EItemType.WORKSHOPITEM_SD:
                case EItemType.WORKSHOPITEM_P3:
                    {
                        return true;
                    }
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// Unlike the wing and equipment scans, this loop does not stop at the first match, so
        /// every gem is consumed and counted.
        /// </summary>
        private bool isHaveMayaGem()
        {
            bool isTrue = false;
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    AddSuccessRate(2);
                    isTrue = true;
                    CheckedItems.RemoveAt(index);
                }
            }

            return isTrue;

        }

        /// <summary>
        /// Only the first charm found from the end is consumed; a second charm stays in
        /// CheckedItems and fails the leftover check.
        /// </summary>
        bool isHaveHeChengFu()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (HeChengFuList.ContainsKey(CheckedItems[index].ConfigId))
                {
                    AddTextTitle("Ghép: " + HeChengFuList[CheckedItems[index].ConfigId]);
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            AddTextTitle("Ghép: Áo choàng thế hệ 2");

            return false;
        }
        void CheakLingHunGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS)
                {
                    AddSuccessRate(1);
                    CheckedItems.RemoveAt(index);
                }
            }
        }
        bool HaveGuoWang()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == GuoWangID)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        private void CheakZhuFuGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
                {
                    AddSuccessRate(1);
                    CheckedItems.RemoveAt(index);
                }
            }
        }


    }
}
