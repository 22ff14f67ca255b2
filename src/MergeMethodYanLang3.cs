/*
 * Validates a recipe that needs one Item1 entry, exactly Item2NeedCount entries of Item2, one
 * MAYA_GEMS gem and a passing base-class CheckLuckyCharm. Each check removes what it matches from
 * CheckedItems and clears IsCanMerge when something is short, and CanMerge returns that flag.
 * CanUseThisMerge returns false on too many Item2 entries, a failed charm check or leftover
 * entries.
 */
namespace ETHotfix
{
    class MergeMethodYanLang3 : MergeMethod
    {
        long Item1 = 23035;
        long Item2 = 24016;
        /// <summary>
        /// Compared against a count of list entries, not against summed quantities.
        /// </summary>
        int Item2NeedCount = 3;
        bool IsCanMerge = false;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 40;
            MaxSuccessRate = 100;
            Money = 10000000;
            IsCanMerge = true;
            AddTextTitle("Ghép: Sói lửa (giai đoạn 3)");
            if (!isHaveItem1())
            {
                AddTextNotExist("Chân gãy x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Chân gãy x1");
            }
            int itemCount = 0;
            // Counts list entries, so a single stack of 3 counts as 1 and is shown as not done.
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == Item2)
                {
                    CheckedItems.RemoveAt(index);
                    itemCount++;
                }

            }
            // Four or more entries reject the recipe entirely instead of only clearing IsCanMerge.
            if (itemCount > Item2NeedCount)
            {
                IsCanMerge = false;
                return false;
            }
            if (itemCount == Item2NeedCount)
            {
                AddTextCompleted($"Ngọc Life x{Item2NeedCount}");
            }
            else if (itemCount == 0)
            {
                AddTextNotExist($"Ngọc Life x{Item2NeedCount}");
                IsCanMerge = false;
            }
            else
            {
                AddTextNotDone($"Ngọc Life x{Item2NeedCount}");
                IsCanMerge = false;
            }
            if (!isHaveMayaGem())
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chaos x1");
            }

            // A failed charm check returns false outright.
            if (!CheckLuckyCharm())
            {
                IsCanMerge = false;
                return false;
            }
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // The base rate is 40, capped at 100.
            if (SuccessRate > 100)
            {
                SuccessRate = 100;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;

        }
        private bool isHaveMayaGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    CheckedItems.RemoveAt(index);

                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Claims only the first Item1 entry found from the end; an extra one is left and fails the
        /// leftover check.
        /// </summary>
        bool isHaveItem1()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == Item1)
                {
                    CheckedItems.RemoveAt(index);

                    return true;
                }
            }

            return false;
        }
    }
}
