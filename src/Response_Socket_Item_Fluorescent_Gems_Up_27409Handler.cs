/*
 * Reports a seed sphere enhancement, hinting on error and on success, and raising "DeletedItem"
 * only on success.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Socket_Item_Fluorescent_Gems_Up_27409Handler : AMHandler<Response_Socket_Item_Fluorescent_Gems_Up_27409>
    {
        protected override void Run(ETModel.Session session, Response_Socket_Item_Fluorescent_Gems_Up_27409 message)
        {
            if(message.Error!=0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Items do not match or insufficient gold");
                return;
            }
            // Error 0 with a nonzero OperationState produces no hint and no event.
            if (message.OperationState == 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Successfully enhanced the Seed Sphere");
                Game.EventManager.BroadcastEvent("DeletedItem");
            }
        }
    }
}
