/*
 * Base reduction rule that judges a set of staged items. Init and AddCheckedItem fill CheckedItems
 * and return the same instance for chaining, and subclasses override CanUseThisMerge and CanMerge
 * and fill textBom and Money.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class ReductionMethod
    {
        public int Money = 0;
        /// <summary>
        /// Clear runs first, so each Init also empties textBom and resets Money before copying the
        /// given items one by one.
        /// </summary>
        public ReductionMethod Init(List<KnapsackDataItem> all_items)
        {
            Clear();
            foreach (var item in all_items)
            {
                CheckedItems.Add(item);
            }
            return this;
        }

        protected void Clear()
        {
            textBom.Clear();
            Money = 0;
            CheckedItems.Clear();
        }

        public ReductionMethod AddCheckedItem(KnapsackDataItem new_item)
        {
            CheckedItems.Add(new_item);
            return this;
        }

        /// <summary>
        /// Both return false here, so only an overriding subclass can be chosen or enabled.
        /// </summary>
        public virtual bool CanUseThisMerge() { return false; }
        public virtual bool CanMerge() { return false; }

        protected void AddText(string str)
        {
            textBom.Add(str);
        }
        protected void AddTextTitle(string str)
        {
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

        public List<string> textBom = new List<string>();
        protected List<KnapsackDataItem> CheckedItems = new List<KnapsackDataItem>();
    }
}
