/*
 * Validates a recipe that needs ten of 23033 and five of 23034 by summed quantity, plus one
 * MAYA_GEMS gem and a passing base-class CheckLuckyCharm. Matched entries are removed from
 * CheckedItems as each check runs, and the verdict is left in IsCanMerge for CanMerge.
 * CanUseThisMerge returns false on a missing config, too many of either material, a failed charm
 * check or leftover entries, and true otherwise.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    class MergeMethodYanLang2 : MergeMethod
    {
        List<long> NeedItemList = new List<long>
        {
            23033,
            23034,
        };
        /// <summary>
        /// Index-aligned with NeedItemList: 10 of the first id and 5 of the second.
        /// </summary>
        List<long> NeedItemCountList = new List<long>
        {
            10,
            5,
        };
        bool IsCanMerge = false;
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 50;
            MaxSuccessRate = 100;
            Money = 5000000;
            IsCanMerge = true;
            AddTextTitle("Ghép: Sói lửa (giai đoạn 2)");
            int itemCount = 0;
            for (int i = 0; i < NeedItemList.Count; i++)
            {
                Config_Equipment itemCfg = ConfigComponent.Instance.GetItem<Config_Equipment>(NeedItemList[i]);
                itemCount = 0;
                // Quantities add across stacks, so two stacks of 3 and 2 of 23034 meet the 5
                // required.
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
                // Returning false on an excess, such as 12 of the first item, means the selection
                // is not treated as this recipe at all.
                if (itemCount > NeedItemCountList[i])
                {
                    IsCanMerge = false;
                    return false;
                }
                // Exactly the required total is complete, zero is missing, and anything between is
                // shown as not done.
                if (itemCount == NeedItemCountList[i])
                {
                    AddTextCompleted($"{itemCfg.Name} x {NeedItemCountList[i]}");
                }
                else if (itemCount == 0)
                {
                    AddTextNotExist($"{itemCfg.Name} x {NeedItemCountList[i]}");
                    IsCanMerge = false;
                }
                else
                {
                    AddTextNotDone($"{itemCfg.Name} x {NeedItemCountList[i]}");
                    IsCanMerge = false;
                }
            }

            if (!isHaveMayaGem())
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chaos x1");
            }

            // The charm result gates the whole recipe: false here returns false, not just a
            // cleared IsCanMerge.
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
            // The rate begins at 50 and is capped at the MaxSuccessRate of 100.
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
        /// <summary>
        /// Takes one gem entry and stops; any other gem entry is left as a leftover.
        /// </summary>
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
