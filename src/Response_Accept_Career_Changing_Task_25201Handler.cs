/*
 * Reports a failed class-change task acceptance: a non-zero Error is cast to ErrorCode and its
 * text is shown, while a success shows nothing here.
 */
using ETModel;

namespace ETHotfix
{

	//接取转职任务
	[MessageHandler]
	public class Response_Accept_Career_Changing_Task_25201Handler : AMHandler<Response_Accept_Career_Changing_Task_25201>
	{
		protected override void Run(ETModel.Session session, Response_Accept_Career_Changing_Task_25201 message)
		{
			if (message.Error != 0)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
			}
		}
	}
}
