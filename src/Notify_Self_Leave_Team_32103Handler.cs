/*
 * Clears all of the local player's team state, tells the team UI to refresh and leaves the team
 * chat room.
 */
using ETModel;

namespace ETHotfix
{

	//离开队伍
	[MessageHandler]
	public class Notify_Self_Leave_Team_32103Handler : AMHandler<Notify_Self_Leave_Team_32103>
	{
		protected override void Run(ETModel.Session session, Notify_Self_Leave_Team_32103 message)
		{
			GlobalDataManager.myStatusInTeam = null;
			GlobalDataManager.otherStatusInTeam.Clear();
			Game.EventManager.BroadcastEvent("TEAM_MESSAGE_CHANGE");
			// The leave request has to be built before the reset below because it reads
			// TeamChatRoomID, which is then set to 0.
			SessionComponent.Instance.SendMessage(new Request_Leave_Chat_Room_30003
			{
				LeavedRoomID = GlobalDataManager.TeamChatRoomID
			});
			GlobalDataManager.TeamChatRoomID = 0L;
		}
	}
}
