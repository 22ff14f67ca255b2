/*
 * Checks a second-tier wing merge. It requires one first-tier wing from Wing1ItemList, one
 * excellent equipment piece at +4, and at least one chaos gem. A feather item, a title-setting
 * charm, and soul and blessing gems are taken if present. CanUseThisMerge runs the scans in order,
 * and each scan removes matches from CheckedItems and may add to the rate. CanMerge returns
 * IsCanMerge. The rate starts at 0 and is capped at 60.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// ghép Cánh thế hệ 2
    /// </summary>
    class MergeMethodWing2 : MergeMethod
    {
        /// <summary>
        /// Cánh thế hệ 1
        /// </summary>
        List<long> Wing1ItemList = new List<long>
        {
            22000L,
            22001L,
            22002L,
            22036L
        };

        /// <summary>
        /// Optional charm ids mapped to the name shown in the title.
        /// </summary>
        Dictionary<long, string> HeChengFuList = new Dictionary<long, string>()
        {
            {23082, "Cánh Tai Ương" },
            {23084, "Cánh Phi Long" },
            {23085, "Cánh Linh Hồn Ác Ma" },
            {23086, "Cánh Thánh Linh" },
            {23087, "Cánh Tuyệt Vọng" },
            {23088, "Cánh Hắc Ám" },
            {22044, "Áo choàng Chiến binh" },
        };
        /// <summary>
        /// Lông Hồ Loch
        /// </summary>
        private const long YuMaoID = 23013L;
        /// <summary>
        /// Ấn quốc vương (Sách ước mơ)
        /// </summary>
        private const long GuoWangID = 23149L;

        bool IsCanMerge = false;

        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;//失败不消耗
            SuccessRate = 0;//tỷ lệ
            MaxSuccessRate = 60;
            Money = 5000000;
            IsCanMerge = true;

            // Adds the only title line, either the matching charm name or the generic second-tier
            // title.
            isHaveHeChengFu();

            //Cánh thế hệ 1
            {
                KnapsackDataItem CurrentItem = null;
                string itemName = "Cánh thế hệ 1 x1";
                // Any listed wing qualifies regardless of level or option. Only the first one
                // found from the end is taken.
                for (int i = CheckedItems.Count - 1; i >= 0; i--)//只取最后一个物品
                {
                    if (Wing1ItemList.Contains(CheckedItems[i].ConfigId))
                    {
                        CurrentItem = CheckedItems[i];
                        CheckedItems.RemoveAt(i);
                        break;
                    }
                }
                if (CurrentItem == null)
                {
                    IsCanMerge = false;
                    AddTextNotExist(itemName);
                }
                else
                {
                    AddTextCompleted(itemName);
                }
            }

            //Tiên thiên có bộ
            {
                string itemName = "Trang bị Excellent +4 trở lên x1";
                bool havaItem = false;
                // Only the first qualifying piece found from the end is taken, and further pieces
                // stay and fail the emptiness check. A piece needs recorded attributes with at
                // least one excellent option to qualify.
                for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
                {
                    Struct_Item_Option itemOption = null;
                    if (GlobalDataManager.EquipmentAttr.ContainsKey(CheckedItems[i].UUID))
                    {
                        itemOption = GlobalDataManager.EquipmentAttr[CheckedItems[i].UUID];
                    }
                    if (IsCanMergeItem(CheckedItems[i]) && !Wing1ItemList.Contains(CheckedItems[i].ConfigId)
                        && CheckedItems[i].ITEM_VALUE_LEVEL >= 4
                        && itemOption != null && itemOption.OptionExcellent.Count > 0)
                    {
                        havaItem = true;
                        // For example, +7 with option level 2 and three excellent options adds 14
                        // + 2 + 12 = 28.
                        AddSuccessRate(CheckedItems[i].ITEM_VALUE_LEVEL * 2);
                        AddSuccessRate(CheckedItems[i].ITEM_VALUE_OPT_LEVEL);
                        AddSuccessRate(itemOption.OptionExcellent.Count * 4);
                        CheckedItems.RemoveAt(i);
                        break;
                    }
                }
                if (!havaItem)
                {
                    IsCanMerge = false;
                    AddTextNotExist(itemName);
                }
                else
                {
                    AddTextCompleted(itemName);
                }
            }

            //maya
            {
                if (!isHaveMayaGem())
                {
                    AddTextNotExist("Ngọc Chaos x1 trở lên (tăng tỷ lệ)");
                    IsCanMerge = false;
                }
                else
                {
                    AddTextCompleted("Ngọc Chaos x1 trở lên (tăng tỷ lệ)");
                }
            }

            {
                // A missing feather is shown as not present but leaves IsCanMerge unchanged.
                if (HaveYuMao())
                {
                    AddTextCompleted("Lông Hồ Loch x1");
                }
                else
                {
                    AddTextNotExist("Lông Hồ Loch x1");
                }
            }

            {
                AddTextCompleted("1 Bùa ghép cánh (tùy chọn)");
                AddTextCompleted("Ngọc Chúc Phúc (tăng tỷ lệ, tùy chọn)");
                AddTextCompleted("Ngọc Soul (tăng tỷ lệ, tùy chọn)");
                // tim lhgem
                CheakLingHunGem();

                // tim zhu fu 
                CheakZhuFuGem();
            }

            // còn sui pian没用完
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Caps the sum of all bonuses at 60, matching MaxSuccessRate.
            if (SuccessRate > 60)
            {
                SuccessRate = 60;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        private bool IsCanMergeItem(KnapsackDataItem item)
        {
            EItemType itemType = (EItemType)item.ITEM_VALUE_TYPE;
            if (itemType == EItemType.ITEM_TYPE_WEAPON
                || itemType == EItemType.ITEM_TYPE_SHIELD
                || itemType == EItemType.ITEM_TYPE_SCEPTER
                || itemType == EItemType.ITEM_TYPE_HELM
                || itemType == EItemType.ITEM_TYPE_ARMOR
                || itemType == EItemType.ITEM_TYPE_PANTS
                || itemType == EItemType.ITEM_TYPE_GLOVES
                || itemType == EItemType.ITEM_TYPE_BOOTS
                || itemType == EItemType.ITEM_TYPE_WING
                || itemType == EItemType.ITEM_TYPE_RING
                || itemType == EItemType.ITEM_TYPE_RING_LEFT
                || itemType == EItemType.ITEM_TYPE_RING_RIGHT
                || itemType == EItemType.ITEM_TYPE_PENDANT
                || itemType == EItemType.ITEM_TYPE_AMULET)
            {
                return true;
            }
            return false;
        }

        private bool isHaveMayaGem()
        {
            bool ret = false;
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    // Each chaos gem entry adds 2, and all of them are consumed.
                    AddSuccessRate(2);
                    ret = true;
                    CheckedItems.RemoveAt(i);
                }
            }
            return ret;
        }

        private bool isHaveHeChengFu()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (HeChengFuList.ContainsKey(CheckedItems[i].ConfigId))
                {
                    AddTextTitle("Ghép: " + HeChengFuList[CheckedItems[i].ConfigId]);
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            // Without a charm, the generic second-tier title is used.
            AddTextTitle("Ghép: Ghép cánh thế hệ 2");
            return false;
        }

        private void CheakLingHunGem()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS)
                {
                    // Each soul gem entry adds 1, and all of them are consumed.
                    AddSuccessRate(1);
                    CheckedItems.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Là lông hồ loch?
        /// </summary>
        private bool HaveYuMao()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == YuMaoID)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Là sách ước mơ?
        /// </summary>
        private bool HaveGuoWang()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == GuoWangID)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private void CheakZhuFuGem()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
                {
                    // Each blessing gem entry adds 1, and all of them are consumed.
                    AddSuccessRate(1);
                    CheckedItems.RemoveAt(i);
                }
            }
        }
    }
}
