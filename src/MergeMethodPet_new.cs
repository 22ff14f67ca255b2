/*
 * Checks whether the selected items form the pet merge recipe: two copies of the same pet from
 * Pet1ItemDict, plus two pet evolution fragments, with nothing else selected. CanUseThisMerge
 * resets the merge settings. It then consumes matching entries from CheckedItems in two passes and
 * writes a title and one status line per requirement. The result is recorded in IsCanMerge, which
 * CanMerge returns, so CanUseThisMerge must run before CanMerge. Each pass removes what it
 * matches, so the final emptiness check rejects any selection that holds extra items.
 */
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// Ghép thú cưng mới
    /// </summary>
    class MergeMethodPet_new : MergeMethod
    {
        /// <summary>
        /// Thú cưng cấp 1
        /// </summary>
        Dictionary<long, string> Pet1ItemDict = new Dictionary<long, string>()
        {
            {40000L, "Đầu lâu (Vật lý) cấp 2"},
            {40002L, "Dick (Vật lý) cấp 2"},
            {40003L, "Ma-mút (Vật lý) cấp 2"},
            {40004L, "Tiên lam (Vật lý) cấp 2"},
            {40005L, "Tavos (Vật lý) cấp 2"},
            {40006L, "Quốc bảo (Vật lý) cấp 2"},
            {40033L, "Reina (Vật lý) cấp 2"},
            {40034L, "Lộc thần (Vật lý) cấp 2"},
            {40035L, "Doto (Vật lý) cấp 2"},
            {40032L, "Hổ trượt tuyết (Vật lý) cấp 2"},
            {40048L, "Lucci (Vật lý) cấp 2"},
            {40052L, "Arkham (Vật lý) cấp 2"},
            {41000L, "Đầu lâu (Ma thuật) cấp 2"},
            {41002L, "Dick (Ma thuật) cấp 2"},
            {41003L, "Ma-mút (Ma thuật) cấp 2"},
            {41004L, "Tiên lam (Ma thuật) cấp 2"},
            {41005L, "Tavos (Ma thuật) cấp 2"},
            {41006L, "Quốc bảo (Ma thuật) cấp 2"},
            {41033L, "Reina (Ma thuật) cấp 2"},
            {41034L, "Lộc thần (Ma thuật) cấp 2"},
            {41035L, "Doto (Ma thuật) cấp 2"},
            {41032L, "Hổ trượt tuyết (Ma thuật) cấp 2"},
            {41048L, "Chị đá băng (Ma thuật) cấp 2"},
            {41052L, "Tiên cá (Ma thuật) cấp 2"},
        }
        ;
        /// <summary>
        /// Cuốn sách tiến hóa thú cưng
        /// </summary>
        const long JinJieDan = 24180L;
        /// <summary>
        /// Mảnh ghép thú cưng
        /// </summary>
        const long SuiPian = 24175L;

        /// <summary>
        /// Written by CanUseThisMerge and read by CanMerge, so CanMerge reflects only the most
        /// recent check.
        /// </summary>
        bool IsCanMerge= false;

        public override bool CanUseThisMerge()
        {
            // Fixed recipe settings: a success rate of 100 and a cost of 1000000. The flag starts
            // true, and each unmet requirement below clears it.
            FailedToDelete = true;
            SuccessRate = 100;
            MaxSuccessRate = 100;
            Money = 1000000;
            IsCanMerge = true;

            //Thú cưng cấp 1
            KnapsackDataItem CurrentPet1Item = null;
            string Pet1Name = "Thú cưng cấp 1";
            int Pet1Count = 0;
            // Walks backwards so that RemoveAt does not shift indexes still to be visited. Only
            // pets in the table whose IsLate() is false are counted and removed.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (Pet1ItemDict.ContainsKey(CheckedItems[i].ConfigId) && !CheckedItems[i].IsLate())
                {
                    // Two different pet ids in one selection end the check with false at once, for
                    // example 40000 followed by 41000.
                    if (CurrentPet1Item != null && CurrentPet1Item.ConfigId != CheckedItems[i].ConfigId)
                    {
                        return false;
                    }
                    CurrentPet1Item = CheckedItems[i];
                    CheckedItems.RemoveAt(i);
                    Pet1Count += 1;
                }
            }
            if (CurrentPet1Item != null)
            {
                // With no pet found, the generic label from above is used for both the title and
                // the requirement line.
                Pet1Name = Pet1ItemDict[CurrentPet1Item.ConfigId];
            }
            string Peted2Name = Pet1Name + " x2";
            // The table names end in "cấp 2", but the requirement line is shown with "cấp 1" and a
            // count, so a table name ending "cấp 2" becomes one ending "cấp 1 x2".
            Peted2Name = Peted2Name.Replace("cấp 2", "cấp 1");
            string Title = "Ghép: " + Pet1Name;
            AddTextTitle(Title);
            // Zero pets marks the requirement missing and one marks it incomplete. Two completes
            // it, and three or more ends the check with false.
            if (Pet1Count <= 0)
            {
                IsCanMerge = false;
                AddTextNotExist(Peted2Name);
            }
            else if (Pet1Count < 2)
            {
                IsCanMerge = false;
                AddTextNotDone(Peted2Name);
            }
            else if (Pet1Count == 2)
            {
                AddTextCompleted(Peted2Name);
            }
            else
            {
                return false;
            }

            //Mảnh tiến hóa thú cưng
            string ItemName2 = "Mảnh tiến hóa thú cưng x2";
            int ItemCount2 = 0;
            // Fragments are counted per selected entry, not by stack quantity, so two separate
            // fragment entries are needed.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == SuiPian)
                {
                    CheckedItems.RemoveAt(i);
                    ItemCount2 += 1;
                }
            }
            if (ItemCount2 <= 0)
            {
                IsCanMerge = false;
                AddTextNotExist(ItemName2);
            }
            else if (ItemCount2 < 2)
            {
                IsCanMerge = false;
                AddTextNotDone(ItemName2);
            }
            else if (ItemCount2 == 2)
            {
                AddTextCompleted(ItemName2);
            }
            else
            {
                return false;
            }

            // Any entry not consumed by the two passes means other items are mixed in, so the
            // merge is not offered.
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }
            // The rate is already 100 here, so this only keeps it at that ceiling.
            if (SuccessRate >= 100)
            {
                SuccessRate = 100;
            }
            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        private bool HaveJinJieDan()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == JinJieDan)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
    }
}
