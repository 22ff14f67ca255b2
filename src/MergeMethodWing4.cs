/*
 * Validates the fourth-generation wing recipe by consuming matching entries from CheckedItems. It
 * checks the base-class CheckLuckyCharm, one JiaLuDaZhiYuId and one JiaLuDaHuoZhongId item, five
 * ten-stacks of huangjinwenzhangId, optional GaoJiMoJingShiId crystals that raise the rate, and
 * thirty-count groups of four gem kinds. Each step writes a completed or missing line and may
 * clear IsCanMerge, which CanMerge returns afterwards. WenZhangCount and mojingshiCount are reset
 * on every call and feed the displayed counts. Any entry left unclaimed makes CanUseThisMerge
 * return false.
 */
namespace ETHotfix
{
    public class MergeMethodWing4 : MergeMethod
    {
        bool IsCanMerge = false;

        const long JiaLuDaZhiYuId = 23175;//加卢达之羽
        const long JiaLuDaHuoZhongId = 23176;//加卢达火种
        const long huangjinwenzhangId = 23174;//皇金纹章
        const long GaoJiMoJingShiId = 23173;//高级魔晶石
        /// <summary>
        /// Running totals filled by the scans and shown in the status text; they must be zeroed
        /// before scanning, as CanUseThisMerge does.
        /// </summary>
        int WenZhangCount = 0;
        int mojingshiCount = 0;

        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            // Starts at zero; only the crystals add to it, and the final clamp holds it at the
            // MaxSuccessRate of 20.
            SuccessRate = 0;
            MaxSuccessRate = 20;
            Money = 80000000;
            IsCanMerge = true;
            WenZhangCount = 0;
            mojingshiCount = 0;
            AddTextTitle("Ghép: Ghép cánh thế hệ 4");

            // A false result from the base-class CheckLuckyCharm clears IsCanMerge.
            if (CheckLuckyCharm())
            {
                AddTextCompleted("Bùa may mắn");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Bùa may mắn (+10% tỷ lệ, tùy chọn)");
            }

            if (IsHaveJiaLuDaZhiYu())
            {
                AddTextCompleted("Lông Garuda");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Lông Garuda");
            }
            if (IsHaveJiaLuDaHuoZhong())
            {
                AddTextCompleted("Hạt lửa Garuda");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Hạt lửa Garuda");
            }
            // On failure, both the partial total reached and the full requirement of 50 are shown;
            // for example, three stacks show x30 as not done.
            if (IsHaveHuangJinWenZhang())
            {
                AddTextCompleted($"Chương Hoàng Kim x{WenZhangCount}");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotDone($"Chương Hoàng Kim x{WenZhangCount}");
                AddTextNotExist("Chương Hoàng Kim x50");
            }

            // No branch here clears IsCanMerge, so the crystals only add rate.
            if (isHaveMojingShi( ))
            {
                AddTextCompleted($"Tinh thạch ma thuật cao cấp x{mojingshiCount}");
            }
            else
            {
                AddTextNotExist("Tinh thạch ma thuật cao cấp x1 trở lên");
            }  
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

            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Clamps to 20, the MaxSuccessRate set above; eight crystals alone request 40.
            if (SuccessRate > MaxSuccessRate)
            {
                SuccessRate = 20;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        /// <summary>
        /// Claims one entry and stops, so a duplicate remains and fails the leftover check.
        /// </summary>
        bool IsHaveJiaLuDaZhiYu()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == JiaLuDaZhiYuId)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool IsHaveJiaLuDaHuoZhong()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == JiaLuDaHuoZhongId)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only entries with ITEM_VALUE_QUANTITY exactly 10 count, each adding 10. Returning at 50
        /// stops the scan, so a sixth stack stays in CheckedItems and fails the leftover check; a
        /// stack of 7 is never claimed either.
        /// </summary>
        bool IsHaveHuangJinWenZhang()
        {
            bool isEnough = false;
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == huangjinwenzhangId  && CheckedItems[index].ITEM_VALUE_QUANTITY == 10)
                {
                    WenZhangCount+=10;
                    CheckedItems.RemoveAt(index);
                    if (WenZhangCount == 50)
                    {
                        isEnough = true;
                        return isEnough;
                    }
                }
            }
            return isEnough;
        }


        bool isHaveMojingShi()
        { 
            bool isHave = false;
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == GaoJiMoJingShiId )
                {
                    // Every crystal is consumed, but only the first eight request +5, so ten
                    // crystals ask for 40 and the last two add nothing.
                    mojingshiCount++;
                    CheckedItems.RemoveAt(index);
                    if (mojingshiCount <=8)
                    {
                        AddSuccessRate(5);
                    }
                    isHave = true;

                }
            }
            return isHave;

        }


        /// <summary>
        /// Each of the four group checks claims one entry whose ITEM_VALUE_QUANTITY is exactly 30;
        /// a group of any other size stays behind as a leftover.
        /// </summary>
        bool IsHaveMayaZhiShi()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS_GROUP && CheckedItems[index].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool LingHunGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS_GROUP && CheckedItems[index].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool ZhuFuBaoShi()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEM_GROUP && CheckedItems[index].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        bool CreatGems()
        {

            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_CREATE_GEMS_GROUP && CheckedItems[index].ITEM_VALUE_QUANTITY == 30)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

    }
}
