/*
 * Checks whether CheckedItems holds exactly the materials for making the Conqueror wings. These
 * are a second-tier wing or cloak, a +4 excellent piece of equipment, one item 24223, and one each
 * of four other items checked with an extra argument of 30. Each material is removed from
 * CheckedItems as it is found, and one status line is added for it. IsCanMerge is true only when
 * every count is exactly one and both the wing and the equipment were found.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 制作征服者翅膀
    /// 2代翅膀或斗篷 
    /// 征服者之羽, 需+4卓越装备
    /// </summary>
    public class MergeMethodZhengFuZheWings : MergeMethod
    {
        /// <summary>
        /// 是否可以使用此合成
        /// </summary>
        bool IsCanMerge = false;
        /// <summary>
        /// Returns true when the selection belongs to this recipe, even if materials are missing.
        /// It returns false when other items remain or when any counted material came back with a
        /// count above one.
        /// </summary>
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;//是否删除失败材料
            IsCanMerge = true;//默认设为true
            SuccessRate = 60;//初始成功率
            Money = 5000000;//价格
            isHideTextSynTopSucess = false;//显示成功率

            AddTextTitle("Ghép: Cánh Chinh phục");

            KnapsackDataItem Wings = null;
            KnapsackDataItem item4 = null;
            // 把符合材料条件的取走
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Scanning from the end, the last second-tier wing is taken as Wings. Because of
                // the else-if, an item that is taken as the wing is never also considered as the
                // equipment, and later wings stay in the list.
                if (Wings == null && CheckedItems[i].IsSecondWings())
                {
                    Wings = CheckedItems[i];
                    CheckedItems.RemoveAt(i);

                }
                else if (item4 == null && CheckedItems[i].IsEquipment() && CheckedItems[i].HasOptionExcellent() && CheckedItems[i].ITEM_VALUE_LEVEL >= 4)
                {
                    item4 = CheckedItems[i];
                    CheckedItems.RemoveAt(i);
                }
            }
            if (Wings != null)
            {
                AddTextCompleted("Cánh hoặc áo choàng thế hệ 2 x1");
            }
            else
            {
                // A missing wing or equipment piece is shown as not done, unlike the four counted
                // items, which are shown as not existing.
                AddTextNotDone("Cánh hoặc áo choàng thế hệ 2 x1");
            }

            if (item4 != null)
            {
                AddTextCompleted("Trang bị Excellent +4 trở lên x1");
            }
            else
            {
                AddTextNotDone("Trang bị Excellent +4 trở lên x1");
            }

            // The counts filled by CheckAndRemoveItem are compared with exactly 1 below, so a
            // larger count blocks the merge.
            Int32 l_Item1Count = 0;
            // 判断 物品是否存在
            if (CheckAndRemoveItem(24223, 1, out l_Item1Count))
            {
                AddTextCompleted("Lông Chinh phục x1");
            }
            else
            {
                AddTextNotExist("Lông Chinh phục x1");
            }

            Int32 Item2Count = 0;
            // 判断 物品是否存在
            if (CheckAndRemoveItem(22025, 30, 1, out Item2Count))
            {
                AddTextCompleted("Bộ ngọc Chúc Phúc (30) x1");
            }
            else
            {
                AddTextNotExist("Bộ ngọc Chúc Phúc (30) x1");
            }


            Int32 Item3Count = 0;
            // 判断 物品是否存在
            if (CheckAndRemoveItem(22026, 30, 1, out Item3Count))
            {
                AddTextCompleted("Bộ ngọc Soul (30) x1");
            }
            else
            {
                AddTextNotExist("Bộ ngọc Soul (30) x1");
            }

            Int32 Item7Count = 0;
            // 判断 物品是否存在
            if (CheckAndRemoveItem(22098, 30, 1, out Item7Count))
            {
                AddTextCompleted("Bộ ngọc Chaos (30) x1");
            }
            else
            {
                AddTextNotExist("Bộ ngọc Chaos (30) x1");
            }
            Int32 Item4Count = 0;
            // 判断 物品是否存在
            if (CheckAndRemoveItem(22093, 30, 1, out Item4Count))
            {
                AddTextCompleted("Bộ ngọc Life (30) x1");
            }
            else
            {
                AddTextNotExist("Bộ ngọc Life (30) x1");
            }
            // Every material must be present exactly once. For example, a Life count of 2 makes
            // this false.
            IsCanMerge = (Item2Count == 1 && Item3Count == 1 && Item7Count == 1 && Item4Count == 1 && l_Item1Count == 1 && Wings != null && item4 != null);

            // 其他不相关材料不允许通过
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // IsCanMerge is already false here because the counts were not 1. This additionally
            // returns false so the selection is rejected.
            if (Item2Count > 1 || Item3Count > 1 || Item7Count > 1 || Item4Count > 1 || l_Item1Count > 1)
            {
                return false;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }
    }
}
