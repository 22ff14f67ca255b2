/*
 * Adds the UUIDs from a server broadcast of players entering a team to the shared
 * GlobalDataManager.currHaveTeamRole collection.
 */
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Brocast_Other_Player_Enter_Team_32150Handler : AMHandler<Brocast_Other_Player_Enter_Team_32150>
	{
		protected override void Run(ETModel.Session session, Brocast_Other_Player_Enter_Team_32150 message)
		{
			for (int i = 0; i < message.EnteredPlayersUUID.count; i++)
			{
				// The Contains check keeps each UUID listed once, even when a broadcast repeats a
				// player.
				if (!GlobalDataManager.currHaveTeamRole.Contains(message.EnteredPlayersUUID[i]))
				{
					GlobalDataManager.currHaveTeamRole.Add(message.EnteredPlayersUUID[i]);
				}
			}
		}
	}
}
