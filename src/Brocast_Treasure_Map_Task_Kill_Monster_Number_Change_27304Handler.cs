/*
 * Reacts to a change in a treasure-map kill task's monster count, showing a completion hint and a
 * SHOW_MAINLB_TEXT line once the count reaches its maximum.
 */
using ETModel;

namespace ETHotfix
{
	//附近地图杀怪图任务活动怪物数量发生变化广播
	[MessageHandler]
	public class Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304Handler : AMHandler<Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304>
	{
		protected override void Run(ETModel.Session session, Brocast_Treasure_Map_Task_Kill_Monster_Number_Change_27304 message)
		{
			// Any count other than MaxNumber changes no UI.
			if (message.KillNumber == message.MaxNumber)
			{
				UGUIComponent.Instance.VisibleUI("HintCanvas", "Stage complete");
				Game.EventManager.BroadCastEvent("SHOW_MAINLB_TEXT", "Stage complete");
			}
		}
	}
}
