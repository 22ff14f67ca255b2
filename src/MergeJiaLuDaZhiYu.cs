/*
 * Decides whether the placed items make up exactly one Garuda feather merge. The recipe is a
 * third-generation wing at +13 or higher with option level 4 or more, one or more items 23173, and
 * one 30-stack each of the maya, soul, blessing and create gem bundles. The rate starts at 0 and
 * is built up by charms and stones through AddSuccessRate, which caps it at 70. Each check removes
 * what it matched from CheckedItems, and anything left makes CanUseThisMerge return false.
 * CanMerge returns the flag from that call.
 */
namespace ETHotfix
{
    public class MergeJiaLuDaZhiYu : MergeMethod
    {

        bool IsCanMerge = false;

        private const long GaoJiMoJingShiId = 23173;

        private int MoJingShiCount = 0;

        public override bool CanUseThisMerge()
        {

            FailedToDelete = true;
            Money = 10000000;
            SuccessRate = 0;
            MaxSuccessRate = 70;
            IsCanMerge = true;
            // The stone count is a field, so it is cleared each call to keep an earlier call's
            // stones out of the total.
            MoJingShiCount = 0;

            //标题设置
            AddTextTitle("Ghép lông Garuda");
            //物品
            if (CheckLuckyCharm())
            {
                // CheckLuckyCharm also passes with no charms at all. It fails only for mixed charm
                // kinds, more than 10 plain charms or more than one +10% charm, and that failure
                // clears IsCanMerge.
                AddTextCompleted("Bùa may mắn");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Bùa may mắn (+10% tỷ lệ, tùy chọn)");
            }

            if (IsHaveWing3())
            {
                AddTextCompleted("+13 opt4 or above third generation wings");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Cánh thế hệ 3 +13 trở lên, có Opt4");
            }
            if (IsHaveGaoJiMoJingShi())
            {
                AddTextCompleted($"Tinh thạch ma thuật cao cấp x{MoJingShiCount}");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Tinh thạch ma thuật cao cấp x1 trở lên");
            }

            


            //宝石
            if (IsHaveMayaZhiShi())
            {
                AddTextCompleted("Bộ ngọc Chaos (30)");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Bộ ngọc Chaos (30)");
            }

            if (LingHunGem())
            {
                AddTextCompleted("Bộ ngọc Soul (30)");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Bộ ngọc Soul (30)");
            }

            if (ZhuFuBaoShi())
            {
                AddTextCompleted("Bộ ngọc Chúc Phúc (30)");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Bộ ngọc Chúc Phúc (30)");
            }

            if (CreatGems())
            {
                AddTextCompleted("Bộ ngọc Sáng Tạo (30)");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Bộ ngọc Sáng Tạo (30)");
            }


            // Extra wings, loose gems or bundle stacks other than 30 end up here.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            if (SuccessRate > MaxSuccessRate)
            {
                SuccessRate = 70;
            }
            return true;
        }




        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        private bool IsHaveWing3()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
  
                if (CheckedItems[i].IsThirdWings() && CheckedItems[i].ITEM_VALUE_LEVEL >= 13  && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 4)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsHaveGaoJiMoJingShi()
        {
            bool result = false;
            // Unlike the other checks, the loop does not stop at the first match: every 23173 item
            // is taken and counted.
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == GaoJiMoJingShiId)
                {
                    ++MoJingShiCount;
                    // Only the first 12 stones add 5 each; for example, 15 stones give +60, and
                    // the later ones are still consumed. With one +10% charm, 12 stones bring the
                    // rate to 70, and AddSuccessRate clamps any excess to 70.
                    if (MoJingShiCount <= 12)
                    {
                        AddSuccessRate(5);
                    }
                    CheckedItems.RemoveAt(i);
                    result = true;
                }
            }
            return result;
        }


        private bool IsHaveMayaZhiShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                // Only stacks of exactly 30 qualify, and only one is taken. A 20-stack stays
                // behind and makes the recipe fail the leftover check.
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS_GROUP
                    && CheckedItems[i].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool LingHunGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS_GROUP
                    && CheckedItems[i].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool ZhuFuBaoShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEM_GROUP
                    && CheckedItems[i].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool CreatGems()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_CREATE_GEMS_GROUP
                    && CheckedItems[i].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
    }
}
