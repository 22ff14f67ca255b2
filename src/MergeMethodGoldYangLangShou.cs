/*
 * Declares a recipe whose CanUseThisMerge always returns false, so it never applies. CanMerge
 * therefore returns the field's default of false. The private helpers each scan CheckedItems from
 * the end, remove the first matching item and report whether they found one.
 */
namespace ETHotfix
{
    // 羊狼兽
    public class MergeMethodGoldYangLangShou : MergeMethod
    {
        private bool IsCanMerge;

        private const long PoHuaiYangLangShouId = 23154;//腐化之羊狼兽
        private const long ShouHuLangShouId = 23153;//守护者之羊狼兽
        private const long YanLangShouId = 30100;//燃烧之羊狼兽
        private const long YanLangShouId_1 = 23152 ;//燃烧之羊狼兽

        public override bool CanUseThisMerge()
        {
            // Returning false without setting IsCanMerge leaves the flag at its default false.
            return false;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }

        private bool HavePoHuai()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == PoHuaiYangLangShouId)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        private bool HaveShouHu()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == ShouHuLangShouId)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        private bool HaveYanLangShou()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Either of the two ids counts as this material.
                if (CheckedItems[i].ConfigId == YanLangShouId || CheckedItems[i].ConfigId == YanLangShouId_1)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Matches only a stack whose ITEM_VALUE_QUANTITY is exactly 10, so a stack of 9 or 11 is
        /// not taken.
        /// </summary>
        private bool HaveMaya()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS_GROUP && CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        private bool HaveLingHun()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Same exact-quantity rule of 10 applies to this group item.
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS_GROUP && CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        private bool HaveZhuFu()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Same exact-quantity rule of 10 applies to this group item.
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEM_GROUP && CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
    }
}
