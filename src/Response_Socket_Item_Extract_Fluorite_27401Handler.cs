/*
 * Reports a seed sphere extraction and broadcasts "DeletedItem" on success so that listeners can
 * update.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Socket_Item_Extract_Fluorite_27401Handler : AMHandler<Response_Socket_Item_Extract_Fluorite_27401>
    {
        protected override void Run(ETModel.Session session, Response_Socket_Item_Extract_Fluorite_27401 message)
        {
            // Every nonzero Error, whatever its value, shows the same fixed hint and stops.
            if(message.Error!= 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Items do not match or insufficient gold");
                return;
            }
            // With Error 0, any OperationState other than 0 shows nothing and sends no event.
            if (message.OperationState == 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Successfully extracted the Seed Sphere");
                Game.EventManager.BroadcastEvent("DeletedItem");
            }
        }
    }
}
