/*
 * Validates a set-equipment recipe with a fixed rate of 70 by consuming entries from CheckedItems.
 * It needs five ten-stacks of config 24187, five ten-stacks of 24188, one 24193 item, and
 * ten-stacks of stones whose ConfigId lies 0 to 5 above 24194. The stone that is found sets
 * tempItemName, which labels its requirement line. CanUseThisMerge resets the counters and texts,
 * writes the title, and sets IsCanMeger for CanMerge to return. Any unclaimed entry makes it
 * return false.
 */
using UnityEngine;

namespace ETHotfix
{
    public class MergeMethodXueSeTaoZhuang_EquipItem : MergeMethod
    {
        /// <summary>
        /// Progress counters that rise in steps of 10 up to count; their starting values are
        /// replaced by the resets in CanUseThisMerge before any scan.
        /// </summary>
        int currentSuiPianCount = 50;
        int currentKuangShiCount = 50;
        string textTitle = "Ghép bộ Huyết Sắc";
        string tempItemName = "";
        bool IsCanMeger = false;
        /// <summary>
        /// Units required of each ten-stack material, which is five stacks.
        /// </summary>
        const int count = 50;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            // The rate is fixed: it starts at MaxSuccessRate and nothing in this class adds to it.
            SuccessRate = 70;
            MaxSuccessRate = 70;
            Money = 10 * 1000 * 1000;
            IsCanMeger = true;
            tempItemName = "";
            textTitle = "Ghép bộ Huyết Sắc";
            // Generic stone label used when no stone is found; IsHaveZhuJianShi replaces it with
            // the specific stone's name.
            tempItemName = "Đá rèn kiếm/giáp/khiên/mũ/giày/quần";
            AddTextTitle(textTitle);
            currentSuiPianCount = 0;
            currentKuangShiCount = 0;
            if (IsHaveXueSeSuiPian())
            {
                AddTextCompleted($"Mảnh vỡ Huyết Sắc x{count}");
            }
            else
            {
                // Shows the shortfall: three stacks give currentSuiPianCount 30, so x20 is listed
                // as missing.
                AddTextNotExist($"Mảnh vỡ Huyết Sắc x{count - currentSuiPianCount}");
                IsCanMeger = false;
            }
            if (IsHaveXueSeKuangShi())
            {
                AddTextCompleted($"Quặng Huyết Sắc x{count}");
            }
            else
            {
                AddTextNotExist($"Quặng Huyết Sắc x{count - currentKuangShiCount}");
                IsCanMeger = false;
            }

            if (IsHaveZhuGuangShi())
            {
                AddTextCompleted($"Đá rèn Quang x1");
            }
            else
            {
                AddTextNotExist($"Đá rèn Quang x1");
                IsCanMeger = false;
            }

            // The label reflects the stone actually claimed, because tempItemName is set inside
            // the scan.
            if (IsHaveZhuJianShi())
            {
                AddTextCompleted(tempItemName + " x10");
            }
            else
            {
                AddTextNotExist(tempItemName + " x10");
                IsCanMeger = false;
            }

            if (CheckedItems.Count != 0)
            {
                IsCanMeger = false;
                return false;
            }
            if (SuccessRate >= MaxSuccessRate)
            {
                SuccessRate = 70;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMeger;
        }

        bool IsHaveXueSeSuiPian()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                // Stops claiming once 50 is reached, so a sixth ten-stack stays in CheckedItems
                // and fails the leftover check; stacks of other sizes are never claimed.
                if (CheckedItems[index].ConfigId == 24187 && currentSuiPianCount < count&& CheckedItems[index].ITEM_VALUE_QUANTITY==10)
                {
                    CheckedItems.RemoveAt(index);
                    currentSuiPianCount += 10;
                }
            }

            // True only when exactly five stacks were taken.
            return currentSuiPianCount == count;
        }
        bool IsHaveXueSeKuangShi()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == 24188 && currentKuangShiCount < count && CheckedItems[index].ITEM_VALUE_QUANTITY==10)
                {
                    CheckedItems.RemoveAt(index);
                    currentKuangShiCount += 10;
                }
            }

            return currentKuangShiCount == count;
        }

        bool IsHaveZhuGuangShi()
        {
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                if (CheckedItems[index].ConfigId == 24193 )
                {
                    CheckedItems.RemoveAt(index);
                    return true;
                }
            }

            return false;
        }

        bool IsHaveZhuJianShi()
        {
            bool isHave = false;
            for (int index = CheckedItems.Count - 1; index >= 0; index--)
            {
                // Only ten-stacks are considered. The switch then maps the offset from 24194 to a
                // stone kind, and ids outside offsets 0 to 5 are left in the list.
                if (CheckedItems[index].ITEM_VALUE_QUANTITY == 10)
                {
                    long itemId = CheckedItems[index].ConfigId;

                    // ConfigId 24199 gives offset 5, the weapon stone. Every matching stack is
                    // consumed with no break, and because the scan runs from the end, the entry
                    // nearest the front sets the final labels.
                    switch (itemId - 24194)
                    {
                        case 5:
                            {
                                textTitle = "Ghép vũ khí bộ Huyết Sắc";
                                tempItemName = "Đá rèn kiếm";
                                CheckedItems.RemoveAt(index);
                                isHave = true;
                            }
                            break;
                        case 0:
                            {
                                textTitle = "Ghép giáp bộ Huyết Sắc";
                                tempItemName = "Đá rèn giáp";
                                CheckedItems.RemoveAt(index);
                                isHave = true;
                            }
                            break;
                        case 1:
                            {
                                textTitle = "Ghép găng bộ Huyết Sắc";
                                tempItemName = "Đá rèn khiên";
                                CheckedItems.RemoveAt(index);
                                isHave = true;
                            }
                            break;
                        case 2:
                            {
                                textTitle = "Ghép mũ bộ Huyết Sắc";
                                tempItemName = "Đá rèn mũ";
                                CheckedItems.RemoveAt(index);
                                isHave = true;
                            }
                            break;
                        case 3:
                            {
                                textTitle = "Ghép giày bộ Huyết Sắc";
                                tempItemName = "Đá rèn giày";
                                CheckedItems.RemoveAt(index);
                                isHave = true;
                            }
                            break;
                        case 4:
                            {
                                textTitle = "Ghép quần bộ Huyết Sắc";
                                tempItemName = "Đá rèn quần";
                                CheckedItems.RemoveAt(index);
                                isHave = true;
                            }
                            break;


                    }
                }
            }
            return isHave;
          
        }
       
    }
}
