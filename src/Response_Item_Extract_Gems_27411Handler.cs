/*
 * Reports the result of a seed extraction and signals inventory listeners when it succeeds.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Item_Extract_Gems_27411Handler : AMHandler<Response_Item_Extract_Gems_27411>
    {
        protected override void Run(ETModel.Session session, Response_Item_Extract_Gems_27411 message)
        {
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Items do not match or insufficient gold");
                return;
            }
            // With Error 0, only OperationState 0 shows the success hint and broadcasts
            // "DeletedItem"; any other state does nothing.
            if (message.OperationState == 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Successfully extracted seed");
                Game.EventManager.BroadcastEvent("DeletedItem");
            }
        }
    }
}
