/*
 * Lifts the treasure-map movement limit by removing LimitRoleMoveRange from the local role.
 */
using ETModel;

namespace ETHotfix
{

	//通知藏宝任务结束解除自身的移动限制
	[MessageHandler]
	public class Notify_Treasure_Map_Remove_Self_Movement_Limit_27307Handler : AMHandler<Notify_Treasure_Map_Remove_Self_Movement_Limit_27307>
	{
		protected override void Run(ETModel.Session session, Notify_Treasure_Map_Remove_Self_Movement_Limit_27307 message)
		{
			// With no local role or no limit component, nothing is removed and no hint is shown.
			if (UnitEntityComponent.Instance.LocalRole != null && UnitEntityComponent.Instance.LocalRole.GetComponent<LimitRoleMoveRange>() != null)
			{
				UnitEntityComponent.Instance.LocalRole.RemoveComponent<LimitRoleMoveRange>();
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Quest completed, free to move");
			}
		}
	}
}
