/*
 * Reports a seed sphere crafting result, following the same error and state checks as the other
 * socket handlers.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Socket_Item_Fluorescent_Gems_Synthesis_27403Handler : AMHandler<Response_Socket_Item_Fluorescent_Gems_Synthesis_27403>
    {
        protected override void Run(ETModel.Session session, Response_Socket_Item_Fluorescent_Gems_Synthesis_27403 message)
        {
            // Any nonzero Error gives one fixed hint, with no mapping from the error code.
            if(message.Error!=0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Items do not match or insufficient gold");
                return;
            }
            // Only OperationState 0 counts as success, and only success raises "DeletedItem".
            if (message.OperationState == 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Successfully crafted the Seed Sphere");
                Game.EventManager.BroadcastEvent("DeletedItem");
            }
        }
    }
}
