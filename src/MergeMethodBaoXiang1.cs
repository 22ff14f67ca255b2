/*
 * Checks whether the selected items fit a silver-chest recipe: ten of item 22026, no fee, a 100
 * percent rate, and materials kept on failure. CanUseThisMerge returns false only when leftover
 * items remain or when the count check fails although enough are on hand. In every other case it
 * returns true, and CanMerge then reports the readiness flag that CanUseThisMerge set.
 */
namespace ETHotfix
{
    public class MergeMethodBaoXiang1 : MergeMethod
    {
        private bool IsCanMeger = false;

        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成 
            FailedToDelete = false;
            SuccessRate = 100;
            MaxSuccessRate = 100; 
            Money = 0;
            IsCanMeger = true;
            AddTextTitle("Ghép rương kho báu bạc");
            int has = 0;
            // 需求数量
            if (CheckAndRemoveItem(22026, 10, out has))
            {
                AddTextCompleted($"Bộ Ngọc Soul (10) x10");
            }
            else
            {
                // The shortfall shown is the need minus what is held. For example, 7 held shows
                // "x3" and leaves the recipe applicable but not ready.
                if (has < 10)
                {
                    AddTextNotExist($"Bộ Ngọc Soul (10) x{10 - has}");
                    IsCanMeger = false;
                }
                else
                {
                    IsCanMeger = false;
                    return false;
                }
            }
            //检查有没有多余材料
            if (CheckedItems.Count != 0)
            {
                // Any item not taken for the recipe rejects the recipe outright, rather than
                // marking it only as not ready.
                IsCanMeger = false;
                return false;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return this.IsCanMeger;
        }
    }
}
