/*
 * Checks the recipe that needs ten items drawn from three chest ids plus one gem, costs 5,000,000,
 * starts at a 70 percent rate and can lose materials on failure. CanUseThisMerge removes each
 * matched item from CheckedItems as it counts. Whatever remains at the end counts as foreign
 * material and rejects the recipe. Lucky charm handling is delegated to the base CheckLuckyCharm.
 * CanMerge reports the readiness flag left by the last check.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    // 采云兽
    internal class MergeMethodCaiYunShou : MergeMethod
    {
        private bool IsCanMerge;
        private List<long> Item1;
        private int Item1NeedCount;

        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 70;
            MaxSuccessRate = 100;
            Money = 5000000;
            IsCanMerge = true;
            AddTextTitle("Ghép: Thú tài vân");
            int item1 = 0;
            //寻找所需材料
            //古_采云兽宝箱（紫色）, 23152  古_采云兽宝箱（金色）, 23153   古_采云兽宝箱（钻石）, 23154
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // All three ids in Item1 feed one shared total. For example, 4 of 23152 plus 6 of
                // 23154 meets the need of 10.
                if(Item1.Contains(CheckedItems[i].ConfigId))
                {
                    CheckedItems.RemoveAt(i);
                    ++item1;
                }
            }
            // More than ten makes the recipe not apply at all. Fewer than ten only marks it not
            // ready, split into "missing" for zero and "incomplete" for one to nine.
            if (item1 > Item1NeedCount)
            {
                IsCanMerge = false;
                return false;
            }
            else if (item1 == Item1NeedCount)
            {
                AddTextCompleted($"Sừng sói lửa x{Item1NeedCount}");
            }
            else if (item1 == 0)
            {
                AddTextNotExist($"Sừng sói lửa x{Item1NeedCount}");
                IsCanMerge = false;
            }
            else
            {
                AddTextNotDone($"Sừng sói lửa x{Item1NeedCount}");
                IsCanMerge = false;
            }
            //玛雅宝石
            if (!isHaveMayaGem())
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chaos x1");
            }
            // A false result from the base CheckLuckyCharm rejects the recipe entirely, not just
            // its readiness.
            if (!CheckLuckyCharm())
            {
                IsCanMerge = false;
                return false;
            }
            //检查有没有多余材料
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Caps the rate at MaxSuccessRate in case anything earlier raised it above 100.
            if (SuccessRate > MaxSuccessRate)
            {
                SuccessRate = MaxSuccessRate;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }

        /// <summary>
        /// Removes at most one gem, scanning from the end. A second gem stays in CheckedItems and
        /// later trips the leftover check.
        /// </summary>
        private bool isHaveMayaGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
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
        /// Fills the accepted ids and the needed count once per instance. The loop in
        /// CanUseThisMerge relies on Item1 being non-null.
        /// </summary>
        public MergeMethodCaiYunShou()
        {
            Item1 = new List<long>
            {
                23152,
                23153,
                23154,
            };
            Item1NeedCount = 10;
        }
    }
}
