/*
 * Checks the fruit recipe: exactly one 22015 and one 24022, a 90 percent rate, a fee of 5,000,000,
 * and materials lost on failure. Matched items are counted and removed. Readiness requires both
 * counts to be one, and any excess or leftover makes the recipe not apply.
 */
namespace ETHotfix
{
    // 果实
    public class MergeMethodGuoShi : MergeMethod
    {
        private bool IsCanMerge;
        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成
            int Maya = 0;
            int Gold = 0;
            FailedToDelete = true;
            IsCanMerge = true; 
            SuccessRate = 90;
            Money = 5000000;
            isHideTextSynTopSucess = false;
            AddTextTitle("Ghép quả thuộc tính");

            // 查找背包物品
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Every copy is counted and removed, so extra copies raise the count instead of
                // being left over.
                if(CheckedItems[i].ConfigId == 22015)
                {
                    ++Maya;
                    CheckedItems.RemoveAt(i); continue;
                }
                if(CheckedItems[i].ConfigId == 24022)
                {
                    ++Gold;
                    CheckedItems.RemoveAt(i); continue;
                }
            }
            if (Maya == 1)
            {
                AddTextCompleted("Ngọc Chaos x1");
            }
            else
            {
                AddTextNotDone("Ngọc Chaos x1");
            }
            if (Gold == 1)
            {
                AddTextCompleted("Ngọc Sáng Tạo x1");
            }
            else
            {
                AddTextNotDone("Ngọc Sáng Tạo x1");
            }
            // Example: two 22015 and one 24022 leave the flag false, and the return below is false
            // because 2 exceeds 1.
            IsCanMerge = Maya == 1 && Gold == 1;
            // 检查有没有其他多余材料
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // A missing item still returns true, which means the recipe applies but is not ready.
            return Maya <= 1 && Gold <= 1;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }



    }
}
