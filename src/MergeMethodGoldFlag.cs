/*
 * Checks the gold flag recipe: one 23159 at level 12 or higher, three of item 50000, three each of
 * 22025, 22026 and 22098, and two of 22094. There is no fee, the rate is 100, and materials are
 * kept on failure. Readiness is decided in one expression after all counts are known. The return
 * value is false when any count exceeds its need or leftovers remain.
 */
using ETModel;
namespace ETHotfix
{
    // 金色古祭战旗
    public class MergeMethodGoldFlag : MergeMethod
    {
        private bool IsCanMerge;
        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成
            FailedToDelete = false; // 消耗
            IsCanMerge = true;
            SuccessRate = 100;
            Money = 0;
            isHideTextSynTopSucess = false;
            AddTextTitle("Ghép cờ Đại Thiên sứ vàng");
            KnapsackDataItem masterItem = null;
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Only the first qualifying flag from the end is taken. A second one is left over.
                if (CheckedItems[i].ConfigId == 23159 && CheckedItems[i].ITEM_VALUE_LEVEL >= 12)
                {
                    masterItem = CheckedItems[i];
                    CheckedItems.RemoveAt(i);
                    break;
                }
            }
            if (masterItem != null)
            {
                AddTextCompleted("Cờ tưởng niệm (+12 trở lên)");
            }
            else
            {
                AddTextNotExist("Cờ tưởng niệm (+12 trở lên)");
                IsCanMerge = false;
            }
            Log.Debug($"masterItem ={masterItem == null}");
            //其他材料
            if(CheckAndRemoveItem(50000,3,out int ituem1))
            {
                AddTextCompleted($"Cột cờ Thiên Đường x3"); 
            }
            else
            {
                AddTextNotExist($"Cột cờ Thiên Đường x{3 - ituem1}");
            }
            // The overload with 30 as its second argument matches the "(30)" shown in the text.
            if (CheckAndRemoveItem(22025, 30, 3, out int itemA))
            {
                AddTextCompleted($"Bộ ngọc Chúc Phúc (30) x3");
            }
            else
            {
                AddTextNotExist($"Bộ ngọc Chúc Phúc (30) x{3 - itemA}");
                
            }
            if (CheckAndRemoveItem(22026, 30, 3, out int itemB))
            {
                AddTextCompleted($"Bộ ngọc Soul (30) x3");
            }
            else
            {
                AddTextNotExist($"Bộ ngọc Soul (30) x{3 - itemB}");

            }
            if (CheckAndRemoveItem(22098, 30, 3, out int itemC))
            {
                AddTextCompleted($"Bộ ngọc Chaos (30) x3");
            }
            else
            {
                AddTextNotExist($"Bộ ngọc Chaos (30) x{3 - itemC}");
            }
            if (CheckAndRemoveItem(22094, 30, 2, out int itemD))
            {
                AddTextCompleted($"Bộ ngọc Sáng Tạo (30) x2");
            }
            else
            {
                AddTextNotExist($"Bộ ngọc Sáng Tạo (30) x{2 - itemD}");
            }
            Log.Debug($"{itemA} {itemB} {itemC} {itemD}");
            // Ready only when every count is exact and the flag item was found. For example, itemD
            // of 1 makes it false.
            IsCanMerge = itemA == 3 && itemB == 3 && itemC == 3 && itemD == 2 && ituem1 == 3 && masterItem!=null;
            //检查有没有多余材料
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // An excess such as itemC of 4 returns false, so the recipe does not apply. Shortfalls
            // still return true.
            return itemA <= 3 && itemB <= 3 && itemC <= 3 && itemD <= 2 && ituem1 <= 3;
        }
        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }


    }
}
