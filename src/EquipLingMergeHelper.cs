/*
 * Defines several recipe checks for a merge feature, each a MergeMethod subclass that inspects the
 * inherited CheckedItems list. CanUseThisMerge assigns the inherited rate, cap, cost and
 * delete-on-failure fields, then scans CheckedItems for each ingredient in a fixed order. Each
 * scan removes the entries it accepts and emits a requirement line through AddTextTitle,
 * AddTextCompleted, AddTextNotDone or AddTextNotExist. A recipe returns false when the selection
 * cannot belong to it, such as an excess count, mixed pet ids or an entry still left after all
 * scans. Whether the ingredients are complete is stored in IsCanMerge, which CanMerge only reads
 * back, so CanMerge reflects the selection only after CanUseThisMerge has run on it.
 */
using System.Collections.Generic;
using Object = System.Object;

namespace ETHotfix
{
	/// <summary>
	/// Recipe needing one Item1, exactly five Item2, exactly five Item3, one Item4 and one
	/// ITEM_ID_MAYA_GEMS entry; the rate is set to 60 against a cap of 100.
	/// </summary>
	class MergeMethodHeiWangMaZuoQi : MergeMethod
	{
		/// <summary>
		/// Config ids compared with CheckedItems[i].ConfigId; Item1 is taken once, while Item2 and
		/// Item3 are counted against the need counts below.
		/// </summary>
		private long Item1 = 23155;
		private long Item2 = 24013;
		private long Item3 = 24014;

		/// <summary>
		/// Consumed by isHaveCreateGem, not by the counting loops.
		/// </summary>
		private long Item4 = 24022;


		/// <summary>
		/// Exact counts: fewer marks the line as not done or missing and clears IsCanMerge, more
		/// makes CanUseThisMerge return false.
		/// </summary>
		private int Item2NeedCount = 5;
		private int Item3NeedCount = 5;

		/// <summary>
		/// Result of the last CanUseThisMerge call, read back by CanMerge.
		/// </summary>
		private bool IsCanMerge = false;

		public override bool CanUseThisMerge()
		{
			// Assigned on every call, so a previous check leaves no rate, cost or flag behind.
			FailedToDelete = true;

			SuccessRate = 60;
			MaxSuccessRate = 100;
			Money = 5000000;
			IsCanMerge = true;

			// Each ingredient step below removes what it matches, so later steps and the final
			// leftover check only see entries not yet claimed.
			AddTextTitle("Ghép: Ngựa vương hắc ám");

			//绑别物品
			if (isHaveItem1())
			{
				AddTextCompleted($"Linh hồn Ngựa vương hắc x1");
			}
			else
			{
				AddTextNotExist($"Linh hồn Ngựa vương hắc x1");
				IsCanMerge = false;
			}

			int realCount = 0;
			// Walks backwards so RemoveAt(i) never shifts an index the loop has still to visit;
			// every Item2 entry is removed and counted.
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == Item2)
				{
					CheckedItems.RemoveAt(i);
					realCount++;
				}
			}

			//如果要求数量 <实际数量
			if (realCount > Item2NeedCount)
			{
				// Too many copies means the selection is not this recipe at all, so no requirement
				// line is written for it.
				IsCanMerge = false;
				return false;
			}


			// With 3 copies the else branch marks the line not done; with 0 it is marked missing.
			// Both clear IsCanMerge, but processing continues so each later requirement still gets
			// its line.
			if (realCount == Item2NeedCount)
			{
				AddTextCompleted($"Ngọc Chúc Phúc x{Item2NeedCount}");
			}
			else if (realCount == 0)
			{
				AddTextNotExist($"Ngọc Chúc Phúc x{Item2NeedCount}");
				IsCanMerge = false;
			}
			else
			{
				AddTextNotDone($"Ngọc Chúc Phúc x{Item2NeedCount}");
				IsCanMerge = false;
			}

