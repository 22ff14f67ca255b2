/*
 * Checks the treasure-map recipe: exactly three fragments of item 24176, a fee of 1,000,000, and
 * materials lost on failure. CanUseThisMerge counts and removes the fragments, rejects the recipe
 * on excess or leftovers, and otherwise sets the readiness flag for CanMerge. The rate starts at 0
 * and is raised to MaxSuccessRate, 100, once the recipe applies.
 */
namespace ETHotfix
{
    public class MergeMethodCangBaoMap : MergeMethod
    {
        private bool IsCanMerge;

        private const long cangBaoTuSuiPianID = 24176;
        private int SuiPianNeedCount = 3;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 0;
            MaxSuccessRate = 100;
            Money = 1000000;
            IsCanMerge = true;
            AddTextTitle("Ghép: Bản đồ kho báu");
            int suipian = 0;
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == cangBaoTuSuiPianID)
                {
                    CheckedItems.RemoveAt(i);
                    ++suipian;
                }
            }
            // Four or more fragments reject the recipe. Two fragments show "2/3" as incomplete,
            // and none shows "0/3" as missing.
            if (suipian > SuiPianNeedCount)
            {
                IsCanMerge = false;
                return false;
            }
            else if (suipian == SuiPianNeedCount)
            {
                AddTextCompleted($"Mảnh bản đồ kho báu {suipian}/{SuiPianNeedCount}");
            }
            else if (suipian == 0)
            {
                AddTextNotExist($"Mảnh bản đồ kho báu {suipian}/{SuiPianNeedCount}");
                IsCanMerge = false;
            }
            else
            {
                AddTextNotDone($"Mảnh bản đồ kho báu {suipian}/{SuiPianNeedCount}");
                IsCanMerge = false;
            }


            //检查有没有多余材料
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Reaching this line means no leftovers remain, so any applicable selection reports
            // 100 even when it is not yet ready.
            SuccessRate = MaxSuccessRate;
            return true;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }

        /// <summary>
        /// Removes the first blessing gem found from the end of CheckedItems and reports whether
        /// one existed.
        /// </summary>
        private bool isHaveBlessingGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }


    }
}
