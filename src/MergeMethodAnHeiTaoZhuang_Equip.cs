/*
 * Decides whether the placed items make up exactly one Ám Hắc set merge: five 10-stacks of item
 * 24189, five 10-stacks of 24190, one 24193, and one 10-stack of a part stone with config 24194
 * through 24199. CanUseThisMerge sets a fixed cost and a rate of 70, resets the collected counts
 * and runs the checks in order. Each check removes what it accepted from CheckedItems and writes a
 * done or missing line. Any item that no check took makes the call return false, and CanMerge
 * returns the flag the call left.
 */
namespace ETHotfix
{
    /// <summary>
    /// Plain holder of a config id with a required and an owned count; both constructors start
    /// OwnedNum at 0.
    /// </summary>
    class stReqItem
    {
        public int ConfigId;
        public int ReqNum;
        public int OwnedNum;

        public stReqItem()
        {
            ConfigId = 0;
            ReqNum = 0;
            OwnedNum = 0;
        }

        public stReqItem(int id,int num)
        {
            ConfigId = id;
            ReqNum = num;
            OwnedNum = 0;
        }
    }

    public class MergeMethodAnHeiTaoZhuang_Equip : MergeMethod
    {
        private bool IsCanMeger = false;
        /// <summary>
        /// Target per material: 50 items, gathered only as 10-stacks.
        /// </summary>
        private const int count = 50;
        private int currentSuiPianCount = 50;
        private int currentKuangShiCount = 50;
        private string textTitle = "Ghép bộ Ám Hắc";
        string tempItemName = "";

        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            // Rate and cap are both 70, and no check in this recipe adds rate.
            SuccessRate = 70;
            MaxSuccessRate = 70;
            Money = 10000000;
            IsCanMeger = true;
            tempItemName = "";

            textTitle = "Ghép bộ Ám Hắc";
            // Generic name used when no part stone is found; a found stone replaces it before its
            // line is written.
            tempItemName = "Đá rèn kiếm/giáp/khiên/mũ/giày/quần";

            //标题设置
            AddTextTitle(textTitle);

            //物品
            currentSuiPianCount = 0;
            // Both tallies start from 0 on each call, so the field initialiser of 50 never reaches
            // a check.
            currentKuangShiCount = 0;
            //物品
            if (IsHaveXueSeSuiPian())
            {
                AddTextCompleted($"Mảnh vỡ Ám Hắc x{count}");
            }
            else
            {
                // The line shows what is still missing: with three 10-stacks, 30 are counted and
                // it reads x20.
                AddTextNotExist($"Mảnh vỡ Ám Hắc x{count - currentSuiPianCount}");
                IsCanMeger = false;
            }
            if (IsHaveXueSeKuangShi())
            {
                AddTextCompleted($"Quặng Ám Hắc x{count}");
            }
            else
            {
                AddTextNotExist($"Quặng Ám Hắc x{count - currentKuangShiCount}");
                IsCanMeger = false;
            }

            //宝石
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
                AddTextCompleted(tempItemName + " x10");
            }
            else
            {
                AddTextNotExist(tempItemName + " x10");
                IsCanMeger = false;
            }

            // Leftovers also include any 24193 beyond the first.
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

        private bool IsHaveXueSeSuiPian()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                // Only 10-stacks are taken, and none once 50 is reached. A sixth 10-stack or a
                // 5-stack stays in the list and later rejects the whole recipe.
                if (CheckedItems[i].ConfigId == 24189
                    && currentSuiPianCount < count && CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(i);
                    currentSuiPianCount += 10;
                }
            }

            return currentSuiPianCount == count;
        }

        private bool IsHaveXueSeKuangShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == 24190
                    && currentKuangShiCount < count && CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    CheckedItems.RemoveAt(i);
                    currentKuangShiCount += 10;
                }
            }

            return currentKuangShiCount == count;
        }
        private bool IsHaveZhuGuangShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == 24193)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes a single 10-stack of a part stone; any other part stone stays behind and rejects the
        /// merge, and the title and name shown are those of the one removed.
        /// </summary>
        private bool IsHaveZhuJianShi()
        {
            bool result = false;
            // The !result test in the loop condition is what ends the walk right after one
            // removal.
            for (int i = CheckedItems.Count - 1; i >= 0 && !result; --i)
            {
                // Stacks of other sizes are skipped here, and ids outside the switch fall to
                // default and stay in the list.
                if (CheckedItems[i].ITEM_VALUE_QUANTITY == 10)
                {
                    switch (CheckedItems[i].ConfigId)
                    {
                        // Each case sets the part title and stone name, then removes the stack.
                        case 24199:  //剑
                            {
                                textTitle = "Ghép vũ khí bộ Ám Hắc";
                                tempItemName = "Đá rèn kiếm";
                                CheckedItems.RemoveAt(i);
                                result = true;
                            }
                            break;
                        case 24194:  //甲
                            {
                                textTitle = "Ghép giáp bộ Ám Hắc";
                                tempItemName = "Đá rèn giáp";
                                CheckedItems.RemoveAt(i);
                                result = true;
                            }
                            break;
                        case 24195:       //护具
                            {
                                textTitle = "Ghép găng bộ Ám Hắc";
                                tempItemName = "Đá rèn khiên";
                                CheckedItems.RemoveAt(i);
                                result = true;
                            }
                            break;
                        case 24196:     //头盔
                            {
                                textTitle = "Ghép mũ bộ Ám Hắc";
                                tempItemName = "Đá rèn mũ";
                                CheckedItems.RemoveAt(i);
                                result = true;
                            }
                            break;
                        case 24197:     //靴鞋
                            {
                                textTitle = "Ghép giày bộ Ám Hắc";
                                tempItemName = "Đá rèn giày";
                                CheckedItems.RemoveAt(i);
                                result = true;
                            }
                            break;
                        case 24198:     //腰带
                            {
                                textTitle = "Ghép quần bộ Ám Hắc";
                                tempItemName = "Đá rèn quần";
                                CheckedItems.RemoveAt(i);
                                result = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            return result;
        }
    }
}
