/*
 * Checks a reset recipe that takes one item with a rebirth option and costs 2,000,000. Readiness
 * starts false and becomes true only when such an item is found and removed. Any other leftover
 * rejects the recipe.
 */
namespace ETHotfix
{
    // 清空装备属性
    public class MergeMethodClearAtrs : ReductionMethod
    {
        private bool IsCanMerge;

        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成
            IsCanMerge = false;
            Money = 2000000;
            AddTextTitle("Ghép: Khôi phục trang bị cường hóa");
            //寻找是否有重生属性的装备
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Only the first rebirth item found from the end is taken. A second one stays
                // behind and fails the leftover check.
                if (CheckedItems[i].HasOptionRebirth())
                {
                    IsCanMerge = true;
                    AddTextCompleted("Trang bị cường hóa x1");
                    CheckedItems.RemoveAt(i);
                    break;
                }
            }
            // An empty selection passes this check and returns true with the flag still false, so
            // the recipe applies but is not ready.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }


    }
}
