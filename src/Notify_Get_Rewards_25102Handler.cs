using ETModel;
namespace ETHotfix
{

	//完成任务获取奖励
	[MessageHandler]
	public class Notify_Get_Rewards_25102Handler : AMHandler<Notify_Get_Rewards_25102>
	{
		protected override void Run(ETModel.Session session, Notify_Get_Rewards_25102 message)
		{
			TaskbarCanvasComponent taskbarCanvasComponent = null;
			// Rewards for other entities are ignored.
			if (message.EntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
			{
				TaskComponent.Instance.RemoveTask(message.QuestIndex);
				// This is always null here, so the taskbar is looked up every time; it takes the
				// reward only when it has been opened.
				if (object.Equals(taskbarCanvasComponent, null))
				{
					taskbarCanvasComponent = UGUIComponent.Instance.GetUI("TaskbarCanvas")?.GetComponent<TaskbarCanvasComponent>();
				}
				taskbarCanvasComponent?.OnGetPrizeBtnCB(message.Reward);
				// For Gold 500 and Exp 1200 the hint ends "Goldx500  EXPx1200".
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Quest completed Obtained Goldx" + message.Reward.Gold.ToString() + "  EXPx" + message.Reward.Exp.ToString());
			}
		}
	}
}
