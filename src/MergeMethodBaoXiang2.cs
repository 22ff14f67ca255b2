/*
 * Checks whether the selected items fit a gold-chest recipe: five of item 24121, no fee, a 100
 * percent rate. CanUseThisMerge returns false only when leftovers remain or the count check fails
 * with five or more held. Otherwise it returns true and leaves the readiness flag for CanMerge.
 */
namespace ETHotfix
{
    public class MergeMethodBaoXiang2 : MergeMethod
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
            AddTextTitle("Ghép rương kho báu vàng");
            int has = 0;
            // 需求数量
            if (CheckAndRemoveItem(24121, 5, out has))
            {
                AddTextCompleted($"Rương kho báu bạc x5");
            }
            else
            {
                // For example, 2 held shows "x3" and clears the flag. Five or more held with a
                // failed check returns false without any text.
                if (has <5)
                {
                    AddTextNotExist($"Rương kho báu bạc x{5 - has}");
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
                // Items left over after the check make the recipe not apply, so returning false
                // here is not just a readiness failure.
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
