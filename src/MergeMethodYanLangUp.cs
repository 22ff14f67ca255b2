/*
 * Decides whether the items in CheckedItems make up a valid recipe for fusing a wolf-horn item
 * from Chaos: one or more +4 equipment pieces with an option, one item of Item1, five items of
 * Item2 and one Chaos gem. CanUseThisMerge takes each required material out of CheckedItems, adds
 * a title and one status line per material, and clears IsCanMerge whenever a material is missing
 * or short; CanMerge later reports that flag. The first qualifying weapon or armor piece decides
 * the kind of result and the value of mergeFun, and every piece that is taken in adds to the
 * success rate. Anything still left in CheckedItems afterwards makes the recipe reject the whole
 * selection.
 */
using System;

namespace ETHotfix
{
    class MergeMethodYanLangUp : MergeMethod
    {

        /// <summary>
        /// Set to true at the start of each CanUseThisMerge call and cleared by any missing or
        /// incomplete material; CanMerge returns it unchanged, so CanUseThisMerge must run first.
        /// </summary>
        private bool IsCanMerge = false;
        /// <summary>
        /// Static, so the value is shared by every instance. It is only assigned inside the
        /// equipment loop, which means a call that finds no qualifying equipment leaves the value
        /// from an earlier call in place.
        /// </summary>
        public static string mergeFun = "";
        private long Item1 = 23152;   //洋琅狼角
        private long Item2 = 24016;   //生命宝玉

        /// <summary>
        /// Exactly this count is accepted. Fewer copies leave IsCanMerge false, and more make
        /// CanUseThisMerge return false.
        /// </summary>
        private int Item2NeedCount = 5;

        /// <summary>
        /// Returning true means the selection belongs to this recipe even when IsCanMerge is false.
        /// It returns false only when there are more than five Item2 copies or when unrelated items
        /// are left over.
        /// </summary>
        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;
            SuccessRate = 0;//初始成功率
            MaxSuccessRate = 100;//最大成功率
            Money = 5000000;//价格
            IsCanMerge = true;

            ///判断装备是否存在
            var isHaveXiaoHaiZiHe = 0;
            // isHaveXiaoHaiZiHe is 0 until the first qualifying piece is found, then 1 for a
            // weapon or 2 for armor. After that only pieces of the same kind are taken. The loop
            // runs backwards so that RemoveAt does not shift the indices it has yet to visit.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if(CheckedItems[i].ITEM_VALUE_LEVEL >= 4 && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1)
                {
                    if (isHaveXiaoHaiZiHe == 0)
                    {
                        if (IsWeapon(CheckedItems[i]))
                        {
                            AddTextTitle("Ghép: Sói lửa hủy diệt");
                            isHaveXiaoHaiZiHe = 1;
                            // The piece is scored before it is removed, so its level, option and
                            // excellent options count toward the rate.
                            CheakEquipItems(CheckedItems[i]);
                            CheckedItems.RemoveAt(i);
                            mergeFun = "yanlangshou_black";
                        }
                        else if (IsArmor(CheckedItems[i]))
                        {
                            AddTextTitle("Ghép: Sói lửa hộ vệ");
                            isHaveXiaoHaiZiHe = 2;
                            CheakEquipItems(CheckedItems[i]);
                            CheckedItems.RemoveAt(i);
                            mergeFun = "yanlangshou_blue";
                        }
                        else
                        {
                            // A qualifying piece that is neither weapon nor armor stays in
                            // CheckedItems, and the leftover check rejects it later.
                            mergeFun = "";
                        }
                    }
                    else if (isHaveXiaoHaiZiHe == 1 && IsWeapon(CheckedItems[i]))
                    {
                        CheakEquipItems(CheckedItems[i]);
                        CheckedItems.RemoveAt(i);
                    }
                    else if (isHaveXiaoHaiZiHe == 2 && IsArmor(CheckedItems[i]))
                    {
                        CheakEquipItems(CheckedItems[i]);
                        CheckedItems.RemoveAt(i);
                    }
                }
            }
            if (isHaveXiaoHaiZiHe == 0)
            {
                AddTextTitle("Ghép: Sói lửa");
            }

            ///判断洋琅狼角是否存在
            if (!isHaveItem1())
            {
                AddTextNotExist("Sừng sói lửa x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Sừng sói lửa x1");
            }

