/*
 * Reports a seed sphere removal, raising "DeletedItem" after a successful removal.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Socket_Item_Remove_Fluorescent_Gems_27407Handler : AMHandler<Response_Socket_Item_Remove_Fluorescent_Gems_27407>
    {
        protected override void Run(ETModel.Session session, Response_Socket_Item_Remove_Fluorescent_Gems_27407 message)
        {
            if(message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Items do not match or insufficient gold");
                return;
            }
           // Success needs both Error 0 and OperationState 0, and any other state is ignored
           // silently.
           if(message.OperationState==0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Successfully removed the Seed Sphere");
                Game.EventManager.BroadcastEvent("DeletedItem");
            }
        }
    }
}
