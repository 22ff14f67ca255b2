/*
 * Handles the redemption response. A nonzero error shows its error-code text in the hint canvas
 * with the extra argument "mall", while zero shows a fixed success hint.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	class Mall_Response_Redeem_Integral_36011Handler : AMHandler<Mall_Response_Redeem_Integral_36011>
	{
		protected override void Run(ETModel.Session session, Mall_Response_Redeem_Integral_36011 message)
		{
			if (message.Error != 0)
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error), "mall");
			}
			else
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Exchange successful！");
			}
		}
	}
}
