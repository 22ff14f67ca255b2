/*
 * On success, broadcasts Has_Received with the message's Num to listeners and then shows a hint.
 * Any nonzero error shows the full-inventory text, whatever the actual code.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Response_Receive_Top_Up_Rewards_36303Handler : AMHandler<Response_Receive_Top_Up_Rewards_36303>
	{
		protected override void Run(ETModel.Session session, Response_Receive_Top_Up_Rewards_36303 message)
		{
			//功能面板开着的情况下 己领取活动奖励的对应活动奖励
			if (message.Error==0)
			{
				Game.EventManager.BroadCastEvent(EventTypeId.Has_Received.ToString(), message.Num);
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Claim successful!");
			}
			else
			{
				UGUIComponent.Instance.VisibleUI(UIType.HintCanvas.ToString(), "Inventory full, claim failed");
			}
		}
	}
}
