using ETModel;

namespace ETHotfix
{
	//其他玩家职业换装
	[MessageHandler]
	public class Scene_Brocast_Player_Class_Level_Change_22200Handler : AMHandler<Scene_Brocast_Player_Class_Level_Change_22200>
	{
		protected override void Run(ETModel.Session session, Scene_Brocast_Player_Class_Level_Change_22200 message)
		{
			// The broadcast covers every player; the stored class level is only the local role's.
			if (message.PlayerEntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
			{
				UnitEntityComponent.Instance.LocalRole.LoadCareerModel(message.ClassLevel);
				GlobalDataManager.currRoleClassLevel = message.ClassLevel;
			}
			else if (UnitEntityComponent.Instance.Get(message.PlayerEntityUUID) is RoleEntity role)
			{
				role.LoadCareerModel(message.ClassLevel);
			}
		}
	}
}
