/*
 * Shows the mapped error text as a hint when moving an item from the cache space back to the
 * backpack fails; success does nothing.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    class Response_Move_Item_To_Backpack_From_The_Cache_Space_24035Handler : AMHandler<Response_Move_Item_To_Backpack_From_The_Cache_Space_24035>
    {
        protected override void Run(ETModel.Session session, Response_Move_Item_To_Backpack_From_The_Cache_Space_24035 message)
        {
            if (message.Error != 0)
            {
                // While GlobalDataManager.IsClearKnapsack is set, errors are dropped and no hint
                // is shown.
                if (GlobalDataManager.IsClearKnapsack)
                {
                    return;
                }
                string txt = ErrorCodeString.GetString((ErrorCode)message.Error);
                UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, txt);
            }
        }
    }
}
