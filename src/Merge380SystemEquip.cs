/*
 * Decides whether the placed items form exactly one 380 merge: one 380 equipment piece at
 * enhancement level 4 or more, option level 1 or more and no 380 option yet, one GuardGem (24029)
 * and one RebirthGem (24040). CanUseThisMerge sets the fixed cost and rate and writes one
 * requirement line per part. Each check removes the item it matched from CheckedItems. CanMerge
 * only returns the flag that the latest CanUseThisMerge call left, so it must be called after it.
 */
namespace ETHotfix
{
    public class Merge380SystemEquip : MergeMethod
    {
        bool IsCanMerge = false;
        private const long GuardGem = 24029;
        private const long RebirthGem = 24040;

        public override bool CanUseThisMerge()
        {
            Money = 10000000;
            FailedToDelete = true;
            // Rate and cap are both 70, so the rate stays fixed at 70.
            SuccessRate = 70;
            MaxSuccessRate = 70;
            IsCanMerge = true;

            AddTextTitle("Ghép trang bị 380");

            if (IsHave380Equip())
            {
                AddTextCompleted("Trang bị 380: cường hóa ≥4, cấp phụ ≥1, không thuộc tính 380 x1");
            }
            else
            {
                AddTextNotExist("Trang bị 380: cường hóa ≥4, cấp phụ ≥1, không thuộc tính 380 x1");
                IsCanMerge = false;
            }

            if (IsHaveGuardGem())
            {
                AddTextCompleted("Ngọc Hộ Mệnh x1");
            }
            else
            {
                AddTextNotExist("Ngọc Hộ Mệnh x1");
                IsCanMerge = false;
            }

            if (IsHaveRebirthGem())
            {
                AddTextCompleted("Ngọc Hòa Âm x1");
            }
            else
            {
                AddTextNotExist("Ngọc Hòa Âm x1");
                IsCanMerge = false;
            }




            // Anything still in the list matched no check, such as a second 380 piece. Then the
            // recipe does not fit at all and the method returns false. A missing part still
            // returns true, so the requirement lines are shown with IsCanMerge cleared.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }

            return true;
        }

        public override bool CanMerge()
        {

            return IsCanMerge;
        }


        private bool IsHave380Equip()
        {
            // Walks backward so RemoveAt never shifts an index still to be visited; it stops at
            // the first match.
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {

                if (CheckedItems[i].ITEM_VALUE_IS_380 == 1 && CheckedItems[i].ITEM_VALUE_LEVEL >= 4 && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1 && !CheckedItems[i].HasOption380())
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsHaveGuardGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == GuardGem)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsHaveRebirthGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == RebirthGem)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
    }
}
