/*
 * Checks a recipe that needs two materials by total quantity, one MAYA_GEMS gem and the base-class
 * CheckLuckyCharm, removing each matched entry from CheckedItems. NeedItemList and
 * NeedItemCountList are read in parallel by index. The costs are reset on each call, and
 * IsCanMerge is left for CanMerge to return. CanUseThisMerge returns false when a config is
 * missing, a quantity is exceeded, the charm check fails or entries remain.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    class MergeMethodYanLang1 : MergeMethod
    {
        List<long> NeedItemList = new List<long>
        {
            23031,
            23032,
        };
        /// <summary>
        /// Required total for the id at the same index in NeedItemList; the two lists must stay the
        /// same length.
        /// </summary>
        List<long> NeedItemCountList = new List<long>
        {
            20,
            20,
        };
        bool IsCanMerge = false;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 75;
            MaxSuccessRate = 100;
            Money = 5000000;
            IsCanMerge = true;
            AddTextTitle("Ghép: Sói lửa (giai đoạn 1)");
            int itemCount = 0;
            for (int i = 0; i < NeedItemList.Count; i++)
            {
                Config_Equipment itemCfg = ConfigComponent.Instance.GetItem<Config_Equipment>(NeedItemList[i]);
                itemCount = 0;
                // Sums ITEM_VALUE_QUANTITY over every entry of the id, so stacks of 8 and 12
                // together make 20.
                for (int index = CheckedItems.Count - 1; index >= 0; index--)
                {
                    if (CheckedItems[index].ConfigId == NeedItemList[i])
                    {
                        itemCount += CheckedItems[index].ITEM_VALUE_QUANTITY;
                        CheckedItems.RemoveAt(index);
                    }

                }
                if (itemCfg == null)
                {
                    IsCanMerge = false;
                    return false;
                }
                // An excess, such as 25, rejects the recipe outright rather than marking it
                // incomplete.
                if (itemCount > NeedItemCountList[i])
                {
                    IsCanMerge = false;
                    return false;
                }
                if (itemCount == NeedItemCountList[i])
                {
                    AddTextCompleted($"{itemCfg.Name} x{NeedItemCountList[i]}");
                }
                else if (itemCount == 0)
                {
                    AddTextNotExist($"{itemCfg.Name} x{NeedItemCountList[i]}");
                    IsCanMerge = false;
                }
                else
                {
                    // A partial amount, for example 15 of 20, is shown as not done.
                    AddTextNotDone($"{itemCfg.Name} x{NeedItemCountList[i]}");
                    IsCanMerge = false;
                }
            }

            // Claims only one gem; a second gem remains and fails the leftover check.
            if (!isHaveMayaGem())
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chaos x1");
            }

            if (!CheckLuckyCharm())
            {
                IsCanMerge = false;
                return false;
            }
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // Clamps to 100; the base rate here is 75.
            if (SuccessRate > 100)
            {
                SuccessRate = 100;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;

        }
        private bool isHaveMayaGem()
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

    }
}
