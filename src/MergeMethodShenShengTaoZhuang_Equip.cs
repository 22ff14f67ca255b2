/*
 * Checks the materials for an equipment-set merge: fifty fragments and fifty ores supplied in
 * stacks of ten, one id 24193 item, and stacks of ten of any of six forging-stone ids. The
 * forging-stone id also picks the piece name. CanUseThisMerge runs four helper scans in a fixed
 * order, and each scan removes what it accepts from CheckedItems. Any failed requirement clears
 * IsCanMeger, which CanMerge returns. The success rate is 70 and the cost is 10000000.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// ghép bộ Thần Thánh
    /// </summary>    
    public class MergeMethodShenShengTaoZhuang_Equip : MergeMethod
    {
        /// <summary>
        /// Counters for the amount accepted so far. Each is reset to zero before its scan, so the
        /// initial 50 is not read.
        /// </summary>
        private int currentSuiPianCount = 50;
        private int currentKuangShiCount = 50;
        bool IsCanMeger = false;
        string textTitle = "Ghép bộ Thần Thánh";
        string tempItemName = "";
        /// <summary>
        /// Required amount for both fragments and ores. Since only stacks of ten are accepted, this
        /// means five stacks of each.
        /// </summary>
        const int count = 50;

        public MergeMethodShenShengTaoZhuang_Equip()
        {
        }


        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;//失败不消耗
            SuccessRate = 70;//tỷ lệ
            MaxSuccessRate = 70;
            Money = 10000000;
            IsCanMeger = true;
            tempItemName = "";
            textTitle = "Ghép bộ Thần Thánh";

            // Default text for the forging-stone line. IsHaveZhuJianShi replaces it, and
            // textTitle, with the specific piece when a matching stone is found.
            tempItemName = "Đá rèn kiếm/giáp/khiên/mũ/giày/quần";
            AddTextTitle(textTitle);

            //sui pian
            currentSuiPianCount = 0;

            if (IsHaveXueSeSuiPian())
            {
                AddTextCompleted(string.Format("Mảnh vỡ Thần Thánh x{0}", count));
            }
            else
            {
                // Shows the shortfall, which is count minus the amount accepted. For example,
                // three stacks accepted gives 50 - 30 = 20.
                AddTextNotExist(string.Format("Mảnh vỡ Thần Thánh x{0}", count - currentSuiPianCount));
                IsCanMeger = false;
            }

            //kuang shi
            currentKuangShiCount = 0;

            if (IsHaveXueSeKuangShi())
            {
                AddTextCompleted(string.Format("Quặng Thần Thánh x{0}", count));
            }
            else
            {
                AddTextNotExist(string.Format("Quặng Thần Thánh x{0}", count - currentKuangShiCount));
                IsCanMeger = false;
            }

            if (IsHaveZhuGuangShi())
            {
                AddTextCompleted("Đá rèn Quang x1");
            }
            else
            {
                AddTextNotExist("Đá rèn Quang x1");
                IsCanMeger = false;
            }


            if (IsHaveZhuJianShi())
            {
                AddTextCompleted(string.Format("{0} x{1}", tempItemName, 10));
            }
            else
            {
                AddTextNotExist(string.Format("{0} x{1}", tempItemName, 10));
                IsCanMeger = false;
            }

            // còn sui pian没用完
            if (CheckedItems.Count != 0)
            {
                // Leftover entries, including fragment or ore stacks whose quantity is not ten,
                // make the whole selection invalid.
                IsCanMeger = false;
                return false;
            }
            // The rate is reset to 70 here, so it never exceeds MaxSuccessRate.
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

        //Mảnh vỡ Thần Thánh
        private bool IsHaveXueSeSuiPian()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                // Stops accepting once 50 is reached, so a sixth stack stays in CheckedItems and
                // later fails the emptiness check.
                if (CheckedItems[i].ConfigId == 24191L && currentSuiPianCount < count)
                {

                    // Only stacks of exactly ten count. Other quantities of this id are left in
                    // place.
                    if (CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                    {
                        CheckedItems.RemoveAt(i);//sui pian 10个
                        currentSuiPianCount += 10;
                    }
                }
            }

            return currentSuiPianCount == count;
        }

        //Quặng Thần Thánh
        private bool IsHaveXueSeKuangShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == 24192L && currentKuangShiCount < count)
                {
                    if (CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                    {
                        CheckedItems.RemoveAt(i);
                        currentKuangShiCount += 10;
                    }
                }
            }

            return currentKuangShiCount == count;
        }

        //Thạch quang
        private bool IsHaveZhuGuangShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == 24193L)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        //Đá rèn 
        private bool IsHaveZhuJianShi()
        {
            // Every matching stack is removed, so two different forging stones are both accepted.
            // Because the scan runs backwards, the entry nearest the start of the list is handled
            // last and decides the names.
            bool ret = false;
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    long id = CheckedItems[i].ConfigId;
                    //vũ khí
                    if (id == 24199L)
                    {
                        textTitle = "Ghép vũ khí bộ Thần Thánh";
                        tempItemName = "Đá rèn kiếm";
                        CheckedItems.RemoveAt(i);
                        ret = true;
                        continue;
                    }
                    //giáp
                    if (id == 24194L)
                    {
                        textTitle = "Ghép giáp bộ Thần Thánh";
                        tempItemName = "Đá rèn giáp";
                        CheckedItems.RemoveAt(i);
                        ret = true;
                        continue;
                    }
                    if (id == 24195L)
                    {
                        textTitle = "Ghép găng bộ Thần Thánh";
                        tempItemName = "Đá rèn khiên";
                        CheckedItems.RemoveAt(i);
                        ret = true;
                        continue;
                    }
                    //mũ
                    if (id == 24196L)
                    {
                        textTitle = "Ghép mũ bộ Thần Thánh";
                        tempItemName = "Đá rèn mũ";
                        CheckedItems.RemoveAt(i);
                        ret = true;
                        continue;
                    }
                    if (id == 24197L)
                    {
                        textTitle = "Ghép giày bộ Thần Thánh";
                        tempItemName = "Đá rèn giày";
                        CheckedItems.RemoveAt(i);
                        ret = true;
                        continue;
                    }
                    if (id == 24198L)
                    {
                        textTitle = "Ghép quần bộ Thần Thánh";
                        tempItemName = "Đá rèn quần";
                        CheckedItems.RemoveAt(i);
                        ret = true;
                        continue;
                    }
                }
            }

            return ret;
        }
    }

}
