/*
 * Checks a wing merge that needs one chaos item from MayaItemList at +4 with option level at least
 * 1, one or more other equipment pieces at +4 with option level at least 1, and at least one chaos
 * gem. Optional items only add to the rate. CanUseThisMerge first takes an optional charm that
 * picks the title. It then scans each group in turn, removing matches from CheckedItems, adding to
 * the success rate and clearing IsCanMerge when a required item is missing. CanMerge returns that
 * flag. The rate starts at 0 and is capped at 80.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Ghép cánh
    /// </summary>
    class MergeMethodWing : MergeMethod
    {
        /// <summary>
        /// Thạch chaos
        /// </summary>
        List<long> MayaItemList = new List<long>
        {
            12006L,
            14006L,
            15007L,
        };

        /// <summary>
        /// Optional charm ids mapped to the name shown in the title.
        /// </summary>
        Dictionary<long, string> HeChengFuList = new Dictionary<long, string>()
        {
            {23081, "Cánh Tiên Linh" },
            {23080, "Cánh Thiên Thần" },
            {23079, "Cánh Ác Ma" },
        };

        bool IsCanMerge = false;

        public override bool CanUseThisMerge()
        {
            FailedToDelete = true;//失败不消耗
            SuccessRate = 0;//tỷ lệ
            MaxSuccessRate = 80;
            Money = 2000000;
            IsCanMerge = true;


            // Runs first so that exactly one title is added whether or not a charm is present. The
            // charm is optional, so the result does not affect IsCanMerge.
            isHaveHeChengFu();

            //maya
            {
                KnapsackDataItem CurrentItem = null;
                string itemName = "1 vật phẩm Chaos +4 trở lên, tùy chọn +4 trở lên";
                // Takes only the first qualifying chaos item found from the end. Any second one
                // falls through to the equipment scan only if it is not in MayaItemList; otherwise
                // it remains and fails the emptiness check.
                for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
                {
                    if (MayaItemList.Contains(CheckedItems[i].ConfigId)
                        && CheckedItems[i].ITEM_VALUE_LEVEL >= 4 && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1)
                    {
                        CurrentItem = CheckedItems[i];
                        CheckedItems.RemoveAt(i);
                        break;
                    }//只取最后一个物品
                }
                if (CurrentItem == null)
                {
                    IsCanMerge = false;
                    AddTextNotExist(itemName);
                }
                else
                {
                    AddTextCompleted(itemName);
                }
            }

            //zhuangbei
            {
                string itemName = "1 hoặc nhiều vật phẩm trang bị +4 trở lên, tùy chọn +4 trở lên";
                bool havaItem = false;
                // Every qualifying piece is consumed and adds to the rate. For example, +7 with
                // option level 3 and two excellent options adds 14 + 9 + 14 = 37.
                for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
                {
                    if (IsCanMergeItem(CheckedItems[i]) && !MayaItemList.Contains(CheckedItems[i].ConfigId)
                        && CheckedItems[i].ITEM_VALUE_LEVEL >= 4 && CheckedItems[i].ITEM_VALUE_OPT_LEVEL >= 1)
                    {
                        havaItem = true;
                        AddSuccessRate(CheckedItems[i].ITEM_VALUE_LEVEL * 2);
                        AddSuccessRate(CheckedItems[i].ITEM_VALUE_OPT_LEVEL * 3);

                        Struct_Item_Option itemOption = null;
                        if (GlobalDataManager.EquipmentAttr.ContainsKey(CheckedItems[i].UUID))
                        {
                            itemOption = GlobalDataManager.EquipmentAttr[CheckedItems[i].UUID];
                        }
                        if (itemOption != null)
                        {
                            AddSuccessRate(itemOption.OptionExcellent.Count * 7);
                        }

                        CheckedItems.RemoveAt(i);
                    }
                }
                if (!havaItem)
                {
                    IsCanMerge = false;
                    AddTextNotExist(itemName);
                }
                else
                {
                    AddTextCompleted(itemName);
                }
            }


            //增加成功率的东西
            {
                if (!isHaveMayaGem())
                {
                    AddTextNotExist("1 hoặc nhiều Ngọc Chaos (tăng tỷ lệ thành công)");
                    IsCanMerge = false;
                }
                else
                {
                    AddTextCompleted("1 hoặc nhiều Ngọc Chaos (tăng tỷ lệ thành công)");
                }

                // Optional items are always listed as completed, whether or not they are present.
                AddTextCompleted("1 Bùa ghép cánh (tùy chọn)");
                AddTextCompleted("Ngọc Chúc Phúc (tăng tỷ lệ, tùy chọn)");
                AddTextCompleted("Ngọc Soul (tăng tỷ lệ, tùy chọn)");



                // tim ling hun
                CheakLingHunGem();

                // tim zhu fu 
                CheakZhuFuGem();
            }

            // còn sui pian没用完
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }

            // Keeps the sum of all bonuses at 80 or below.
            if (SuccessRate > 80)
            {
                SuccessRate = 80;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return IsCanMerge;
        }


        bool IsCanMergeItem(KnapsackDataItem item)
        {
            EItemType itemType = (EItemType)item.ITEM_VALUE_TYPE;
            if (itemType == EItemType.ITEM_TYPE_WEAPON
                || itemType == EItemType.ITEM_TYPE_SHIELD
                || itemType == EItemType.ITEM_TYPE_SCEPTER
                || itemType == EItemType.ITEM_TYPE_HELM
                || itemType == EItemType.ITEM_TYPE_ARMOR
                || itemType == EItemType.ITEM_TYPE_PANTS
                || itemType == EItemType.ITEM_TYPE_GLOVES
                || itemType == EItemType.ITEM_TYPE_BOOTS
                || itemType == EItemType.ITEM_TYPE_WING
                || itemType == EItemType.ITEM_TYPE_RING
                || itemType == EItemType.ITEM_TYPE_RING_LEFT
                || itemType == EItemType.ITEM_TYPE_RING_RIGHT
                || itemType == EItemType.ITEM_TYPE_PENDANT
                || itemType == EItemType.ITEM_TYPE_AMULET)
            {
                return true;
            }
            return false;
        }

        private bool isHaveMayaGem()
        {
            bool ret = false;
            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_MAYA_GEMS)
                {
                    // Each chaos gem entry adds 2, so three gems add 6.
                    AddSuccessRate(2);
                    ret = true;
                    CheckedItems.RemoveAt(i);
                }
            }
            return ret;
        }

        private bool isHaveHeChengFu()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (HeChengFuList.ContainsKey(CheckedItems[i].ConfigId))
                {
                    AddTextTitle("Ghép: " + HeChengFuList[CheckedItems[i].ConfigId]);
                    CheckedItems.RemoveAt(i);
                    return true;
                }
            }
            // Without a charm, the generic title is used. Only the first charm found from the end
            // is removed, so a second charm fails the emptiness check.
            AddTextTitle("Ghép: Ghép cánh");
            return false;
        }

        private void CheakLingHunGem()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_SOUL_GEMS)
                {
                    AddSuccessRate(1);
                    CheckedItems.RemoveAt(i);
                }
            }
        }
        private void CheakZhuFuGem()
        {

            for (int i = CheckedItems.Count - 1; i >= 0; i--)     //遍历这些物品
            {
                if (CheckedItems[i].ConfigId == KnapsackStaticData.ITEM_ID_BLESSING_GEMS)
                {
                    AddSuccessRate(1);
                    CheckedItems.RemoveAt(i);
                }
            }
        }
    }
}
