/*
 * Reports a seed sphere embedding result, broadcasting "DeletedItem" after success so that item
 * views can react.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Socket_Item_Install_Fluorescent_Gems_27405Handler : AMHandler<Response_Socket_Item_Install_Fluorescent_Gems_27405>
    {
        protected override void Run(ETModel.Session session, Response_Socket_Item_Install_Fluorescent_Gems_27405 message)
        {
            // The failure text here differs from the other socket handlers, and it is still shown
            // for every nonzero Error.
            if(message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Invalid items or insufficient gold");
                return;
            }
            if (message.OperationState == 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Successfully embedded the Seed Sphere");
                Game.EventManager.BroadcastEvent("DeletedItem");
            }
        }
    }
}
