/*
 * Passes the new quest status straight to TaskComponent.SetTask, the same call the quest-taking
 * handler uses.
 */
using ETModel;

namespace ETHotfix
{
	//任务状态发生变化
	[MessageHandler]
	public class Notify_Quest_Status_Change_25103Handler : AMHandler<Notify_Quest_Status_Change_25103>
	{
		protected override void Run(ETModel.Session session, Notify_Quest_Status_Change_25103 message)
		{
			TaskComponent.Instance.SetTask(message.NewStatus);
		}
	}
}
