/*
 * Checks whether every selected item can be exchanged for points. IsDuiHuan removes each
 * qualifying item, and any item left over makes CanUseThisMerge return false with IsCanMerge
 * false. The text lines only describe point values; nothing here computes points.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
	public class ZhuangBeiDuiHuanJiFen : MergeMethod
	{
		private bool IsCanMerge = false;
		
		public override bool CanUseThisMerge()
		{
			MaxSuccessRate = 100;
			SuccessRate = 100;

			AddTextTitle("Equipment Exchange Points");				
			AddTextCompleted("Excellent items, 1 excellent attribute, 20 points, each additional excellent attribute adds 20 more points.");
			AddTextCompleted("Set items, white with no excellent attributes, 100 points, each additional excellent attribute adds 20 more points.");
			AddTextCompleted("Jewel of Creation 30 points, Jewel of Chaos 20 points, Jewel of Bless 40 points, Jewel of Soul 30 points, Jewel of Guardian 20 points, Recycled Stone 20 points, Jewel of Life 50 points, King Scroll 300 points, Feather of Loch 500 points.");
			IsDuiHuan();

			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}

			IsCanMerge = true;
			return true;
		}

		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		private void IsDuiHuan()
		{
			// Equipment qualifies if ITEM_VALUE_EXCELLENT is 1 or it has a set id; any other
			// equipment stays and blocks the exchange. Non-equipment qualifies only when
			// Config_EquipRecycle has an entry for its ConfigId.
			for(int i = CheckedItems.Count - 1;i >= 0;i--)
			{
				if(CheckedItems[i].IsEquipment())
				{
					if(CheckedItems[i].ITEM_VALUE_EXCELLENT == 1)
					{
						CheckedItems.RemoveAt(i);
						continue;
					}
					else if(CheckedItems[i].ITEM_VALUE_SET_ID != 0)
					{
						CheckedItems.RemoveAt(i);
						continue;
					}
				}
				else if(ConfigComponent.Instance.GetItem<Config_EquipRecycle>(CheckedItems[i].ConfigId) != null)
				{
					CheckedItems.RemoveAt(i);
					continue;
				}
			}
		}
	}
}
