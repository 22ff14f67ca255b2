/*
 * Updates a teammate's stored status when the server reports an attribute change, then raises
 * TEAM_MESSAGE_CHANGE so the team UI can refresh.
 */
using ETModel;

namespace ETHotfix
{
	//队伍成员属性通知
	[MessageHandler]
	public class Notify_Attribute_Changes_Of_Entity_In_The_Team_32106Handler : AMHandler<Notify_Attribute_Changes_Of_Entity_In_The_Team_32106>
	{
		protected override void Run(ETModel.Session session, Notify_Attribute_Changes_Of_Entity_In_The_Team_32106 message)
		{
			if (GlobalDataManager.otherStatusInTeam.ContainsKey(message.ChangedPlayerUUID))
			{
				Struct_Player_Entity_Property structPlayerEntityProperty = new Struct_Player_Entity_Property();
				// Only PlayerStatus is replaced on the existing entry, while its name and captain
				// flag are kept.
				GlobalDataManager.otherStatusInTeam[message.ChangedPlayerUUID].PlayerStatus = message.ChangedPlayerStatus;
				Game.EventManager.BroadcastEvent("TEAM_MESSAGE_CHANGE");
			}
			else if (message.ChangedPlayerUUID != UnitEntityComponent.Instance.LocalRole.Id)
			{
				// An unknown UUID is logged as an error unless it belongs to the local role, in
				// which case nothing is logged or updated.
				Log.Error("Notify_Attribute_Changes_Of_Entity_In_The_Team_32106：Member not found in party");
			}
		}
	}
}
