/*
 * Decides whether the placed items make up exactly one mount inlay: a mount with config 30107
 * whose ITEM_VALUE_MOUNTS_SOCK_ID is 0, one item 23170, and one each of the blessing, soul and
 * maya gems from KnapsackStaticData. CanUseThisMerge sets a fixed cost of 2000000 with a rate of
 * 100, then runs the checks in order. Each check removes its first match from CheckedItems and
 * writes a done or missing line. Items that no check took make the method return false, and
 * CanMerge just returns the flag from the last CanUseThisMerge call.
 */
namespace ETHotfix
{
    public class MergeInlayItem2Mounts : MergeMethod
    {

        bool IsCanMerge = false;

        private const long TianYingID = 23170;

        private const long YouMIngMaId = 30107;

        private const long LongMgcId = 30111;

        private const long LongPhyId = 30110;

        private string InlayMountText = "Ngựa Minh Giới ";
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            // IsCanMerge starts true and any missing part clears it, but the checks keep running
            // so every requirement line is written.
            IsCanMerge = true;

            SuccessRate = 100;
            MaxSuccessRate = 100;
            Money = 2000000;

            AddTextTitle("Khảm thú cưỡi");
            // Reset on every call, since IsHaveMa overwrites it, without the trailing space, when
            // it finds the mount.
            InlayMountText = "Ngựa Minh Giới ";
            //物品
            if (IsHaveMa())
            {
                AddTextCompleted(InlayMountText);
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist(InlayMountText);
            }

            if (IsHaveTianYIng())
            {
                AddTextCompleted("Thiên Ưng");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Thiên Ưng");
            }


            //宝石
            if (IsBestGem())
            {
                AddTextCompleted("Ngọc Chúc Phúc");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Ngọc Chúc Phúc");
            }

            if (IsSouleGem())
            {
                AddTextCompleted("Ngọc Soul");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Ngọc Soul");
            }

            if (IsMayGem())
            {
                AddTextCompleted("Ngọc Chaos");
            }
            else
            {
                IsCanMerge = false;
                AddTextNotExist("Ngọc Chaos");
            }

            // Leftovers include duplicates: two blessing gems leave one behind, so the recipe is
            // rejected outright rather than shown as incomplete.
            if (CheckedItems.Count > 0)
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

        private bool IsHaveMa()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                // Only a mount whose socket id is 0 counts. A mount with a nonzero value stays in
                // the list and so fails the leftover check.
                if (CheckedItems[i].ConfigId == YouMIngMaId && CheckedItems[i].ITEM_VALUE_MOUNTS_SOCK_ID == 0)
                {
                    if (CheckedItems[i].ConfigId == YouMIngMaId)
                    {
                        InlayMountText = "Ngựa Minh Giới";
                    }

       
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsHaveTianYIng()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == TianYingID)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsBestGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                // The gem checks compare against KnapsackStaticData ids and take a single gem
                // each.
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsSouleGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        private bool IsMayGem()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
    }
}
