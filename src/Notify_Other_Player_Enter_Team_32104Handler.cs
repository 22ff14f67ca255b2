/*
 * Records teammates who joined. Each reported status is copied and then inserted, or replaced, in
 * otherStatusInTeam under its PlayerUUID. A single TEAM_MESSAGE_CHANGE is raised after the whole
 * batch.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_Other_Player_Enter_Team_32104Handler : AMHandler<Notify_Other_Player_Enter_Team_32104>
	{
		protected override void Run(ETModel.Session session, Notify_Other_Player_Enter_Team_32104 message)
		{
			foreach (Struct_Player_In_Team_Status item in message.EnteredPlayerStatus)
			{
				// A copy is stored instead of the message item, so later changes to the stored
				// entry, such as the 32106 status update, do not touch the message object.
				Struct_Player_In_Team_Status value = CloneData(item);
				// A UUID that is already present is overwritten, so if a batch repeats a player,
				// the last entry wins.
				if (GlobalDataManager.otherStatusInTeam.ContainsKey(value.PlayerUUID))
				{
					GlobalDataManager.otherStatusInTeam[value.PlayerUUID] = value;
				}
				else
				{
					GlobalDataManager.otherStatusInTeam.Add(value.PlayerUUID, value);
				}
			}
			Game.EventManager.BroadcastEvent("TEAM_MESSAGE_CHANGE");
		}

		/// <summary>
		/// Builds a new instance that carries IsCaptain, PlayerName, PlayerStatus and PlayerUUID
		/// from data.
		/// </summary>
		private Struct_Player_In_Team_Status CloneData(Struct_Player_In_Team_Status data)
		{
			Struct_Player_In_Team_Status structPlayerInTeamStatus = new Struct_Player_In_Team_Status();
			structPlayerInTeamStatus.IsCaptain = data.IsCaptain;
			structPlayerInTeamStatus.PlayerName = data.PlayerName;
			structPlayerInTeamStatus.PlayerStatus = data.PlayerStatus;
			structPlayerInTeamStatus.PlayerUUID = data.PlayerUUID;
			return structPlayerInTeamStatus;
		}
	}
}
