/*
 * Answers another player's invitation to join their team. It declines automatically when refusing
 * is set, accepts automatically for a friend when auto-accept is on, and otherwise shows the
 * invitation through MainCanvasLTComponent.
 */
using Assets.Hotfix.Miracle.Common.DataComponent;
using ETModel;

namespace ETHotfix
{
	[MessageHandler]
	public class Notify_Other_Player_Invite_To_Join_The_Team_32100Handler : AMHandler<Notify_Other_Player_Invite_To_Join_The_Team_32100>
	{
		protected override void Run(ETModel.Session session, Notify_Other_Player_Invite_To_Join_The_Team_32100 message)
		{
			// The refuse setting is checked first and returns early, so it wins over auto-accept
			// even for friends; the decline is sent with IsAuto set to true.
			if (GameSetInfoTools.IsRefuseTeam)
			{
				Request_Decline_Player_Invitation_32004 obj = new Request_Decline_Player_Invitation_32004
				{
					PlayerUUID = message.PlayerUUID,
					IsAuto = true
				};
				SessionComponent.Instance.SendMessage(obj);
				return;
			}
			long playerUUID = message.PlayerUUID;
			// Auto-accept sends Request_Agree_With_Player_Invitation_32002 and returns before any
			// prompt is shown.
			if (IsFrend(playerUUID) && OnHookSetInfoTools.IsAutoAccpet)
			{
				SessionComponent.Instance.SendMessage(new Request_Agree_With_Player_Invitation_32002
				{
					PlayerUUID = message.PlayerUUID
				});
				return;
			}
			long item = message.PlayerUUID;
			string item2 = message.PlayerName;
			MainCanvasLTComponent.instance?.ResponseTeamInvite(new Pair<long, string>(item, item2));
		}

		/// <summary>
		/// Runs the same linear friend check as the join-request handler and returns false when the
		/// list is empty.
		/// </summary>
		public bool IsFrend(long uid)
		{
			for (int i = 0; i < SimpleSingleton<FriendsData>.Instance.Friends.Count; i++)
			{
				if (SimpleSingleton<FriendsData>.Instance.Friends[i].EntityUUID == uid)
				{
					return true;
				}
			}
			return false;
		}
	}
}
