/*
 * Checks a wing-feather merge. It needs one wing from Wing2ItemList at level 9 or above with
 * option level at least 1, set equipment at level 7 or above with option level at least 1, one
 * chaos gem, one stack of ten soul gems and one creation gem, with nothing else selected.
 * CanUseThisMerge scans for each requirement in order, removing what it takes from CheckedItems
 * and clearing IsCanMerge on any miss. CanMerge returns that flag. The rate starts at 0, is built
 * only by HaveSuit from the set pieces, and is capped at 60.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// ghép lông cánh thần
    /// </summary>
    public class MergeMethodShenYingZhiyu : MergeMethod
    {

        /// <summary>
        /// Cánh thế hệ 2
        /// </summary>
        List<long> Wing2ItemList = new List<long>
        {
            22005L,
            22004L,
            22003L,
            22006L,
            23029L,
            22037L,
        };
        /// <summary>
        /// Lông thần ưng
        /// </summary>
        private const long SoulGroupID = 22026L;

        bool IsCanMerge = false;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;//失败不消耗
            SuccessRate = 0;//tỷ lệ
            MaxSuccessRate = 60;
            Money = 8000000;
            IsCanMerge = true;

            AddTextTitle("Ghép: Lông thần ưng");

            //Cánh thế hệ 2
            {
                KnapsackDataItem CurrentItem = null;
                string itemName = "Cánh thế hệ 2 x1";
                // Takes only the first qualifying wing found from the end and then stops. A second
                // wing stays behind and fails the final emptiness check.
                for (int i = CheckedItems.Count - 1; i >= 0; i--)//只取最后一个物品
                {
                    if (Wing2ItemList.Contains(CheckedItems[i].ConfigId)
                        && (CheckedItems[i].ITEM_VALUE_LEVEL >= 9 && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1))
                    {
                        CurrentItem = CheckedItems[i];
                        CheckedItems.RemoveAt(i);
                        break;
                    }
                }
                if (CurrentItem == null)
                {
                    AddTextNotExist(itemName);
                    IsCanMerge = false;
                }
                else
                {
                    AddTextCompleted(itemName);
                }
            }

            //tiên thiên có bộ
            {
                if (HaveSuit())
                {
                    AddTextCompleted("Trang bị set +7 Opt+4 x1 (tăng tỷ lệ)");
                }
                else
                {
                    AddTextNotExist("Trang bị set +7 Opt+4 x1");
                    IsCanMerge = false;
                }
            }

            //maya
            {
                string itemName = "Ngọc Chaos x1 (tăng tỷ lệ thành công)";
                bool haveItem = false;
                // Only one chaos gem entry is taken. Any further gem entries remain and fail the
                // emptiness check.
                for (int i = CheckedItems.Count - 1; i >= 0; i--)
                {
                    if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                    {
                        CheckedItems.RemoveAt(i);
                        haveItem = true;
                        break;
                    }
                }
                if (haveItem)
                {
                    AddTextCompleted(itemName);
                }
                else
                {
                    AddTextNotExist("Ngọc Chaos x1");
                    IsCanMerge = false;
                }
            }

            //soul
            {
                if (!HaveLingHunGem())
                {
                    AddTextNotExist("Ngọc Soul x10");
                    IsCanMerge = false;
                }
                else
                {
                    AddTextCompleted("Ngọc Soul x10 (tăng tỷ lệ)");
                }
            }

            //creat
            {
                if (!HaveCreatGem())
                {
                    IsCanMerge = false;
                    AddTextNotExist("Ngọc Sáng Tạo x1");
                }
                else
                {
                    AddTextCompleted("Ngọc Sáng Tạo x1 (tăng tỷ lệ)");
                }
            }


            // còn sui pian没用完
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Caps the rate accumulated by HaveSuit at 60, matching MaxSuccessRate.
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

        private bool HaveSuit()
        {
            bool ret = false;
            // Every qualifying piece is consumed and adds to the rate, so several set pieces each
            // contribute.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                Struct_Item_Option itemOption = null;
                //tiên thiên
                if (CheckedItems[i].ITEM_VALUE_SET_ID != 0
                    && CheckedItems[i].ITEM_VALUE_LEVEL >= 7
                    && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1
                    && IsCanMergeItem(CheckedItems[i]))
                {
                    if (GlobalDataManager.EquipmentAttr.ContainsKey(CheckedItems[i].UUID))
                    {
                        itemOption = GlobalDataManager.EquipmentAttr[CheckedItems[i].UUID];
                        // Adds three points for each excellent option recorded for this item's
                        // UUID. Items with no recorded attributes add nothing here.
                        AddSuccessRate(itemOption.OptionExcellent.count * 3);
                    }
                    //lv
                    AddSuccessRate(((CheckedItems[i].ITEM_VALUE_LEVEL - 7) * 40 + CheckedItems[i].ITEM_VALUE_DROPLVI) * 7 / 40);
                    AddSuccessRate(((CheckedItems[i].ITEM_VALUE_OPT_LEVEL - 1) * 40 + CheckedItems[i].ITEM_VALUE_DROPLVI) * 6 / 40);

                    CheckedItems.RemoveAt(i);
                    ret = true;
                }
            }

            return ret;
        }

        //ling hun
        private bool HaveLingHunGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Requires a single entry whose quantity is exactly ten. Two stacks of five do not
                // qualify.
                if (CheckedItems[i].ConfigId == SoulGroupID && CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        //creat
        private bool HaveCreatGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_CREATE_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// có phải là trang bị
        /// </summary>
        private bool IsCanMergeItem(KnapsackDataItem item)
        {
            // Only the fourteen listed equipment slot types count. Any other type is rejected even
            // if it has a set id.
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
    }
}
