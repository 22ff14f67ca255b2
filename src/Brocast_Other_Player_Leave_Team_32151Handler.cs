/*
 * Removes the UUIDs of players reported as leaving a team from GlobalDataManager.currHaveTeamRole,
 * the counterpart of the 32150 enter handler.
 */
using ETModel;

namespace ETHotfix
{

	[MessageHandler]
	public class Brocast_Other_Player_Leave_Team_32151Handler : AMHandler<Brocast_Other_Player_Leave_Team_32151>
	{
		protected override void Run(ETModel.Session session, Brocast_Other_Player_Leave_Team_32151 message)
		{
			for (int i = 0; i < message.LeavedPlayersUUID.count; i++)
			{
				// UUIDs that are not in the collection are ignored.
				if (GlobalDataManager.currHaveTeamRole.Contains(message.LeavedPlayersUUID[i]))
				{
					GlobalDataManager.currHaveTeamRole.Remove(message.LeavedPlayersUUID[i]);
				}
			}
		}
	}
}
