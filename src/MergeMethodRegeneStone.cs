/*
 * Checks a merge that takes three entries of a single stone id. CanUseThisMerge counts and removes
 * each matching entry from CheckedItems and reports progress as n/3. It sets IsCanMerge, which
 * CanMerge returns, only when exactly three were found and nothing else is selected.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Ghép đá phục hồi
    /// </summary>
    public class MergeMethodRegeneStone : MergeMethod
    {

        bool IsCanMerge = false;
        /// <summary>
        /// Ngọc Hòa Âm
        /// </summary>
        
        private const long RegeneStoneID = 24039L;
        private const int stoneCount = 3;
        /// <summary>
        /// Reset at the start of every check so that counts do not carry over between calls.
        /// </summary>
        private int tenmStoneCount = 0;
        public override bool CanUseThisMerge()
        {
            tenmStoneCount = 0;
            FailedToDelete = true;
            IsCanMerge = false;
            SuccessRate = 100;
            isHideTextSynTopSucess = true;

            AddTextTitle("Ghép Ngọc Hòa Âm");
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == RegeneStoneID)
                {
                    tenmStoneCount += 1;

                    CheckedItems.RemoveAt(i);

                    if (tenmStoneCount == stoneCount)
                    {
                        IsCanMerge = true;
                        AddTextCompleted($"Ngọc Hòa Âm {tenmStoneCount}/{stoneCount}");
                    }
                    else
                    {
                        AddTextNotDone($"Ngọc Hòa Âm {tenmStoneCount}/{stoneCount}");
                        IsCanMerge = false;
                    }

                }
            }

            // còn sui pian没用完
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }
    }
}
