/*
 * Checks whether CheckedItems holds one weapon from weaponDic at +15 or higher and one item 24199,
 * the materials for the Heaven-Defying Mythical weapon recipe. Each helper removes the single item
 * it matches, and a status line is shown for each material. IsCanMeger is cleared when either
 * material is missing, and CanUseThisMerge returns false when any other item remains.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class MergeMethod_NiTianShenHuaWeapon : MergeMethod
    {
        private bool IsCanMeger = false;

        /// <summary>
        /// Set once in the constructor and shown as the title on each evaluation.
        /// </summary>
        private string textTitle;
        /// <summary>
        /// Filled only when a weapon is found. When none is found, the not-found line uses a fixed
        /// text instead.
        /// </summary>
        private string weaponName;
        private readonly Dictionary<long, string> weaponDic;

        // 如果可用，返回true，不可用返回false
        public override bool CanUseThisMerge()
        {
            // 基础属性
            FailedToDelete = true;//是否删除失败材料
            SuccessRate = 100;//初始成功率(100% 成功)
            MaxSuccessRate = 100;//最大成功率
            Money = 20000000;//价格
            IsCanMeger = true;//默认设为true
            AddTextTitle(textTitle);
            //判断祝福的大天使是否存在
            if (IsHaveZhuFuDaTianShiWeapon())
            {
                AddTextCompleted(weaponName);
            }
            else
            {
                AddTextNotExist("Vũ khí Đại Thiên sứ chúc phúc +15/16");
                IsCanMeger = false;
            }

            //判断铸剑石是否存在
            if (IsHaveZhuJianShi())
            {
                AddTextCompleted("Đá rèn kiếm");
            }
            else
            {
                AddTextNotExist("Đá rèn kiếm x1");
                IsCanMeger = false;
            }
            // A second weapon or a second 24199 item is left here, because each helper removes
            // only one copy, so the selection is rejected.
            if (CheckedItems.Count != 0)
            {
                IsCanMeger = false;
                return false;
            }
            if (SuccessRate >= MaxSuccessRate)
            {
                SuccessRate = MaxSuccessRate;
            }
            return true;

        }
        // 如果可能，返回true，不可能返回false
        public override bool CanMerge()
        {
            return IsCanMeger;
        }

        //判断铸剑石是否存在
        private bool IsHaveZhuJianShi()
        {
            // Scans from the end and removes only the last matching item.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == 24199)
                {
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        //判断祝福的大天使是否存在
        private bool IsHaveZhuFuDaTianShiWeapon()
        {
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                // Weapons below +15 are skipped and stay in the list, which later causes
                // rejection.
                if (weaponDic.ContainsKey(CheckedItems[i].ConfigId) && CheckedItems[i].ITEM_VALUE_LEVEL >= 15)
                {
                    // Example: ConfigId 14027 at level 16 gives "Mythical Heaven-Defying Divine
                    // Bow +16".
                    weaponName = string.Format("{0} +{1}", weaponDic[CheckedItems[i].ConfigId], CheckedItems[i].ITEM_VALUE_LEVEL);
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public MergeMethod_NiTianShenHuaWeapon()
        {
            textTitle = "Ghép vũ khí Nghịch Thiên Thần Thoại";
            weaponName = string.Empty;
            // Keys are item ConfigIds. 10051 and 10062 map to the same display name.
            weaponDic = new Dictionary<long, string>()
            {
                {10039, "Mythical Heaven-Defying Divine Sword" },
                {10051, "Mythical Heaven-Defying Fist Blade" },
                {10062, "Mythical Heaven-Defying Fist Blade" },
                {12020, "Mythical Heaven-Defying Scepter" },
                {13023, "Mythical Heaven-Defying Spear" },
                {14027, "Mythical Heaven-Defying Divine Bow" },
                {15039, "Mythical Heaven-Defying Divine Staff" },
                {15040, "Mythical Heaven-Defying Magic Wand" },
            };
        }
    }
}
