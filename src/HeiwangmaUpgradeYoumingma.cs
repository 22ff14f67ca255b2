/*
 * Checks the selected items against one mount-upgrade recipe: exactly one qualifying mount egg
 * plus one item with ConfigId Item, and nothing else. CanUseThisMerge resets the cost and rate
 * settings, removes each match from CheckedItems, writes the recipe lines through the AddText
 * helpers, and leaves the full result in IsCanMerge for CanMerge to report.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
	public class HeiwangmaUpgradeYoumingma : MergeMethod
	{
		private long Item = 23168;
		private long HeiwangmaEge = 30103;
		private long HuoqilinEge = 30105;
		private long FlyHuoqilinEge = 30106;

		private bool IsCanMerge = false;
		private E_EageType eageType = E_EageType.NONE;

		public override bool CanUseThisMerge()
		{
			Money = 1500000;
			IsCanMerge = true;
			SuccessRate = 80;
			FailedToDelete = true;
			eageType = E_EageType.NONE;
			// The scan runs from the end so RemoveAt never shifts an index not yet visited. The
			// break takes only one mount, so a second mount stays behind and fails the leftover
			// check. A HeiwangmaEge below mounts level 50 is skipped and also ends up as a
			// leftover.
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if(CheckedItems[i].ConfigId == HeiwangmaEge && CheckedItems[i].ITEM_VALUE_MOUNTS_LEVEL >= 50)
				{
					CheckedItems.RemoveAt(i);
					eageType = E_EageType.HEIWANGMA;
					break;
				}
				else if(CheckedItems[i].ConfigId == HuoqilinEge)
				{
					CheckedItems.RemoveAt(i);
					eageType = E_EageType.HUOQILIN;
					break;
				}
				else if(CheckedItems[i].ConfigId == FlyHuoqilinEge)
				{
					CheckedItems.RemoveAt(i);
					eageType = E_EageType.FLYHUOQILIN;
					break;
				}
			}

			// With eageType NONE the switch matches no case, so no title or mount line is added.
			UpGradeType(eageType);
			if (eageType == E_EageType.NONE)
			{
				IsCanMerge = false;
			}

			// A missing mount clears IsCanMerge above. The recipe can also be rejected by the
			// leftover-items check or by a missing Nirvana Rebirth.
			if (IsHaveNiePanChongS())
			{
				AddTextCompleted("Nirvana Rebirth");
			}
			else
			{
				AddTextNotExist("Nirvana Rebirth");
				IsCanMerge = false;
			}


            // Returns true whenever every selected item was consumed, even if a required part was
            // missing; only IsCanMerge carries the complete verdict.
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

        public bool IsHaveNiePanChongS()
        {
            // Consumes only one matching item, so a second copy stays in the list as a leftover.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == Item)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
		
		public void UpGradeType(E_EageType type)
		{
			switch(type)
			{
				case E_EageType.HEIWANGMA :
					AddTextTitle("Black King Horse upgrade to Nether Horse");
					AddTextCompleted("Black King Horse");
					break;
				case E_EageType.HUOQILIN:
					AddTextTitle("Fire Qilin upgrade to Blood Steed");
					AddTextCompleted("Fire Qilin");
					break;
				case E_EageType.FLYHUOQILIN :
					AddTextTitle("Flying Fire Qilin upgrade to Elf Steed");
					AddTextCompleted("Flying Fire Qilin");
					break;
			}
		}
		
	}
}
