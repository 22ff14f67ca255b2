/*
 * Checks a crystal recipe whose tier and success rate come from a single equipment item's level,
 * set status and count of excellent options, with a fee of 100,000. IsHaveEquipt reads the option
 * data from GlobalDataManager.EquipmentAttr by the item's UUID. It fills currAttr, knapsackData
 * and the two display strings, which CanUseThisMerge then shows. Only one item is taken, and
 * anything else selected rejects the recipe.
 */
namespace ETHotfix
{
    // 第七魔鏡石
    public class MergeMethodDijiMOjingShi : MergeMethod
    {
        private bool IsCanMerge;
        private string equipTxt;
        private string equipTipTxt;
        /// <summary>
        /// Carries over between loop iterations in IsHaveEquipt. It is cleared only at the start of
        /// CanUseThisMerge.
        /// </summary>
        private Struct_Item_Option currAttr;
        private KnapsackDataItem knapsackData;
        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }

        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成
            Money = 100000;
            MaxSuccessRate = 0;
            SuccessRate = 0;
            IsCanMerge = true;
            equipTxt = string.Empty;
            equipTipTxt = string.Empty;
            currAttr = null;
            knapsackData = null;
            AddTextTitle("Ghép Tinh Thạch Ma Thuật");
            if (IsHaveEquipt())
            {
                // The second title line names the tier chosen by IsHaveEquipt.
                AddTextTitle(this.equipTipTxt);
                AddTextCompleted(this.equipTxt);
            }
            else
            {
                IsCanMerge = false;
            }
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans from the end and stops at the first item that fits a tier. Items with zero
        /// excellent options and below the high tier are skipped, so the scan moves on.
        /// </summary>
        private bool IsHaveEquipt()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                knapsackData = CheckedItems[i];
                if (GlobalDataManager.EquipmentAttr.ContainsKey(knapsackData.UUID))
                {
                    currAttr = GlobalDataManager.EquipmentAttr[knapsackData.UUID];
                }
                // An item whose UUID has no entry leaves currAttr as it was. When it is still
                // null, the scan stops with false.
                if (currAttr == null)
                {
                    return false;
                }

                if (knapsackData.ITEM_VALUE_LEVEL >= 11 && currAttr.OptionExcellent.count >= 3)
                {
                    if (knapsackData.ITEM_VALUE_SET_ID != 0)
                    {
                        // Set item example: level 13 with 4 options gives (4-3)*10 + (13-10)*10 +
                        // 10 = 50.
                        SuccessRate = (currAttr.OptionExcellent.count - 3) * 10 + (knapsackData.ITEM_VALUE_LEVEL - 10) * 10 + 10; // 3条统一 4条10% 5条20%
                        this.CheckedItems.RemoveAt(i);
                        equipTipTxt = "Ghép: Tinh thạch cấp cao x1";
                        equipTxt = $"Trang bị set +11 có {currAttr.OptionExcellent.count} dòng Excellent x1";
                        return true;
                    }
                    else
                    {
                        // Non-set example: level 11 with 3 options gives 0 + 10 = 10.
                        SuccessRate = (currAttr.OptionExcellent.count - 3) * 10 + (knapsackData.ITEM_VALUE_LEVEL - 10) * 10; // 3条统一 4条10% 5条20%
                        this.CheckedItems.RemoveAt(i);
                        equipTipTxt = "Ghép: Tinh thạch cấp trung x1";
                        equipTxt = $"Trang bị +11 có {currAttr.OptionExcellent.count} dòng Excellent x1";
                        return true;
                    }
                }
                else if (currAttr != null && currAttr.OptionExcellent.count > 0)
                {
                    // Low tier example: 2 excellent options give 20.
                    SuccessRate = currAttr.OptionExcellent.count * 10;
                    this.CheckedItems.RemoveAt(i);
                    equipTipTxt = "Ghép: Tinh thạch cấp thấp x1";
                    equipTxt = $"Trang bị có {currAttr.OptionExcellent.count} dòng Excellent x1";
                    return true;
                }
            }
            return false;
        }
    }
}
