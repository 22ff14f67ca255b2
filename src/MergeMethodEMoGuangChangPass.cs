/*
 * Checks the square-pass recipe for one level: a gem plus one 24017 and one 24018 at the same
 * level, with a fee that depends on that level and materials lost on failure. CanUseThisMerge only
 * picks the level from the first pass item found, then hands over to MergeMrthod_Pass. That method
 * removes each matched item, sets the readiness flag for CanMerge, and rejects the recipe on
 * leftovers.
 */
namespace ETHotfix
{
    // 恶魔广场通行证
    public class MergeMethodEMoGuangChangPass : MergeMethod
    {
        private const long eMoZhiYanID = 24017;
        private const long eMoZhiYaoID = 24018;
        private bool IsCanMerge;

        public override bool CanUseThisMerge()
        {
            // Level 0 means no pass item was selected, since either id sets a nonzero level here.
            int EOdeSquare_Lev = 0;
            //is there square pass
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                //匹配的材料
                if (CheckedItems[i].ConfigId == eMoZhiYanID)
                {
                    // The level comes from whichever of the two ids is found first from the end.
                    // If the two items differ in level, the other one fails to match and is left
                    // over.
                    EOdeSquare_Lev = CheckedItems[i].ITEM_VALUE_LEVEL; break;
                }
                else if (CheckedItems[i].ConfigId == eMoZhiYaoID)
                {
                    EOdeSquare_Lev = CheckedItems[i].ITEM_VALUE_LEVEL; break;
                }
            }
            if (EOdeSquare_Lev == 0)
            {
                return false;
            }
            return MergeMrthod_Pass(EOdeSquare_Lev);
        }

        /// <summary>
        /// 以下合成条件合计
        /// </summary>
        private bool MergeMrthod_Pass(int Mergelevel)
        {
            FailedToDelete = true;
            // Starts at 40 percent, but it is replaced below once the leftover check passes.
            SuccessRate = 40;
            IsCanMerge = true;
            // Item_MergeMoney writes Money itself as well as returning it.
            Money = Item_MergeMoney(Mergelevel);
            AddTextTitle($"Ghép: Vé Quảng trường Quỷ +{Mergelevel}");
            if (isHaveMayaZhiShi())
            {
                AddTextCompleted("Ngọc Chaos x1");
            }
            else
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            bool isHasEOdeSquare_1 = false;
            //匹配的材料
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                //匹配的材料
                if (CheckedItems[i].ConfigId == eMoZhiYanID && CheckedItems[i].ITEM_VALUE_LEVEL == Mergelevel)
                {
                    CheckedItems.RemoveAt(i);
                    isHasEOdeSquare_1 = true;
                    break;
                }
            }

            if (isHasEOdeSquare_1)
            {
                AddTextCompleted($"Mắt Quỷ +{Mergelevel}");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist($"Mắt Quỷ +{Mergelevel}");
            }
            bool isHasSquare_2 = false;
            //匹配的材料
            for (int ii = CheckedItems.Count - 1; ii >= 0; ii--)
            {
                //匹配的材料
                if (CheckedItems[ii].ConfigId == eMoZhiYaoID && CheckedItems[ii].ITEM_VALUE_LEVEL == Mergelevel)
                {
                    CheckedItems.RemoveAt(ii);
                    isHasSquare_2 = true;
                    break;
                }
            }

            if (isHasSquare_2)
            {
                AddTextCompleted($"Chìa Quỷ +{Mergelevel}");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist($"Chìa Quỷ +{Mergelevel}");
            }
            //检查有没有多余材料
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }

            // The check just above returns whenever items remain, so this always applies here and
            // the rate shown is 100.
            if(this.CheckedItems.Count == 0)
            {
                this.SuccessRate = 100;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }
        private bool isHaveMayaZhiShi()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Maps levels to fees: 1→10,000, 2→20,000, 3→40,000, 4→70,000, 5→110,000, 6→160,000,
        /// 7→20,000. Any other level leaves Money unchanged and returns it.
        /// </summary>
        private int Item_MergeMoney(int valuelevel)
        {
            switch (valuelevel)
            {
                case 1:
                    Money = 10000;
                    break;
                case 2:
                    Money = 20000;
                    break;
                case 3:
                    Money = 40000;
                    break;
                case 4:
                    Money = 70000;
                    break;
                case 5:
                    Money = 110000;
                    break;
                case 6:
                    Money = 160000;
                    break;
                case 7:
                    Money = 20000;
                    break;
            };
            return Money;
        }
    }
}
