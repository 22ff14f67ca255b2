/*
 * Two first-charge handlers. The notice that the first recharge package was received sets
 * GlobalDataManager.HasFirstCharge and broadcasts PLAYER_HAVE_FRIST_CHANGE. The purchase response,
 * on success, hides FristChargeCanvas, broadcasts the same event and shows a success hint; a
 * failure shows only the error-code text.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	class Mall_Notify_Self_Receive_The_First_Recharge_Package_36220Handler : AMHandler<Mall_Notify_Self_Receive_The_First_Recharge_Package_36220>
	{
		protected override void Run(ETModel.Session session, Mall_Notify_Self_Receive_The_First_Recharge_Package_36220 message)
		{
			// The flag is set before the broadcast, so listeners that read it see true.
			GlobalDataManager.HasFirstCharge = true;
			Game.EventManager.BroadcastEvent(EventTypeId.PLAYER_HAVE_FRIST_CHANGE);
		}
	}

	[MessageHandler]
	class Mall_Response_Buy_First_Charge_Package_36201Handler : AMHandler<Mall_Response_Buy_First_Charge_Package_36201>
	{
		protected override void Run(ETModel.Session session, Mall_Response_Buy_First_Charge_Package_36201 message)
		{
			if (message.Error == 0)
			{
				UGUIComponent.Instance.InVisibilityUI(UIType.FristChargeCanvas.ToString());
				Game.EventManager.BroadcastEvent(EventTypeId.PLAYER_HAVE_FRIST_CHANGE);
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Gift pack purchased successfully");

			}
	        else UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), ErrorCodeString.GetString((ErrorCode)message.Error));
		}
	}
}
