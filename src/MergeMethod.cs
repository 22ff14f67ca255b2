/*
 * Base class for the item-merge recipes. Init loads the chosen items into CheckedItems. A
 * subclass's CanUseThisMerge then sets Money, SuccessRate and FailedToDelete, removes items as its
 * checks match them, and writes colour-tagged lines into textBom. The helpers here share that
 * list, so whatever remains afterwards is what no check took. The base versions of CanUseThisMerge
 * and CanMerge both return false.
 */
using System.Collections.Generic;



namespace ETHotfix
{
    public struct Pair<T1, T2>
    {
        public T1 key;
        public T2 value;

        public Pair(T1 v1, T2 v2)
        {
            key = v1;
            value = v2;
        }
    }
    public class MergeMethod
    {
        /// <summary>
        /// One rich-text line per requirement, filled by the AddText helpers and emptied by Clear.
        /// </summary>
        public List<string> textBom = new List<string>();               //提示文本

        public int Money;                                               //花费

        public int SuccessRate;                                         //成功率

        /// <summary>
        /// Shared work list: each check removes what it accepts, so the order in which a recipe
        /// calls its checks decides which check gets an item.
        /// </summary>
        protected List<KnapsackDataItem> CheckedItems = new List<KnapsackDataItem>();  //关联物品

        public bool FailedToDelete = false;                             //失败是否删除
        public bool IsCanUseLuckFuZhou = true;

        protected int MaxSuccessRate = 100;                             //最大成功率

        public bool isHideTextSynTopSucess = false;

        #region ItemID
        const int ITEM_ID_LUCKY_CHARM = 24051; //幸运符咒
        const int ITEM_ID_LUCKY_CHARM_10BFB = 24200; //幸运符咒(+10%)
        const int ITEM_ID_PROTECTION_CHARM = 24093; //保护符咒
        #endregion

        /// <summary>
        /// Clears first so an instance can be reused. Items are added to this object's own list, so
        /// later removals leave the caller's list as it was.
        /// </summary>
        public MergeMethod Init(List<KnapsackDataItem> all_items)
        {
            Clear();

            foreach (var obj in all_items)
            {
                CheckedItems.Add(obj);
            }

            return this;
        }

        public MergeMethod AddCheckedItem(KnapsackDataItem new_item)
        {
            CheckedItems.Add(new_item);
            return this;
        }

        public virtual bool CanUseThisMerge()
        {
            return false;
        }

        public virtual bool CanMerge()
        {
            return false;
        }

        /// <summary>
        /// IsCanUseLuckFuZhou and isHideTextSynTopSucess are not reset here.
        /// </summary>
        protected void Clear()
        {
            textBom.Clear();

            Money = 0;
            SuccessRate = 0;
            MaxSuccessRate = 100;
            FailedToDelete = false;
            CheckedItems.Clear();
        }

        protected void AddMoney(int value)
        {
            Money += value;
        }


        /// <summary>
        /// For example, a rate of 65 plus 10 with a cap of 70 gives 70.
        /// </summary>
        protected void AddSuccessRate(int value)
        {
            SuccessRate += value;
            if (SuccessRate > MaxSuccessRate)
            {
                SuccessRate = MaxSuccessRate;
            }
        }

        //文本
        protected void AddText(string str)
        {
            textBom.Add(str);
        }

        protected void AddTextTitle(string str)
        {
            // Wraps the string in a Unity rich-text colour tag; the text helpers differ only in
            // colour.
            AddText("<color=#EEDA00>" + str + "</color>");
        }

        protected void AddTextCompleted(string str)
        {
            AddText("<color=#FF32FF>" + str + "</color>");
        }
        protected void AddTextNotDone(string str)
        {
            AddText("<color=#E6FFFF>" + str + "</color>");
        }
        protected void AddTextNotExist(string str)
        {
            AddText("<color=#3214FF>" + str + "</color>");
        }
        //幸运符咒
        protected bool CheckLuckyCharm()
        {
            // Both charm kinds are removed even when the method returns false. Each plain charm
            // adds 1 and the single +10% charm adds 10, so 4 plain charms add 4. Mixing the kinds,
            // 11 or more plain charms, or 2 or more +10% charms returns false.
            int normalCount = 0;
            int upBfbCount = 0;
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == ITEM_ID_LUCKY_CHARM)
                {
                    ++normalCount;
                    CheckedItems.RemoveAt(i);
                }
                else if (CheckedItems[i].ConfigId == ITEM_ID_LUCKY_CHARM_10BFB)
                {
                    ++upBfbCount;
                    CheckedItems.RemoveAt(i);
                }
            }
            if (normalCount > 0 && upBfbCount > 0)
            {
                return false;
            }
            if (normalCount <= 10) //幸运符咒最大数量
            {
                AddSuccessRate(normalCount);
            }
            else
            {
                return false;
            }
            if (upBfbCount <= 1) //增幅符咒最大数量
            {
                AddSuccessRate(upBfbCount * 10);
            }
            else
            {
                return false;
            }

            return true;
        }

        protected void CheckProtectionCharm()
        {
            // Takes only the first protection charm and sets FailedToDelete to false; a second
            // charm stays in the list.
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == ITEM_ID_PROTECTION_CHARM)
                {
                    FailedToDelete = false;
                    CheckedItems.RemoveAt(i);

                    break;
                }
            }

        }




        protected bool CheckAndRemoveItem(long configId, int count, out int value)
        {
            // Sums quantities over every matching stack and removes all of them, even when the
            // total differs. For example, stacks of 10 and 20 meet a count of 30.
            value = 0;
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == configId)
                {
                    value += CheckedItems[i].ITEM_VALUE_QUANTITY;
                    CheckedItems.RemoveAt(i);
                }
            }

            return value == count;
        }
        protected bool CheckAndRemoveItem(long configId, int stackCount, int count, out int value)
        {
            // Counts stacks of exactly stackCount, not quantities, so two 10-stacks meet a count
            // of 2. Stacks of other sizes stay in the list.
            value = 0;
            for (int i = CheckedItems.Count - 1; i >= 0; --i)
            {
                if (CheckedItems[i].ConfigId == configId && CheckedItems[i].ITEM_VALUE_QUANTITY == stackCount)
                {
                    ++value;
                    CheckedItems.RemoveAt(i);
                }
            }

            return value == count;
        }
    }
}
