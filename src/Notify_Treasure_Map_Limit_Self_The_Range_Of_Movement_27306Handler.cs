/*
 * Confines the local role to a rectangle while a treasure-map task runs.
 */
using ETModel;

namespace ETHotfix
{
	//通知藏宝任务开始隔离区限制自身的移动范围
	[MessageHandler]
	public class Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306Handler : AMHandler<Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306>
	{
		protected override void Run(ETModel.Session session, Notify_Treasure_Map_Limit_Self_The_Range_Of_Movement_27306 message)
		{
			UGUIComponent.Instance.VisibleUI("HintCanvas", "Quest started. Movement area will be restricted");
			// The bounds are static fields on LimitRoleMoveRange. They are written before the
			// component is added, and they are written even when there is no local role.
			LimitRoleMoveRange.minNode_X = message.BeginPosX;
			LimitRoleMoveRange.minNode_Y = message.BeginPosY;
			LimitRoleMoveRange.maxNode_X = message.EndPosX;
			LimitRoleMoveRange.maxNode_Y = message.EndPosY;
			// With no local role, the hint and bounds are still set but no component is added.
			if (UnitEntityComponent.Instance.LocalRole != null)
			{
				UnitEntityComponent.Instance.LocalRole.AddComponent<LimitRoleMoveRange>();
			}
		}
	}
}
