/*
 * Checks a cloak merge whose level comes from the selected book or skull item. It needs one chaos
 * gem and one book and one skull at that same level, with nothing else selected. CanUseThisMerge
 * finds the level and passes it to MergeMrthod_PiFeng. That method sets the cost from the level,
 * consumes matches from CheckedItems and sets IsCanMerge, which CanMerge returns.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Ghép áo choàng vô hình
    /// </summary>
    public class MergeMethodTouMingPiFeng : MergeMethod
    {
        bool IsCanMerge = false;
        /// <summary>
        /// Sách máu
        /// </summary>
        private const long XueLingZhiShuId = 23015L;
        /// <summary>
        /// Sọ máu
        /// </summary>
        private const long XueLingZhiKuId = 23016L;

        public override bool CanUseThisMerge()
        {
            // A level of zero, whether because there is no book or skull or because one is at
            // level 0, ends the check with false before any text is added.
            int valuelevel = 0;

            // Scans from the end and stops at the first book or skull, so the later entry decides.
            // For example, book +2 then skull +3 gives level 3, and the book then fails the level
            // match.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == XueLingZhiShuId)
                {
                    valuelevel = CheckedItems[i].ITEM_VALUE_LEVEL;
                    break;
                }
                if (CheckedItems[i].ConfigId == XueLingZhiKuId)
                {
                    valuelevel = CheckedItems[i].ITEM_VALUE_LEVEL;
                    break;
                }
            }
            if (valuelevel == 0)
            {
                return false;
            }

            return MergeMrthod_PiFeng(valuelevel);
        }
        private bool MergeMrthod_PiFeng(int Mergelevel)
        {
            FailedToDelete = true;
            // The starting rate of 40 only matters when the check fails, because a passing check
            // sets it to 100 below.
            SuccessRate = 40;
            IsCanMerge = true;

            // Item_MergeMoney sets Money itself and returns it. Levels outside 1 to 7 leave Money
            // at whatever value it already had.
            Money = Item_MergeMoney(Mergelevel);
            AddTextTitle(string.Format("Ghép: Áo choàng trong suốt +{0}", Mergelevel));

            //maya
            {
                if (isHaveMayaZhiShi())
                {
                    AddTextCompleted("Ngọc Chaos x1");
                }
                else
                {
                    AddTextNotExist("Ngọc Chaos x1");
                    IsCanMerge = false;
                }
            }
            //Sách máu
            {
                bool haveNeed = false;
                for (int i = CheckedItems.Count - 1; i >= 0; i--)
                {
                    // Only an entry at exactly the chosen level counts.
                    if (CheckedItems[i].ConfigId == XueLingZhiShuId && CheckedItems[i].ITEM_VALUE_LEVEL == Mergelevel)
                    {
                        CheckedItems.RemoveAt(i);
                        haveNeed = true;
                        break;
                    }
                }
                if (haveNeed)
                {
                    AddTextCompleted(string.Format("Sách Huyết Linh +{0}", Mergelevel));
                }
                else
                {
                    IsCanMerge = false;
                    AddTextNotExist(string.Format("Sách Huyết Linh +{0}", Mergelevel));
                }
            }

            //Sọ máu
            {
                bool haveNeed = false;
                for (int i = CheckedItems.Count - 1; i >= 0; i--)
                {
                    if (CheckedItems[i].ConfigId == XueLingZhiKuId && CheckedItems[i].ITEM_VALUE_LEVEL == Mergelevel)
                    {
                        CheckedItems.RemoveAt(i);
                        haveNeed = true;
                        break;
                    }
                }
                if (haveNeed)
                {
                    AddTextCompleted(string.Format("Sọ Huyết Linh +{0}", Mergelevel));
                }
                else
                {
                    IsCanMerge = false;
                    AddTextNotExist(string.Format("Sọ Huyết Linh +{0}", Mergelevel));
                }
            }

            // còn sui pian没用完
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // This branch is reached only when the list is empty, so a passing check reports a
            // rate of 100.
            if (CheckedItems.Count == 0)
            {
                SuccessRate = 100;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }
        //chaos
        private bool isHaveMayaZhiShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps levels 1 to 7 to costs from 5000 to 80000. For example, level 3 costs 15000.
        /// </summary>
        private int Item_MergeMoney(int valuelevel)
        {
            switch (valuelevel)
            {
                case 1:
                    Money = 5000;
                    break;
                case 2:
                    Money = 8000;
                    break;
                case 3:
                    Money = 15000;
                    break;
                case 4:
                    Money = 20000;
                    break;
                case 5:
                    Money = 40000;
                    break;
                case 6:
                    Money = 60000;
                    break;
                case 7:
                    Money = 80000;
                    break;
            }
            return Money;
        }
    }
}
