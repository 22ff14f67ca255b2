/*
 * Handles the reply to an item gift.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Give_Away_Items_24041Handler : AMHandler<Response_Give_Away_Items_24041>
    {
        protected override void Run(ETModel.Session session, Response_Give_Away_Items_24041 message)
        {
            if (message.Error == 0)
            {
                // CacheSpaceItems is cleared only on success, so after a failure the cached items
                // are kept along with the open canvases.
                GlobalDataManager.CacheSpaceItems.Clear();
                UGUIComponent
                        .Instance
                        .InVisibilityUI("SelectOtherPlayerCanvas");
                UGUIComponent
                        .Instance
                        .InVisibilityUI("KnapsackCanvas");
            }
            else
            {
                // A nonzero Error shows this fixed text, not the mapped error string.
                UGUIComponent
                       .Instance
                       .VisibleUI("HintCanvas", "Item gift failed");
            }

        }
    }
}
