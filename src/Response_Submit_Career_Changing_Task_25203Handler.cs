/*
 * Handles the server's reply to submitting the class-change task.
 */
using ETModel;

namespace ETHotfix
{
	//完成职业任务
	[MessageHandler]
	public class Response_Submit_Career_Changing_Task_25203Handler : AMHandler<Response_Submit_Career_Changing_Task_25203>
	{
		protected override void Run(ETModel.Session session, Response_Submit_Career_Changing_Task_25203 message)
		{
			// On error, the code's text is shown and currCareerTask stays set; only a success
			// clears it to null.
			if (message.Error != 0)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
				return;
			}
			UGUIComponent.Instance.VisibleUI("HintCanvas", "Class change quest completed");
			GlobalDataManager.currCareerTask = null;
		}
	}
}