            //判断生命宝玉是否存在
            var ItemCount = 0;
            // Removes every copy rather than one, so the count can be compared exactly. Example:
            // six copies give ItemCount 6, which exceeds 5.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (CheckedItems[i].ConfigId == Item2)
                {
                    CheckedItems.RemoveAt(i);
                    ItemCount++;
                }
            }
            // Returns before the Chaos gem and equipment status lines are added.
            if (ItemCount > Item2NeedCount)
            {
                IsCanMerge = false;
                return false;
            }
            else if (ItemCount == Item2NeedCount)
            {
                AddTextCompleted(string.Format("Ngọc Life x{0}", Item2NeedCount));
            }
            else if (ItemCount == 0)
            {
                AddTextNotExist(string.Format("Ngọc Life x{0}", Item2NeedCount));
                IsCanMerge = false;
            }
            else
            {
                AddTextNotDone(string.Format("Ngọc Life x{0}", Item2NeedCount));
                IsCanMerge = false;
            }

            ///4.判断魔玛是否存在
            if (!isHaveMayaGem())
            {
                AddTextNotExist("Ngọc Chaos x1");
                IsCanMerge = false;
            }
            else
            {
                AddTextCompleted("Ngọc Chaos x1");
            }
            if(isHaveXiaoHaiZiHe == 0)
            {
                AddTextNotExist("+4 có Opt4: vũ khí hoặc giáp x1 trở lên");
                IsCanMerge = false;
            }
            else if (isHaveXiaoHaiZiHe == 1)
            {
                AddTextCompleted("+4 có Opt4: vũ khí x1 trở lên");
            }
            else if (isHaveXiaoHaiZiHe == 2)
            {
                AddTextCompleted("+4 có Opt4: giáp x1 trở lên");
            }
            // 其他不相关材料不允许通过
            if (CheckedItems.Count != 0)
            {
                // This catches a second Item1 or Chaos gem, since each helper removes only one
                // copy. It also catches equipment of the other kind and any item that is not a
                // material.
                IsCanMerge = false;
                return false;
            }

            // The three-plus-seven-per-piece contributions can pass 100 when several pieces are
            // used, so the rate is capped here.
            if (SuccessRate > MaxSuccessRate)
            {
                SuccessRate = MaxSuccessRate;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }

        /// <summary>
        /// Removes at most one matching gem and stops there.
        /// </summary>
        private bool isHaveMayaGem()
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
        /// Removes at most one matching item, the last one in the list.
        /// </summary>
        private bool isHaveItem1()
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

        //是否是武器类型
        private bool IsWeapon(KnapsackDataItem item)
        {
            EItemType itemType = (EItemType)item.ITEM_VALUE_TYPE;
            switch (itemType)
            {
                case EItemType.ITEM_TYPE_SWORD:
                case EItemType.ITEM_TYPE_GLAIVE:
                case EItemType.ITEM_TYPE_STAFF:
                case EItemType.ITEM_TYPE_CROSSBOW:
                case EItemType.ITEM_TYPE_BOW:
                case EItemType.ITEM_TYPE_ANCIENT_STAFF:
                case EItemType.ITEM_TYPE_STAFFS:
                    return true;
            }
            return false;
        }

        //是否是盔甲类型
        private bool IsArmor(KnapsackDataItem item)
        {
            EItemType itemType = (EItemType)item.ITEM_VALUE_TYPE;
            switch (itemType)
            {
                case EItemType.ITEM_TYPE_HELM:
                case EItemType.ITEM_TYPE_ARMOR:
                case EItemType.ITEM_TYPE_PANTS:
                case EItemType.ITEM_TYPE_GLOVES:
                case EItemType.ITEM_TYPE_BOOTS:
                case EItemType.ITEM_TYPE_SUIT:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Passes level*2, option*3 and seven per excellent option to AddSuccessRate. Example: a +7
        /// piece with option level 4 and two excellent options gives 14, 12 and 14.
        /// </summary>
        private void CheakEquipItems(KnapsackDataItem item)
        {
            Struct_Item_Option struct_Opt = null;
            // A piece with no entry in EquipmentAttr contributes only its level and option terms.
            if (GlobalDataManager.EquipmentAttr.ContainsKey(item.UUID) == true)
            {
                struct_Opt = GlobalDataManager.EquipmentAttr[item.UUID];
            }
            ///增加成功率
            AddSuccessRate(item.ITEM_VALUE_LEVEL * 2);
            AddSuccessRate(item.ITEM_VALUE_OPT_LEVEL * 3);
            //卓越属性数量
            if (!object.Equals(struct_Opt, null))
            {
                if (!object.Equals(struct_Opt.OptionExcellent, null))
                {
                    AddSuccessRate(struct_Opt.OptionExcellent.Count * 7);
                }

            }
        }
    }
}
