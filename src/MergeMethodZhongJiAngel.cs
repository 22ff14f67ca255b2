/*
 * Checks whether CheckedItems holds two blessed archangel weapons with the same ConfigId, one of
 * them at level +15 or higher, for the ultimate archangel fusion. The first helper takes a +15
 * piece and records its ConfigId and level in currentItemId and currentItemLev. The second helper
 * then requires another item with that same ConfigId. Status lines are built from names in
 * ZhuFuDaTianShiList, and any item left over makes the selection be rejected.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class MergeMethodZhongJiAngel : MergeMethod
    {
        /// <summary>
        /// Starts true on each CanUseThisMerge call and is cleared by either helper failing.
        /// CanMerge returns it.
        /// </summary>
        private bool IscanMeger = false;
        //祝福戴天使
        private Dictionary<long, string> ZhuFuDaTianShiList = new Dictionary<long, string>()
        {
            {10039,"Blessed Sword of Archangel"},
            {12020,"Blessed Archangel Absolute Scepter"},
            {14027,"Blessed Archangel Crossbow"},
            {15039,"Blessed Archangel Staff"},
            {15040,"Blessed Archangel Absolute Staff"},
        };

        /// <summary>
        /// Shared between the two helpers. The first one to find a match sets it, and the other
        /// must then match the same ConfigId.
        /// </summary>
        private long currentItemId = 0;
        private int currentItemLev = 0;


        // 如果可用，返回true，不可用返回false
        public override bool CanUseThisMerge()
        {
            // 基础属性
            FailedToDelete = true;
            SuccessRate = 100;
            MaxSuccessRate = 100;
            Money = 10000000;
            IscanMeger = true;

            // Reset so a previous evaluation's weapon does not constrain this one.
            currentItemId = 0;
            currentItemLev = 0;


            AddTextTitle("Ghép Đại Thiên sứ tối thượng");
            if (IsHaveZhuFuDaTianShiAdd_15())
            {
                // Example: ConfigId 10039 at level 15 is shown as "Blessed Sword of Archangel_15".
                AddTextCompleted(ZhuFuDaTianShiList[currentItemId] + "_" + currentItemLev);
            }
            else
            {
                IscanMeger = false;
                if (currentItemId != 0)
                {
                    AddTextNotExist(ZhuFuDaTianShiList[currentItemId] + "_" + 15);
                }
            }

            //判断祝福的大天使是否存在
            if (IsHaveZhuFuDaTianShi())
            {
                // When the +15 check failed, currentItemId is still 0 here, so any blessed item is
                // accepted and sets the ConfigId.
                AddTextCompleted(ZhuFuDaTianShiList[currentItemId]??"");
            }
            else
            {
                IscanMeger = false;
                if (currentItemId != 0)
                {
                    AddTextNotExist(ZhuFuDaTianShiList[currentItemId]??"");
                }
            }

            // A second item with a different ConfigId, or a third blessed item, is still in the
            // list here, so the selection is rejected.
            if (CheckedItems.Count != 0)
            {
                IscanMeger = false;
                return false;
            }
            if (SuccessRate >= MaxSuccessRate)
            {
                SuccessRate = 100;
            }
            return true;

        }
        // 如果可能，返回true，不可能返回false
        public override bool CanMerge()
        {
            return IscanMeger;
        }

        //祖福的大天使+15
        private bool IsHaveZhuFuDaTianShiAdd_15()
        {
            // Scans from the end and takes the last item that is +15 or higher. Lower copies of
            // the same weapon are skipped, so they remain for IsHaveZhuFuDaTianShi.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (ZhuFuDaTianShiList.ContainsKey(CheckedItems[i].ConfigId) && CheckedItems[i].ITEM_VALUE_LEVEL >= 15)
                {
                    if (currentItemId != 0)
                    {
                        if (currentItemId == CheckedItems[i].ConfigId)
                        {
                            currentItemLev = CheckedItems[i].ITEM_VALUE_LEVEL;
                            CheckedItems.RemoveAt(i);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        currentItemId = CheckedItems[i].ConfigId;
                        currentItemLev = CheckedItems[i].ITEM_VALUE_LEVEL;
                        CheckedItems.RemoveAt(i);
                        return true;
                    }
                }
            }
            return false;
        }
        //判断祝福的大天使是否存在
        private bool IsHaveZhuFuDaTianShi()
        {
            // Accepts any level. Example: with [+15, +3] of the same ConfigId, the +15 was already
            // removed, so the +3 copy is taken here.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (ZhuFuDaTianShiList.ContainsKey(CheckedItems[i].ConfigId))
                {
                    if (currentItemId != 0)
                    {
                        if (currentItemId == CheckedItems[i].ConfigId)
                        {
                            CheckedItems.RemoveAt(i);
                            return true;
                        }
                        else
                        {
                            // The scan stops at the first blessed item with a different ConfigId,
                            // even if a matching one appears earlier in the list.
                            return false;
                        }
                    }
                    else
                    {
                        currentItemId = CheckedItems[i].ConfigId;
                        CheckedItems.RemoveAt(i);
                        return true;
                    }


                }
            }
            return false;
        }

    }
}
