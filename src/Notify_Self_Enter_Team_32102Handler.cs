/*
 * Puts the local player into team mode. It stores the player's own status, inserts or replaces
 * each teammate in otherStatusInTeam and raises TEAM_MESSAGE_CHANGE. It then joins the team chat
 * room and keeps the room ID.
 */
using ETModel;

namespace ETHotfix
{
	//进入队伍
	[MessageHandler]
	public class Notify_Self_Enter_Team_32102Handler : AMHandler<Notify_Self_Enter_Team_32102>
	{
		protected override void Run(ETModel.Session session, Notify_Self_Enter_Team_32102 message)
		{
			GlobalDataManager.myStatusInTeam = message.SelfStatus;
			foreach (Struct_Player_In_Team_Status item in message.OtherPlayerStatus)
			{
				if (GlobalDataManager.otherStatusInTeam.ContainsKey(item.PlayerUUID))
				{
					// Items are stored directly here, unlike the 32104 handler, which stores
					// copies.
					GlobalDataManager.otherStatusInTeam[item.PlayerUUID] = item;
				}
				else
				{
					GlobalDataManager.otherStatusInTeam.Add(item.PlayerUUID, item);
				}
			}
			Game.EventManager.BroadcastEvent("TEAM_MESSAGE_CHANGE");
			SessionComponent.Instance.SendMessage(new Request_Enter_Chat_Room_30002
			{
				EnterRoomID = message.ChatRoomID
			});
			// The room ID saved here is the one the 32103 handler sends when leaving.
			GlobalDataManager.TeamChatRoomID = message.ChatRoomID;
			Log.Info("Joined party chat room:" + message.ChatRoomID);
		}
	}
}
