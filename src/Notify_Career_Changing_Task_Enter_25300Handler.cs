/*
 * Stores the class-change task the server reports as entered as the current task, then broadcasts
 * CAREER_TASK_CHANGE with that task's Index.
 */
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{

	//进入职业任务
	[MessageHandler]
	public class Notify_Career_Changing_Task_Enter_25300Handler : AMHandler<Notify_Career_Changing_Task_Enter_25300>
	{
		protected override void Run(ETModel.Session session, Notify_Career_Changing_Task_Enter_25300 message)
		{
			GlobalDataManager.currCareerTask = message.EnteredTask;
			Game.EventManager.BroadCastEvent("CAREER_TASK_CHANGE", message.EnteredTask.Index);
		}
	}
}
