/*
 * Checks the upgrade recipe for one of the listed archangel items: one copy at level 15 or higher,
 * two more copies with the same ConfigId, and one fragment 23195, at a fee of 10,000,000 and 100
 * percent. The helpers share the currentItemId and currentItemLev fields. The first helper to
 * match fixes which item id the later ones must equal. Each helper removes what it matched, and
 * any mismatch or surplus ends up as leftovers that reject the recipe.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class MergeMethodDaTianShiUpGrade : MergeMethod
    {
        private bool IscanMeger = false;

        /// <summary>
        /// Keys are the accepted ConfigIds. 10050 and 10061 share a display name but count as
        /// different items, so mixing them fails to match.
        /// </summary>
        Dictionary<long, string> ZhuFuDaTianShiList = new Dictionary<long, string>()
        {
            { 10019, "Archangel Sword" },
            { 12013, "Archangel Absolute Staff" },
            { 14018, "Archangel Crossbow" },
            { 15010, "Archangel Staff" },
            { 15036, "Archangel Absolute Wand" },
            { 10050, "Archangel Fist Blade" },
            { 10061, "Archangel Fist Blade" },
            { 13022, "Archangel Spear" },
        };

        /// <summary>
        /// Reset at the start of every check, so an id from an earlier call never constrains the
        /// next one.
        /// </summary>
        long currentItemId = 0;
        int currentItemLev = 0;


        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成 
            FailedToDelete = true;
            SuccessRate = 100;
            MaxSuccessRate = 100;
            Money = 10000000;
            IscanMeger = true;
            currentItemId = 0;
            currentItemLev = 0;

            AddTextTitle("Nâng Đại Thiên sứ lên bản chúc phúc");
            // The level-15 helper must run before the two plain helpers. Those accept any level
            // and could otherwise consume the high-level copy as a plain one.
            if (IsHaveZhuFuDaTianShiAdd_15())
            {
                // currentItemId is only ever set from a key that exists in ZhuFuDaTianShiList, so
                // these indexer lookups find their entry.
                AddTextCompleted($"{ZhuFuDaTianShiList[currentItemId]}_{currentItemLev}");
            }
            else
            {
                IscanMeger = false;
                if (currentItemId != 0)
                {
                    AddTextNotExist($"{ZhuFuDaTianShiList[currentItemId]}_{15}");
                }
            }
            // If no level-15 copy was found, currentItemId is still 0 and this helper adopts the
            // id of the first listed item it meets, at any level.
            if (IsHaveZhuFuDaTianShi())
            {
                AddTextCompleted(ZhuFuDaTianShiList[currentItemId] ?? "");
            }
            else
            {
                IscanMeger = false;
                if (currentItemId != 0)
                {
                    AddTextNotExist(ZhuFuDaTianShiList[currentItemId] ?? "");
                }

            }

            if (IsHaveZhuFuDaTianShi_1())
            {
                AddTextCompleted(ZhuFuDaTianShiList[currentItemId] ?? "");
            }
            else
            {
                IscanMeger = false;
                if (currentItemId != 0)
                {
                    AddTextNotExist(ZhuFuDaTianShiList[currentItemId] ?? "");
                }
            }
            // Example: a +15 10019, two 10019 at +0 and one fragment are each removed by one
            // helper. The list ends empty, so the method returns true with the flag true.
            if (HavaDaTianShiSuiPian())
            {
                AddTextCompleted("Mảnh Đại Thiên sứ x1");
            }
            else
            {
                AddTextNotExist("Mảnh Đại Thiên sứ x1");
                IscanMeger = false;
            }
            //检查有没有多余材料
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

        public override bool CanMerge()
        {
            return this.IscanMeger;
        }

        /// <summary>
        /// Scans from the end, skipping items not in the list or below level 15. The first hit
        /// fixes currentItemId and records its level, and that item is removed.
        /// </summary>
        private bool IsHaveZhuFuDaTianShiAdd_15()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (!ZhuFuDaTianShiList.ContainsKey(CheckedItems[i].ConfigId))
                {
                    continue;
                }
                if (CheckedItems[i].ITEM_VALUE_LEVEL < 15)
                {
                    continue;
                }
                if (currentItemId != 0)
                {
                    if (currentItemId == CheckedItems[i].ConfigId)
                    {
                        currentItemLev = CheckedItems[i].ITEM_VALUE_LEVEL;
                        CheckedItems.RemoveAt(i);
                    }
                    else
                    {
                        return false;
                    }
                    return true;

                }
                currentItemId = CheckedItems[i].ConfigId;
                currentItemLev = CheckedItems[i].ITEM_VALUE_LEVEL;
                CheckedItems.RemoveAt(i);
                return true;

            }
            return false;
        }

        /// <summary>
        /// Takes the first listed item from the end. When an id is already fixed and this item has
        /// a different id, it returns false and leaves the item in place, so the leftover check
        /// later rejects the recipe.
        /// </summary>
        private bool IsHaveZhuFuDaTianShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (!ZhuFuDaTianShiList.ContainsKey(CheckedItems[i].ConfigId))
                {
                    continue;
                }
                if (currentItemId != 0)
                {
                    if (currentItemId == CheckedItems[i].ConfigId)
                    {
                        CheckedItems.RemoveAt(i);
                    }
                    else
                    {
                        return false;
                    }
                    return true;

                }
                currentItemId = CheckedItems[i].ConfigId;
                CheckedItems.RemoveAt(i);
                return true;

            }
            return false;
        }

        /// <summary>
        /// Same matching as the previous helper, used to take the second plain copy of the chosen
        /// item.
        /// </summary>
        private bool IsHaveZhuFuDaTianShi_1()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (!ZhuFuDaTianShiList.ContainsKey(CheckedItems[i].ConfigId))
                {
                    continue;
                }

                if (currentItemId != 0)
                {
                    if (currentItemId == CheckedItems[i].ConfigId)
                    {
                        CheckedItems.RemoveAt(i);
                    }
                    else
                    {
                        return false;
                    }
                    return true;

                }
                currentItemId = CheckedItems[i].ConfigId;
                CheckedItems.RemoveAt(i);
                return true;

            }
            return false;
        }

        const long DaTianShiSuiPian_ID = 23195;
        /// <summary>
        /// Removes one fragment at most; extra fragments remain as leftovers.
        /// </summary>
        private bool HavaDaTianShiSuiPian()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId != DaTianShiSuiPian_ID)
                {
                    continue;
                }
                CheckedItems.RemoveAt(i);
                return true;
            }
            return false;
        }
    }
}
