/*
 * Handles a quest being dropped: for the local role only, the quest is removed from TaskComponent
 * and the taskbar is notified through OnGiveUpBtnCB.
 */
using ETModel;
using System;

namespace ETHotfix
{

	//放弃任务
	[MessageHandler]
	public class Notify_Lost_Quest_25101Handler : AMHandler<Notify_Lost_Quest_25101>
	{
		protected override void Run(ETModel.Session session, Notify_Lost_Quest_25101 message)
		{
			TaskbarCanvasComponent taskbarCanvasComponent = null;
			if (message.EntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
			{
				TaskComponent.Instance.RemoveTask(message.QuestIndex);
				// taskbarCanvasComponent starts as null on each call, so this lookup runs every
				// time.
				if (object.Equals(taskbarCanvasComponent, null))
				{
					taskbarCanvasComponent = UGUIComponent.Instance.GetUI("TaskbarCanvas").GetComponent<TaskbarCanvasComponent>();
				}
				taskbarCanvasComponent.OnGiveUpBtnCB();
			}
		}
	}
}
