/*
 * Checks the enhancement recipe for one equipment item. The next level's Config_GemsSynthesis row
 * supplies three required materials, the fee and the success rate. CanUseThisMerge first removes
 * the master item, then looks up the row, then counts and removes materials against the three
 * requirement slots. After that it applies the fee and rate through AddMoney and AddSuccessRate,
 * runs the base charm checks and rejects the recipe on leftovers. The readiness flag it sets is
 * what CanMerge returns.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    // 神殿装备强化
    internal class MergeMethodGem : MergeMethod
    {
        private bool IsCanMerge;

        public override bool CanUseThisMerge()
        {
            // 初始化是否可以合成
            FailedToDelete = true;
            IsCanMerge = true;
            MaxSuccessRate = 100;

            // 查找背包所有物品
            KnapsackDataItem masterItem = null;
            // Takes the first eligible item found from the end as the item being enhanced. Other
            // eligible items stay and become leftovers.
            for (int i = CheckedItems.Count - 1; i >= 0; i--)
            {
                if (IsCanMergeItem(CheckedItems[i]))
                {
                    masterItem = CheckedItems[i];
                    CheckedItems.RemoveAt(i);
                    break;
                }
            }
            if (masterItem == null)
            {
                IsCanMerge = false;
                return false;
            }

            //寻找合成参数
            Config_GemsSynthesis config = null;
            IList<IConfig> configList = ConfigComponent.Instance.GetAll<Config_GemsSynthesis>();
            foreach (var item in configList)
            {
                Config_GemsSynthesis config_GemsSynthesis = item as Config_GemsSynthesis;
                // The row for the next level is wanted. For example, a +9 item needs the row whose
                // Index is 10, and no such row rejects the recipe.
                if (masterItem.ITEM_VALUE_LEVEL + 1 == config_GemsSynthesis.Index)
                {
                    config = config_GemsSynthesis;
                    break;
                }
            }
            if (config == null)
            {
                IsCanMerge = false;
                return false;
            }
            AddTextTitle($"Ghép: +{config.Index} Chế tạo trang bị");
            AddTextCompleted($"Trang bị +{masterItem.ITEM_VALUE_LEVEL} x1");
            List<stReqItem> itemlist = new List<stReqItem>();
            itemlist.Add(new stReqItem(config.ReqItem0, config.ReqQuantity0));
            itemlist.Add(new stReqItem(config.ReqItem1, config.ReqQuantity1));
            itemlist.Add(new stReqItem(config.ReqItem2, config.ReqQuantity2));

            // Each selected item counts as one toward the first slot with its ConfigId, whatever
            // the item's stack size. Items matching no slot stay for the leftover check.
            for (int j = CheckedItems.Count - 1; j >= 0; j--)
            {
                foreach (stReqItem a in itemlist)
                {
                    if (a.ConfigId == CheckedItems[j].ConfigId)
                    {
                        // Changing a field on the foreach variable compiles and persists only
                        // because stReqItem is a reference type.
                        a.OwnedNum += 1;//setted count
                        CheckedItems.RemoveAt(j);
                        break;
                    }
                }
            }

            foreach (stReqItem have_item in itemlist)
            {
                // Every slot's id must resolve in Config_Equipment, or the recipe is rejected;
                // this covers all three slots.
                Config_Equipment config_item = ConfigComponent.Instance.GetItem<Config_Equipment>(have_item.ConfigId);
                if (config_item == null)
                {
                    IsCanMerge = false;
                    return false;
                }
                // For example, with a requirement of 3: 4 held rejects, 3 completes, 0 is missing
                // and 1 or 2 is incomplete.
                if (have_item.OwnedNum > have_item.ReqNum)
                {
                    IsCanMerge = false;
                    return false;
                }
                else if (have_item.OwnedNum == have_item.ReqNum)
                {
                    AddTextCompleted($"{config_item.Name} x{have_item.ReqNum}");
                }
                else if (have_item.OwnedNum == 0)
                {
                    AddTextNotExist($"{config_item.Name} x{have_item.ReqNum}");
                    IsCanMerge = false;
                }
                else
                {
                    AddTextNotDone($"{config_item.Name} x{have_item.ReqNum}");
                    IsCanMerge = false;
                }
            }
            // Fee and rate are applied only after all slots are evaluated, and before the charm
            // checks run.
            AddMoney((int)config.Money);
            AddSuccessRate(config.SuccessRate);

            // A false result from CheckLuckyCharm rejects the recipe, while CheckProtectionCharm's
            // result is not used.
            if (!CheckLuckyCharm())
            {
                IsCanMerge = false;
                return false;
            }
            CheckProtectionCharm();
            // 检查有没有其他多余材料
            if (CheckedItems.Count != 0)
            {
                IsCanMerge = false;
                return false;
            }

            return true;
        }

        public override bool CanMerge()
        {
            return this.IsCanMerge;
        }
        /// <summary>
        /// Accepts the listed weapon, armour, jewellery, wing, pet and flag types, plus one item
        /// with ConfigId 30104 of any other type.
        /// </summary>
        private bool IsCanMergeItem(KnapsackDataItem item)
        {
            switch ((EItemType)item.ITEM_VALUE_TYPE)
            {
                case EItemType.ITEM_TYPE_SWORDS://1.剑200
                case EItemType.ITEM_TYPE_AXES://2.斧137
                case EItemType.ITEM_TYPE_MACES://3.锤138
                case EItemType.ITEM_TYPE_SPEARS://6.长枪10023
                case EItemType.ITEM_TYPE_BOWS://7.弓10042
                case EItemType.ITEM_TYPE_CROSSBOWS://8.弩10061
                case EItemType.ITEM_TYPE_BOWARROW://9.战神弓11000
                case EItemType.ITEM_TYPE_CROSSBOW_ARROW://10.战神弩11006
                case EItemType.ITEM_TYPE_STAFFS://11.法杖12000
                case EItemType.ITEM_TYPE_SHIELDS://17.盾牌130
                case EItemType.ITEM_TYPE_HELMS://18.头128
                case EItemType.ITEM_TYPE_ARMORS://19.身129
                case EItemType.ITEM_TYPE_PANTS://20.腿131
                case EItemType.ITEM_TYPE_GLOVES://21.手套132
                case EItemType.ITEM_TYPE_BOOTS://22.靴链133
                case EItemType.ITEM_TYPE_NECKLACE://23.项链196
                case EItemType.ITEM_TYPE_RINGS://25.戒指195
                case EItemType.ITEM_TYPE_WINGS://26.翅膀盒子30042
                case EItemType.ITEM_TYPE_CAPE://27.翅膀3ds38
                case EItemType.ITEM_TYPE_GUARD://29.饰物(守护天使盒子)40
                case EItemType.ITEM_TYPE_PET://30.宠物精华盒子30005
                case EItemType.ITEM_TYPE_PET_NEW://31.新宠物精华盒子10023
                case EItemType.ITEM_TYPE_FLAG://32.圣旗185
                    return true;
                default:
                    if (item.ConfigId == 30104)//33.配饰台
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }


    }
}