			// Counter reused for Item3, under the same rules as Item2.
			realCount = 0;
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == Item3)
				{
					CheckedItems.RemoveAt(i);
					realCount++;
				}
			}

			//如果要求数量 <实际数量
			if (realCount > Item3NeedCount)
			{
				IsCanMerge = false;
				return false;
			}


			if (realCount == Item3NeedCount)
			{
				AddTextCompleted($"Ngọc Soul x{Item3NeedCount}");
			}
			else if (realCount == 0)
			{
				AddTextNotExist($"Ngọc Soul x{Item3NeedCount}");
				IsCanMerge = false;
			}
			else
			{
				AddTextNotDone($"Ngọc Soul x{Item3NeedCount}");
				IsCanMerge = false;
			}


			//绑别物品
			if (isHaveCreateGem())
			{
				AddTextCompleted($"Ngọc Sáng Tạo x1");
			}
			else
			{
				AddTextNotExist($"Ngọc Sáng Tạo x1");
				IsCanMerge = false;
			}

			// Only one ITEM_ID_MAYA_GEMS entry is removed here; a second copy stays in
			// CheckedItems and trips the leftover check below.
			if (isHaveMayaGem())
			{
				AddTextCompleted($"Ngọc Chaos x1");
			}
			else
			{
				AddTextNotExist($"Ngọc Chaos x1");
				IsCanMerge = false;
			}
			
			// Any entry not claimed above, such as a second Item1 or an unrelated item, means the
			// selection is not this recipe.
			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}
			

			// SuccessRate is set to 60 in this recipe, so the clamp leaves it unchanged here.
			if (SuccessRate > 100)
				SuccessRate = 100;

			return true;
		}

		/// <summary>
		/// Reports the IsCanMerge value left by the most recent CanUseThisMerge.
		/// </summary>
		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		/// <summary>
		/// Removes at most one matching entry and reports whether one was found; because the scan
		/// starts from the end, the last duplicate is the one taken.
		/// </summary>
		bool isHaveMayaGem()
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
		/// 检测有没有创造宝石
		/// </summary>
		/// <returns></returns>
		bool isHaveCreateGem()
		{
			// Same single-removal scan as isHaveMayaGem, for Item4.
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == Item4)
				{
					CheckedItems.RemoveAt(i);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Same single-removal scan, for Item1.
		/// </summary>
		bool isHaveItem1()
		{
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == Item1)
				{
					CheckedItems.RemoveAt(i);
					return true;
				}
			}

			return false;
		}
	}

	/// <summary>
	/// 玛亚宝石合成
	/// </summary>
	class MergeMethodMaya : MergeMethod
	{
		/// <summary>
		/// Set by CanUseThisMerge, returned by CanMerge.
		/// </summary>
		bool IsCanMerge = false;

		/// <summary>
		/// Builds a base rate from the summed levels of the equipment, then runs the gem scans. The
		/// selection is accepted only if every entry is qualifying equipment or one of the three
		/// gem ids.
		/// </summary>
		public override bool CanUseThisMerge()
		{
			FailedToDelete = true;
			//成功率
			SuccessRate = 0;
			//最大成功率
			MaxSuccessRate = 100;
			//消耗金币
			Money = 1000000;
			IsCanMerge = true;

			// Collects the qualifying equipment taken out of CheckedItems, for the level sums
			// below.
			List<KnapsackDataItem> itemlist = new List<KnapsackDataItem>();
			string title = "Equipable items +4 and above, additional level 1 and above, one or more";
			//检测装备
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// Equipment of an eligible type must meet both thresholds, and one eligible item
				// below them rejects the whole selection at once. Items of other types stay in the
				// list for the gem scans and the leftover check.
				if (IsCanMergeItem(CheckedItems[i]))
				{
					if ((CheckedItems[i].ITEM_VALUE_LEVEL >= 4 &&  CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1))
					{
						itemlist.Add(CheckedItems[i]);
						CheckedItems.RemoveAt(i);
						continue;
					}
					else
					{
						IsCanMerge = false;
						return false;
					}
				}
			}

			// With no qualifying item, the method clears IsCanMerge and returns before any gem
			// line is produced.
			if (itemlist.Count == 0)
			{
				IsCanMerge = false;
				AddTextNotExist(title);
				return false;
			}
			else
			{
				AddTextCompleted(title);
			}


			// hecheng sums ITEM_VALUE_LEVEL and fuhao sums ITEM_VALUE_OPT_LEVEL over all collected
			// items; for example, items at level 7/opt 3 and 8/opt 4 give 15 and 7.
			int hecheng = 0;
			int fuhao = 0;
			for (int i = 0; i < itemlist.Count; i++)
			{
				hecheng += itemlist[i].ITEM_VALUE_LEVEL;
				fuhao += itemlist[i].ITEM_VALUE_OPT_LEVEL;
			}

			// Top tier at sums 15 and 7 gives 100 for one item and 90 for several, so the two-item
			// example above gets 90.
			if (itemlist.Count == 1)
			{
				if (SuccessRate == 0 && hecheng >= 15 && fuhao >= 7)
				{
					SuccessRate = 100;
				}
			}
			else
			{
				if (SuccessRate == 0 && hecheng >= 15 && fuhao >= 7)
				{
					SuccessRate = 90;
				}
			}


			// Lower tiers are tried only while SuccessRate is still 0, so the first tier hit wins;
			// for example, one item at level 10/opt 5 gets 80, and one at 6/opt 4 gets 60.
			if (SuccessRate == 0)
			{
				if (hecheng >= 10 && fuhao >= 5)
				{
					SuccessRate = 80;
				}
				else if (hecheng >= 6 && fuhao >= 4)
				{
					SuccessRate = 60;
				}
			}

			// Single-item fallback: level 4/opt 4 fails the 6/4 tier because 4 < 6, and lands here
			// at 40.
			if (itemlist.Count == 1 && SuccessRate == 0 && hecheng >= 4 && fuhao >= 4)
			{
				SuccessRate = 40;
			}

			// Any other qualifying selection, such as one item at level 5/opt 1, gets the floor of
			// 20.
			if (SuccessRate == 0)
			{
				SuccessRate = 20;
			}

			

			// Gem scans run after the base rate is fixed, so their bonus calls come on top of
			// whichever tier was chosen.
			if (!isHaveMayaGem())
			{
				AddTextNotExist("Ngọc Chaos x1 trở lên (tăng tỷ lệ)");
				IsCanMerge = false;
			}
			else
			{
				AddTextCompleted("Ngọc Chaos x1 trở lên (tăng tỷ lệ)");
			}

			// Blessing and soul gems are optional, so their lines are always shown as completed.
			AddTextCompleted("Ngọc Chúc Phúc (tăng tỷ lệ, tùy chọn)");
			AddTextCompleted("Ngọc Soul (tăng tỷ lệ, tùy chọn)");
			
			CheakLingHunGem();
			CheakZhuFuGem();
			

			//检测多余物品
			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}


			// The clamp runs last, after every gem scan, and bounds the final SuccessRate to
			// MaxSuccessRate, which is 100.
			if (SuccessRate > MaxSuccessRate)
				SuccessRate = MaxSuccessRate;

			return true;
		}

		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		/// <summary>
		/// 是否符合物品类型条件
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		bool IsCanMergeItem(KnapsackDataItem item)
		{
			// Accepts type values 1–6 and 9–20 inclusive; for example, 0, 7, 8 and 21 are refused.
			EItemType isType = (EItemType)item.ITEM_VALUE_TYPE;
			int typeValue = (int)isType;
			if ((typeValue >= 1 && typeValue <= 6) || (typeValue >= 9 && typeValue <= 20))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Removes every ITEM_ID_MAYA_GEMS entry; the first is the required one, and each further
		/// one calls AddSuccessRate(2) and AddMoney(20000). Three gems therefore make two bonus
		/// calls.
		/// </summary>
		bool isHaveMayaGem()
		{
			bool isHave = false;
			//检测魔法石
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
				{
					if (isHave)
					{
						AddSuccessRate(2);
						AddMoney(20000);
					}

					isHave = true;
					CheckedItems.RemoveAt(i);
				}
			}

			return isHave;
		}

		/// <summary>
		/// 检测有没有灵魂宝石
		/// </summary>
		/// <returns></returns>
		void CheakLingHunGem()
		{
			//检测灵魂宝石
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// Every ITEM_ID_SOUL_GEMS entry is removed and triggers AddSuccessRate(1) and
				// AddMoney(10000); none is required.
				if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS)
				{
					AddSuccessRate(1);
					AddMoney(10000);
					CheckedItems.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Same as CheakLingHunGem, for ITEM_ID_BLESSING_GEMS.
		/// </summary>
		void CheakZhuFuGem()
		{
			//检测祝福宝石
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
				{
					AddSuccessRate(1);
					AddMoney(10000);
					CheckedItems.RemoveAt(i);
				}
			}
		}
	}

	/// <summary>
	/// Pet recipe needing exactly two eggs of one id from Pet1ItemDict and exactly two SuiPian
	/// entries, followed by a JinJieDan scan and CheckProtectionCharm.
	/// </summary>
	class MergeMethodPet : MergeMethod
	{
		/// <summary>
		/// Compared with ConfigId; the same two values are declared in each pet recipe class.
		/// </summary>
		const long JinJieDan = 24180;
		/// <summary>
		/// 碎片
		/// </summary>
		const long SuiPian = 24175;
		/// <summary>
		/// Maps each accepted egg id to the display name used in the title and requirement lines.
		/// </summary>
		Dictionary<long, string> Pet1ItemDict;

		bool IsCanMerge = false;

		/// <summary>
		/// Built once per instance; Dictionary.Add throws on a duplicate key, so each id may appear
		/// only once.
		/// </summary>
		public MergeMethodPet()
		{
			Dictionary<long, string> dict = new Dictionary<long, string>();
			dict.Add(30000, "Trứng Rồng Hỏa Hắc");
			dict.Add(30002, "Trứng Song Sinh Rồng Lửa");
			dict.Add(30003, "Trứng Tôn Ngộ Không");
			dict.Add(30004, "Trứng Phù Thủy Băng");
			dict.Add(30005, "Trứng Long Nữ Anh Đào");
			dict.Add(30006, "Trứng Sát Thủ Bóng Tối");

			Pet1ItemDict = dict;
		}

		public override bool CanUseThisMerge()
		{
			FailedToDelete = true;
			//成功率
			SuccessRate = 80;
			//最大成功率
			MaxSuccessRate = 80;
			//消耗金币
			Money = 5000000;
			IsCanMerge = true;
			KnapsackDataItem tmpItem = null;
			//标题
			string title = "Trứng thú cưng cấp 1";
			//基础物品
			int petCount = 0;
			//检测宠物
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// All eggs must share one id: tmpItem holds the last accepted egg, and any egg
				// with a different id, such as 30000 alongside 30002, returns false at once.
				if (Pet1ItemDict.ContainsKey(CheckedItems[i].ConfigId))
				{
					if (!Equals(tmpItem, null))
					{
						if (tmpItem.ConfigId != CheckedItems[i].ConfigId)
						{
							return false;
						}
					}

					tmpItem = CheckedItems[i];
					CheckedItems.RemoveAt(i);
					petCount++;
				}
			}

			// With no egg found the generic title stays; otherwise the title is that egg's name.
			if (!Equals(tmpItem, null))
				title = Pet1ItemDict[tmpItem.ConfigId];

			string petneeditem = title + " x2";
			{
				//设置标题
				string showtitle = "Ghép: " + title;
				AddTextTitle(showtitle);
				// 0 eggs is missing, 1 is not done, 2 is complete, and 3 or more returns false.
				if (petCount <= 0)
				{
					IsCanMerge = false;
					AddTextNotExist(petneeditem);
				}
				else if (petCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(petneeditem);
				}
				else if (petCount == 2)
				{
					AddTextCompleted(petneeditem);
				}
				else
				{
					return false;
				}
			}

			//碎片
			string needSuiPian = "Mảnh tiến hóa thú cưng x2";
			int suipianCount = 0;
			//检测碎片
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// Every SuiPian entry is removed and counted; exactly 2 are needed, with the same
				// 0/1/2/more split as the eggs.
				if (CheckedItems[i].ConfigId == SuiPian)
				{
					CheckedItems.RemoveAt(i);
					suipianCount++;
				}
			}

			if (suipianCount <= 0)
			{
				IsCanMerge = false;
				AddTextNotExist(needSuiPian);
			}
			else
			{
				if (suipianCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(needSuiPian);
				}
				else if (suipianCount == 2)
				{
					AddTextCompleted(needSuiPian);
				}
				else
				{

					return false;
				}
			}

			//进阶丹是否足够
			if (HaveJinJieDan())
			{
				AddTextCompleted("Thuốc tiến hóa thú cưng x1");
			}
			else
			{
				AddTextNotExist("Thuốc tiến hóa thú cưng x1");
			}

			// The charm is optional, so its line is always shown as completed.
			AddTextCompleted("Bùa bảo vệ ghép x1 (tùy chọn)");
			//保护符
			//检测保护符
			CheckProtectionCharm();

			// Anything still in CheckedItems here, such as a second JinJieDan or an egg id not in
			// Pet1ItemDict, rejects the recipe.
			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}

			// Caps the rate at 80, the same value as MaxSuccessRate in this class.
			if (SuccessRate > 80)
				SuccessRate = 80;

			return true;

		}


		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		/// <summary>
		/// Removes one JinJieDan entry if present; a second copy is left and fails the leftover
		/// check.
		/// </summary>
		bool HaveJinJieDan()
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

	/// <summary>
	/// Same flow as MergeMethodPet, with its own egg ids, a starting rate of 55 and a cost of
	/// 10000000.
	/// </summary>
	class MergeMethodPet2 : MergeMethod
	{
		const long JinJieDan = 24180;
		/// <summary>
		/// 碎片
		/// </summary>
		const long SuiPian = 24175;
		Dictionary<long, string> Pet1ItemDict;

		bool IsCanMerge = false;

		public MergeMethodPet2()
		{
			Dictionary<long, string> dict = new Dictionary<long, string>();
			dict.Add(30007, "Trứng Rồng Hỏa Tử Thần");
			dict.Add(30009, "Trứng Song Sinh Rồng Ảo Ảnh");
			dict.Add(30011, "Trứng Phật Chiến Thắng");
			dict.Add(30013, "Trứng Phù Thủy Ám Ảnh");
			dict.Add(30015, "Trứng Long Nữ Huyết");
			dict.Add(30017, "Trứng Sát Thủ Bóng Tối");

			Pet1ItemDict = dict;
		}

		public override bool CanUseThisMerge()
		{
			FailedToDelete = true;
			//成功率
			SuccessRate = 55;
			//最大成功率
			MaxSuccessRate = 100;
			//消耗金币
			Money = 10000000;
			IsCanMerge = true;
			KnapsackDataItem tmpItem = null;
			//标题
			string title = "Trứng thú cưng cấp 2";
			//基础物品
			int petCount = 0;
			//检测宠物
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// Same one-id rule for eggs as in MergeMethodPet.
				if (Pet1ItemDict.ContainsKey(CheckedItems[i].ConfigId))
				{
					if (!Equals(tmpItem, null))
					{
						if (tmpItem.ConfigId != CheckedItems[i].ConfigId)
						{
							return false;
						}
					}

					tmpItem = CheckedItems[i];
					CheckedItems.RemoveAt(i);
					petCount++;
				}
			}

			if (!Equals(tmpItem, null))
				title = Pet1ItemDict[tmpItem.ConfigId];

			string petneeditem = title + " x2";
			{
				//设置标题
				string showtitle = "Ghép: " + title;
				AddTextTitle(showtitle);
				if (petCount <= 0)
				{
					IsCanMerge = false;
					AddTextNotExist(petneeditem);
				}
				else if (petCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(petneeditem);
				}
				else if (petCount == 2)
				{
					AddTextCompleted(petneeditem);
				}
				else
				{
					//数量重复
					return false;
				}
			}

			//碎片
			string needSuiPian = "Mảnh tiến hóa thú cưng x2";
			int suipianCount = 0;
			//检测碎片
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == SuiPian)
				{
					CheckedItems.RemoveAt(i);
					suipianCount++;
				}
			}

			if (suipianCount <= 0)
			{
				IsCanMerge = false;
				AddTextNotExist(needSuiPian);
			}
			else
			{
				if (suipianCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(needSuiPian);
				}
				else if (suipianCount == 2)
				{
					AddTextCompleted(needSuiPian);
				}
				else
				{

					return false;
				}
			}

			//进阶丹是否足够
			if (HaveJinJieDan())
			{
				AddTextCompleted("Thuốc tiến hóa thú cưng x1");
			}
			else
			{
				AddTextNotExist("Thuốc tiến hóa thú cưng x1");
			}

			AddTextCompleted("Bùa bảo vệ ghép x1 (tùy chọn)");
			//保护符
			//检测保护符
			CheckProtectionCharm();

			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}

			if (SuccessRate > 80)
				SuccessRate = 80;

			return true;

		}


		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		/// <summary>
		/// Single-removal scan, as in MergeMethodPet.
		/// </summary>
		bool HaveJinJieDan()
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

	/// <summary>
	/// Variant that counts only entries where IsLate() is false and needs two of one id plus two
	/// SuiPian; it has no JinJieDan or charm step.
	/// </summary>
	class MergeMethodPet2_new : MergeMethod
	{
		const long JinJieDan = 24180;
		/// <summary>
		/// 碎片
		/// </summary>
		const long SuiPian = 24175;
		/// <summary>
		/// Holds 24 ids, in two groups of twelve.
		/// </summary>
		Dictionary<long, string> Pet1ItemDict;

		bool IsCanMerge = false;

		public MergeMethodPet2_new()
		{
			Dictionary<long, string> dict = new Dictionary<long, string>();
			dict.Add(40007, "Đầu lâu (Vật lý) cấp 3");
			dict.Add(40009, "Dick (Vật lý) cấp 3");
			dict.Add(40011, "Ma-mút voi khổng lồ (Vật lý) cấp 3");
			dict.Add(40013, "Xì Trum xanh (Vật lý) cấp 3");
			dict.Add(40015, "Tavos (Vật lý) cấp 3");
			dict.Add(40017, "Quốc bảo (Vật lý) cấp 3");
			//新增
			dict.Add(40036, "Reina (Vật lý) cấp 3");
			dict.Add(40039, "Lộc linh (Vật lý) cấp 3");
			dict.Add(40042, "Doto (Vật lý) cấp 3");
			dict.Add(40045, "Hổ trượt tuyết (Vật lý) cấp 3");
			dict.Add(40049, "Lucci (Vật lý) cấp 3");
			dict.Add(40053, "Arkham (Vật lý) cấp 3");
			
			dict.Add(41007, "Đầu lâu (Ma thuật) cấp 3");
			dict.Add(41009, "Dick (Ma thuật) cấp 3");
			dict.Add(41011, "Ma-mút voi khổng lồ (Ma thuật) cấp 3");
			dict.Add(41013, "Xì Trum xanh (Ma thuật) cấp 3");
			dict.Add(41015, "Tavos (Ma thuật) cấp 3");
			dict.Add(41017, "Quốc bảo (Ma thuật) cấp 3");
			//新增
			dict.Add(41036, "Reina (Ma thuật) cấp 3");
			dict.Add(41039, "Lộc linh (Ma thuật) cấp 3");
			dict.Add(41042, "Doto (Ma thuật) cấp 3");
			dict.Add(41045, "Hổ trượt tuyết (Ma thuật) cấp 3");
			dict.Add(41049, "Cô gái băng giá (Ma thuật) cấp 3");
			dict.Add(41053, "Tiên cá (Ma thuật) cấp 3");
			
			Pet1ItemDict = dict;
		}

		public override bool CanUseThisMerge()
		{
			FailedToDelete = true;
			//成功率
			SuccessRate = 100;
			//最大成功率
			MaxSuccessRate = 100;
			//消耗金币
			Money = 1000000;
			IsCanMerge = true;
			KnapsackDataItem tmpItem = null;
			//标题
			string title = "Thú cưng cấp 2";
			//基础物品
			int petCount = 0;
			//检测宠物
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// An entry whose IsLate() is true is neither counted nor removed, so it stays in
				// CheckedItems and makes the leftover check return false.
				if (Pet1ItemDict.ContainsKey(CheckedItems[i].ConfigId) && !CheckedItems[i].IsLate())
				{
					if (!Equals(tmpItem, null))
					{
						if (tmpItem.ConfigId != CheckedItems[i].ConfigId)
						{
							return false;
						}
					}

					tmpItem = CheckedItems[i];
					CheckedItems.RemoveAt(i);
					petCount++;
				}
			}

			if (!Equals(tmpItem, null))
				title = Pet1ItemDict[tmpItem.ConfigId];

			string petneeditem = title + " x2";
			// The requirement line swaps "cấp 3" for "cấp 2" in the name, while the title keeps
			// the dictionary name unchanged.
			petneeditem = petneeditem.Replace("cấp 3", "cấp 2");
			{
				//设置标题
				string showtitle = "Ghép: " + title;
				AddTextTitle(showtitle);
				if (petCount <= 0)
				{
					IsCanMerge = false;
					AddTextNotExist(petneeditem);
				}
				else if (petCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(petneeditem);
				}
				else if (petCount == 2)
				{
					AddTextCompleted(petneeditem);
				}
				else
				{
					//数量重复
					return false;
				}
			}

			//碎片
			string needSuiPian = "Mảnh tiến hóa thú cưng x2";
			int suipianCount = 0;
			//检测碎片
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == SuiPian)
				{
					CheckedItems.RemoveAt(i);
					suipianCount++;
				}
			}

			if (suipianCount <= 0)
			{
				IsCanMerge = false;
				AddTextNotExist(needSuiPian);
			}
			else
			{
				if (suipianCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(needSuiPian);
				}
				else if (suipianCount == 2)
				{
					AddTextCompleted(needSuiPian);
				}
				else
				{

					return false;
				}
			}
			

			// No JinJieDan or charm scan runs in this class, so either of those in the selection
			// is left over and rejects the recipe.
			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}

			// SuccessRate is set to 100 above, so this leaves it at 100.
			if (SuccessRate >= 100)
				SuccessRate = 100;

			return true;

		}


		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		bool HaveJinJieDan()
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

	/// <summary>
	/// Recipe whose IsCanMerge starts false and becomes true only through a complete egg stage; the
	/// fragment and JinJieDan stages then keep or clear it.
	/// </summary>
	public class MergeMethodPet3 : MergeMethod
	{
		const long JinJieDan = 24180;
		/// <summary>
		/// 碎片
		/// </summary>
		const long SuiPian = 24175;
		Dictionary<long, string> Pet3ItemDIct;

		bool IsCanMerge = false;

		public MergeMethodPet3()
		{
			Dictionary<long, string> dict = new Dictionary<long, string>();
			dict.Add(30008, "Trứng Rồng Hỏa Tử Thần");
			dict.Add(30010, "Trứng Song Sinh Rồng Ảo Ảnh");
			dict.Add(30012, "Trứng Phật Chiến Thắng");
			dict.Add(30014, "Trứng Phù Thủy Ám Ảnh");
			dict.Add(30016, "Trứng Long Nữ Huyết");
			dict.Add(30018, "Trứng Sát Thủ Bóng Tối");

			Pet3ItemDIct = dict;
		}

		public override bool CanUseThisMerge()
		{
			FailedToDelete = true;
			//成功率
			SuccessRate = 100;
			//最大成功率
			MaxSuccessRate = 100;
			//消耗金币
			Money = 20000000;
			// Starts false here, unlike the earlier pet recipes, so a stage that never sets it
			// cannot leave it true.
			IsCanMerge = false;
			KnapsackDataItem tmpItem = null;
			//标题
			string title = "Trứng thú cưng cấp 3";
			//基础物品
			int petCount = 0;
			//检测宠物
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (Pet3ItemDIct.ContainsKey(CheckedItems[i].ConfigId))
				{
					if (!Equals(tmpItem, null))
					{
						if (tmpItem.ConfigId != CheckedItems[i].ConfigId)
						{
							return false;
						}
					}

					tmpItem = CheckedItems[i];
					CheckedItems.RemoveAt(i);
					petCount++;
				}
			}

			if (!Equals(tmpItem, null))
				title = Pet3ItemDIct[tmpItem.ConfigId];

			string petneeditem = title + " x2";
			{
				//设置标题
				string showtitle = "Ghép: " + title;
				AddTextTitle(showtitle);
				if (petCount <= 0)
				{
					IsCanMerge = false;
					AddTextNotExist(petneeditem);
				}
				else if (petCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(petneeditem);
				}
				else if (petCount == 2)
				{
					// Set true here; the fragment stage keeps it true only when the egg count is
					// also met.
					IsCanMerge = true;
					AddTextCompleted(petneeditem);
				}
				else
				{
					//数量重复
					return false;
				}
			}

			//碎片
			string needSuiPian = "Mảnh thú cưng x3";
			int suipianCount = 0;
			//检测碎片
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == SuiPian)
				{
					CheckedItems.RemoveAt(i);
					suipianCount++;
				}
			}

			if (suipianCount <= 0)
			{
				IsCanMerge = false;
				AddTextNotExist(needSuiPian);
			}
			else
			{
				if (suipianCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(needSuiPian);
				}
				else if (suipianCount == 2)
				{
					// Two eggs and two fragments give true; one egg and two fragments give false
					// here, as the egg stage already did.
					IsCanMerge = petCount == 2;
					AddTextCompleted(needSuiPian);
				}
				else
				{
					return false;
				}
			}

			//进阶丹是否足够
			if (HaveJinJieDan())
			{
				AddTextCompleted("Thuốc tiến hóa thú cưng x1");
			}
			else
			{
				// A missing JinJieDan clears IsCanMerge in this class, so eggs, fragments and
				// JinJieDan must all pass.
				IsCanMerge = false;
				AddTextNotExist("Thuốc tiến hóa thú cưng x1");
			}

			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}

			// The rate is always the cap, 100, whatever the inputs.
			SuccessRate = MaxSuccessRate;

			return true;

		}


		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		bool HaveJinJieDan()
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

	
	/// <summary>
	/// Like MergeMethodPet3 for the 24 ids in Pet3ItemDIct, but with the IsLate() filter, no
	/// JinJieDan stage and a cost of 1000000.
	/// </summary>
	public class MergeMethodPet3_new : MergeMethod
	{
		const long JinJieDan = 24180;
		/// <summary>
		/// 碎片
		/// </summary>
		const long SuiPian = 24175;
		Dictionary<long, string> Pet3ItemDIct;

		bool IsCanMerge = false;

		public MergeMethodPet3_new()
		{
			Dictionary<long, string> dict = new Dictionary<long, string>();
			dict.Add(40008, "Đầu lâu (Vật lý) (Tiến hóa)");
			dict.Add(40010, "Dick (Vật lý) (Tiến hóa)");
			dict.Add(40012, "Ma-mút voi khổng lồ (Vật lý) (Tiến hóa)");
			dict.Add(40014, "Xì Trum xanh (Vật lý) (Tiến hóa)");
			dict.Add(40016, "Tavos (Vật lý) (Tiến hóa)");
			dict.Add(40018, "Quốc bảo (Vật lý) (Tiến hóa)");
			//新增
			dict.Add(40037, "Reina (Vật lý) (Tiến hóa)");
			dict.Add(40040, "Lộc linh (Vật lý) (Tiến hóa)");
			dict.Add(40043, "Doto (Vật lý) (Tiến hóa)");
			dict.Add(40046, "Hổ trượt tuyết (Vật lý) (Tiến hóa)");
			dict.Add(40050, "Lucci (Vật lý) (Tiến hóa)");
			dict.Add(40054, "Arkham (Vật lý) (Tiến hóa)");
			
			dict.Add(41008, "Đầu lâu (Ma thuật) (Tiến hóa)");
			dict.Add(41010, "Dick (Ma thuật) (Tiến hóa)");
			dict.Add(41012, "Ma-mút voi khổng lồ (Ma thuật) (Tiến hóa)");
			dict.Add(41014, "Xì Trum xanh (Ma thuật) (Tiến hóa)");
			dict.Add(41016, "Tavos (Ma thuật) (Tiến hóa)");
			dict.Add(41018, "Quốc bảo (Ma thuật) (Tiến hóa)");
			//新增
			dict.Add(41037, "Reina (Ma thuật) (Tiến hóa)");
			dict.Add(41040, "Lộc linh (Ma thuật) (Tiến hóa)");
			dict.Add(41043, "Doto (Ma thuật) (Tiến hóa)");
			dict.Add(41046, "Hổ trượt tuyết (Ma thuật) (Tiến hóa)");
			dict.Add(41050, "Cô gái băng giá (Ma thuật) (Tiến hóa)");
			dict.Add(41054, "Tiên cá (Ma thuật) (Tiến hóa)");
			
			Pet3ItemDIct = dict;
		}

		public override bool CanUseThisMerge()
		{
			FailedToDelete = true;
			//成功率
			SuccessRate = 100;
			//最大成功率
			MaxSuccessRate = 100;
			//消耗金币
			Money = 1000000;
			IsCanMerge = false;
			KnapsackDataItem tmpItem = null;
			//标题
			string title = "Trứng thú cưng cấp 3";
			//基础物品
			int petCount = 0;
			//检测宠物
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				// As in MergeMethodPet2_new, an entry whose IsLate() is true is not taken and so
				// ends up as leftover.
				if (Pet3ItemDIct.ContainsKey(CheckedItems[i].ConfigId) && !CheckedItems[i].IsLate())
				{
					if (!Equals(tmpItem, null))
					{
						if (tmpItem.ConfigId != CheckedItems[i].ConfigId)
						{
							return false;
						}
					}

					tmpItem = CheckedItems[i];
					CheckedItems.RemoveAt(i);
					petCount++;
				}
			}

			if (!Equals(tmpItem, null))
				title = Pet3ItemDIct[tmpItem.ConfigId];

			string petneeditem = title + " x2";
			// The requirement line replaces "(Tiến hóa)" with "cấp 3" in the name, while the title
			// keeps the dictionary name.
			petneeditem = petneeditem.Replace("(Tiến hóa)","cấp 3");
			{
				//设置标题
				string showtitle = "Ghép: " + title;
				AddTextTitle(showtitle);
				if (petCount <= 0)
				{
					IsCanMerge = false;
					AddTextNotExist(petneeditem);
				}
				else if (petCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(petneeditem);
				}
				else if (petCount == 2)
				{
					IsCanMerge = true;
					AddTextCompleted(petneeditem);
				}
				else
				{
					//数量重复
					return false;
				}
			}

			//碎片
			string needSuiPian = "Mảnh thú cưng x2";
			int suipianCount = 0;
			//检测碎片
			for (int i = CheckedItems.Count - 1; i >= 0; i--)
			{
				if (CheckedItems[i].ConfigId == SuiPian)
				{
					CheckedItems.RemoveAt(i);
					suipianCount++;
				}
			}

			if (suipianCount <= 0)
			{
				IsCanMerge = false;
				AddTextNotExist(needSuiPian);
			}
			else
			{
				if (suipianCount < 2)
				{
					IsCanMerge = false;
					AddTextNotDone(needSuiPian);
				}
				else if (suipianCount == 2)
				{
					// IsCanMerge ends true only when both the egg count and the fragment count are
					// exactly 2.
					IsCanMerge = petCount == 2;
					AddTextCompleted(needSuiPian);
				}
				else
				{
					return false;
				}
			}
			

			// A JinJieDan in the selection is never removed in this class, so it counts as
			// leftover here.
			if (CheckedItems.Count != 0)
			{
				IsCanMerge = false;
				return false;
			}

			// The rate is forced to the cap, 100.
			SuccessRate = MaxSuccessRate;

			return true;

		}


		public override bool CanMerge()
		{
			return IsCanMerge;
		}

		bool HaveJinJieDan()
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
