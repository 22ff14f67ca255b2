/*
 * Overwrites currCompleteCareerChangeID with the server's task progress value, raising no event
 * and refreshing no UI.
 */
using ETModel;

namespace ETHotfix
{
	//任务进度发生改变
	[MessageHandler]
	public class Notify_Career_Changing_Task_Progress_Change_25303Handler : AMHandler<Notify_Career_Changing_Task_Progress_Change_25303>
	{
		protected override void Run(ETModel.Session session, Notify_Career_Changing_Task_Progress_Change_25303 message)
		{
			GlobalDataManager.currCompleteCareerChangeID = message.TaskProgress;
		}
	}
}
