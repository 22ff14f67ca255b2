/*
 * Handles the purchase response. A nonzero error shows its error-code text in the hint canvas with
 * the extra argument "mall", and success broadcasts SUCCESSFUL_PURCHASE_GOODS to listeners.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	class Mall_Response_Buy_Goods_36001Handler : AMHandler<Mall_Response_Buy_Goods_36001>
	{
		protected override void Run(ETModel.Session session, Mall_Response_Buy_Goods_36001 message)
		{
            if (message.Error != 0)
            {
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error), "mall");
			}
            else
            { 
				Game.EventManager.BroadcastEvent(EventTypeId.SUCCESSFUL_PURCHASE_GOODS);
			}
		}
	}
}
