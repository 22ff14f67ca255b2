/*
 * Checks the third-generation wing recipe against CheckedItems, removing each entry that a
 * requirement claims and writing a completed or missing line for each requirement. Qualifying +9
 * excellent equipment raises SuccessRate through AddSuccessRate. The recipe also requires one
 * MAYA_GEMS gem, the ShenyingzhiyuID and ShenyingzhihuoID items, a ten-stack of soul gems, a
 * ten-stack of blessing gems and one create gem. CanUseThisMerge resets the state and must run
 * before CanMerge, which only returns IsCanMerge. Unclaimed entries make CanUseThisMerge return
 * false; otherwise it returns true and caps the rate at 40.
 */
namespace ETHotfix
{
    public class MergeMethodWing3 : MergeMethod
    {
        const long ShenyingzhiyuID = 23052;//神鹰之羽
        const long ShenyingzhihuoID = 23051;//神鹰之火
        /// <summary>
        /// SoulGroupID and BlessGroupID are matched only when the entry's ITEM_VALUE_QUANTITY is
        /// exactly 10.
        /// </summary>
        const long SoulGroupID = 22026;
        const long BlessGroupID = 22025;
        /// <summary>
        /// Set true at the start of each check and cleared by every missing requirement; CanMerge
        /// returns it as it stands.
        /// </summary>
        public bool IsCanMerge = false;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 0;
            MaxSuccessRate = 40;
            Money = 30000000;
            IsCanMerge = true;
            int num = 0;
            AddTextTitle("Ghép: Ghép cánh thế hệ 3");
            string text = "Trang bị +9 có Excellent và Opt+4 x1";
            bool isHaveEquip = false;
            // There is no break, so every qualifying equipment entry is consumed and adds to the
            // rate, and several pieces stack their bonuses.
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                Struct_Item_Option attr = null;
                if (GlobalDataManager.EquipmentAttr.ContainsKey(CheckedItems[index].UUID))
                {
                    attr = GlobalDataManager.EquipmentAttr[CheckedItems[index].UUID];
                }

                // Requires level 9 or more, a record in GlobalDataManager.EquipmentAttr with at
                // least one excellent option, and option level 1 or more. Equipment without an
                // attribute record is left in the list and fails the leftover check.
                if (IsCanMergeItem(CheckedItems[index])
                    && CheckedItems[index].ITEM_VALUE_LEVEL >= 9
                    && !object.Equals(attr, null)
                    && attr.OptionExcellent.Count > 0
                    && CheckedItems[index].ITEM_VALUE_OPT_LEVEL >= 1)
                {
                    // Integer formula scaled by 40. Level 11 with ITEM_VALUE_DROPLVI 0 gives
                    // ((11-9)*40+0)*4/40 = 8; level 9 with ITEM_VALUE_DROPLVI 20 gives 20*4/40 =
                    // 2.
                    AddSuccessRate(((CheckedItems[index].ITEM_VALUE_LEVEL - 9) * 40 + CheckedItems[index].ITEM_VALUE_DROPLVI) * 4 / 40);
                    // Same shape with weight 3: option level 3 and ITEM_VALUE_DROPLVI 0 give
                    // (2*40)*3/40 = 6.
                    AddSuccessRate(((CheckedItems[index].ITEM_VALUE_OPT_LEVEL - 1) * 40 + CheckedItems[index].ITEM_VALUE_DROPLVI) * 3 / 40);
                    // Two points per excellent option, so three options request 6.
                    AddSuccessRate(attr.OptionExcellent.count * 2);
                    CheckedItems.RemoveAt(index);
                    num++;
                    isHaveEquip = true;
                }

            }

            if (!isHaveEquip)
            {
                IsCanMerge = false;
                AddTextNotExist(text);
            }
            else
            {
                AddTextCompleted(text);
            }

            // Only one MAYA_GEMS entry is consumed here; a second one stays and makes the leftover
            // check fail.
            if (!isHaveMayaGem())
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chaos x1");
            }
            // Feather and fire are consumed when present, and missing ones clear IsCanMerge.
            if (HavaYuMao())
            {
                AddTextCompleted("Lông chim ưng x1");
            }
            else
            {
                AddTextNotExist("Lông chim ưng x1");
                IsCanMerge = false;
            }
            if (HavaHuoZhong())
            {
                AddTextCompleted("Lửa chim ưng x1");
            }
            else
            {
                AddTextNotExist("Lửa chim ưng x1");
                IsCanMerge = false;
            }
            // A soul gem entry of another quantity, such as 5, is not claimed and later causes the
            // leftover failure.
            if (!HaveLingHunGem())
            {
                AddTextNotExist("Ngọc Soul x10");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Soul x10 (tăng tỷ lệ)");
            }
            if (!HavaBlessingGem())
            {
                AddTextNotExist("Ngọc Chúc Phúc x10");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chúc Phúc x10 (tăng tỷ lệ)");
            }
            if (!isHaveCreatGem())
            {
                AddTextNotExist("Ngọc Sáng Tạo x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Sáng Tạo x1");
            }


            // Any unclaimed entry means the selection is not this recipe. Otherwise true is
            // returned even with missing parts, and CanMerge carries that verdict.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Clamps to the value set as MaxSuccessRate above, after all equipment bonuses have
            // been added.
            if (SuccessRate > 40)
            {
                SuccessRate = 40;
            }
            return true;
        }


        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        /// <summary>
        /// Takes one exactly-ten stack of SoulGroupID and stops, so a second such stack remains as
        /// a leftover.
        /// </summary>
        bool HaveLingHunGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == SoulGroupID && CheckedItems[index].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool HavaBlessingGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == BlessGroupID && CheckedItems[index].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Claims a single create gem entry.
        /// </summary>
        bool isHaveCreatGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_CREATE_GEMS)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool isHaveMayaGem()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool HavaYuMao()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == ShenyingzhiyuID)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }
        bool HavaHuoZhong()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == ShenyingzhihuoID)
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Allows the same workshop item types as the equipment check in MergeMethodWing2PiFeng.
        /// </summary>
        private bool IsCanMergeItem(KnapsackDataItem item)
        {
            EItemType itemType = (EItemType)item.ITEM_VALUE_TYPE;
            switch (itemType)
            {
                case EItemType.WORKSHOPITEM_W:
                case EItemType.WORKSHOPITEM_S:
                case EItemType.WORKSHOPITEM_H:
                case EItemType.WORKSHOPITEM_K:
                case EItemType.WORKSHOPITEM_B:
                case EItemType.WORKSHOPITEM_G:
                case EItemType.WORKSHOPITEM_D:
                case EItemType.WORKSHOPITEM_Q:
                case EItemType.WORKSHOPITEM_X:
                case EItemType.WORKSHOPITEM_P:
                case EItemType.WORKSHOPITEM_F:
                case EItemType.WORKSHOPITEM_SHIELD:
                case EItemType.WORKSHOPITEM_POLAR:
                case EItemType.WORKSHOPITEM_R:
                case EItemType.WORKSHOPITEM_Y:
                case EItemType.WORKSHOPITEM_SW:
                case EItemType.WORKSHOPITEM_SD:
                case EItemType.WORKSHOPITEM_P3:
                    {
                        return true;
                    }
                default:
                    break;
            }
            return false;
        }
    }
}
