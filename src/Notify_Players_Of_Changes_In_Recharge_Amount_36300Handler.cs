/*
 * Stores the new recharge amount in the static NewYearGiftBagCanvasComponent.temprechargeAmount
 * and also broadcasts it under the RechargeAmountChange event name, so listeners get it at once.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_Players_Of_Changes_In_Recharge_Amount_36300Handler : AMHandler<Notify_Players_Of_Changes_In_Recharge_Amount_36300>
	{
		protected override void Run(ETModel.Session session, Notify_Players_Of_Changes_In_Recharge_Amount_36300 message)
		{
			NewYearGiftBagCanvasComponent.temprechargeAmount = message.RechargeAmount;
			Game.EventManager.BroadCastEvent(EventTypeId.RechargeAmountChange.ToString(), message.RechargeAmount);
		}
	}
}
