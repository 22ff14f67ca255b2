/*
 * Removes each departed teammate from otherStatusInTeam.
 */
using ETModel;

namespace ETHotfix
{

	//其它玩家离开队伍
	[MessageHandler]
	public class Notify_Other_Player_Leave_Team_32105Handler : AMHandler<Notify_Other_Player_Leave_Team_32105>
	{
		protected override void Run(ETModel.Session session, Notify_Other_Player_Leave_Team_32105 message)
		{
			foreach (long item in message.LeavedPlayerUUID)
			{
				GlobalDataManager.otherStatusInTeam.Remove(item);
				// The event is raised inside the loop, so a batch of three UUIDs raises
				// TEAM_MESSAGE_CHANGE three times.
				Game.EventManager.BroadcastEvent("TEAM_MESSAGE_CHANGE");
			}
		}
	}
}
