using ETModel;
using System;

namespace ETHotfix
{

	//接取到任务
	[MessageHandler]
	public class Notify_Get_Quest_25100Handler : AMHandler<Notify_Get_Quest_25100>
	{
		protected override void Run(ETModel.Session session, Notify_Get_Quest_25100 message)
		{
			TaskbarCanvasComponent taskbarCanvasComponent = null;
			foreach (Struct_Quest_Status item in message.AllQuestStatus)
			{
				TaskComponent.Instance.SetTask(item);
				// When the taskbar is not open, the item is only stored and the loop moves on
				// to the next item.
				if (UGUIComponent.Instance.GetUI("TaskbarCanvas") == null)
				{
					continue;
				}
				// The component is looked up once and then reused for the rest of the loop.
				if (object.Equals(taskbarCanvasComponent, null))
				{
					taskbarCanvasComponent = UGUIComponent.Instance.GetUI("TaskbarCanvas").GetComponent<TaskbarCanvasComponent>();
				}
				// The taskbar refreshes only while its panel is active.
				if (taskbarCanvasComponent.GetParent<UI>().Panel.activeSelf)
				{
					taskbarCanvasComponent.OnGetTaskBtnCB();
				}
			}
		}
	}
}
