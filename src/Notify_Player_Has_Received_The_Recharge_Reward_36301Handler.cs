/*
 * Stores the server's value in the static NewYearGiftBagCanvasComponent.recivenum; no event is
 * raised, so the canvas sees the value only when it next reads the field.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_Player_Has_Received_The_Recharge_Reward_36301Handler : AMHandler<Notify_Player_Has_Received_The_Recharge_Reward_36301>
	{
		protected override void Run(ETModel.Session session, Notify_Player_Has_Received_The_Recharge_Reward_36301 message)
		{
			//己领取奖励展示
			// 1 领取 2 已领取
			NewYearGiftBagCanvasComponent.recivenum = message.Value;
		}
	}
}
