/*
 * Base inlay rule that holds checked items; CanInlay returns false unless a subclass overrides it.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class InlayMethod
    {
        protected List<KnapsackDataItem> CheckedItem = new List<KnapsackDataItem>();
        public virtual bool CanInlay() { return false; }
    }
}
