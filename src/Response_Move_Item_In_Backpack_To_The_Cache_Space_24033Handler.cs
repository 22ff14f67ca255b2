/*
 * Handles only failures when moving a backpack item into the cache space. A nonzero Error shows
 * its mapped text as a hint; success does nothing here.
 */
using System;
using System.Text;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    class Response_Move_Item_In_Backpack_To_The_Cache_Space_24033Handler : AMHandler<Response_Move_Item_In_Backpack_To_The_Cache_Space_24033>
    {
        protected override void Run(ETModel.Session session, Response_Move_Item_In_Backpack_To_The_Cache_Space_24033 message)
        {
            try
            {
                if (message.Error != 0)
                {
                    string txt = ErrorCodeString.GetString((ErrorCode)message.Error);
                    // The null-conditional call skips the hint when no UGUIComponent instance
                    // exists.
                    UGUIComponent.Instance?.VisibleUI(UIType.HintCanvas, txt);
                }
            }
            catch (Exception e)
            {
                // Exceptions from the lookup or the hint are logged rather than passed on.
                Log.Error(e);
            }
        }
    }
}
