/*
 * Checks whether the selected items fit a diamond-chest recipe: five of item 24120, no fee, a 100
 * percent rate. CanUseThisMerge decides whether the recipe applies and records in the flag whether
 * it is ready. CanMerge only reads that flag, so CanUseThisMerge must run first.
 */
namespace ETHotfix
{
    public class MergeMethodBaoXiang3 : MergeMethod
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
            AddTextTitle("Ghép rương kho báu kim cương");
            int has = 0;
            // 需求数量
            if (CheckAndRemoveItem(24120, 5, out has))
            {
                AddTextCompleted($"Rương kho báu vàng x5");
            }
            else
            {
                // A shortfall such as 4 held shows "x1" and keeps the recipe applicable. Five or
                // more held with a failed check returns false with no text.
                if (has < 5)
                {
                    AddTextNotExist($"Rương kho báu vàng x{5 - has}");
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
                // Leftover items of any kind reject the recipe.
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
