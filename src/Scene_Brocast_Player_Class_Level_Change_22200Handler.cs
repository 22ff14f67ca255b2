using ETModel;

namespace ETHotfix
{
	//其他玩家职业换装
	[MessageHandler]
	public class Scene_Brocast_Player_Class_Level_Change_22200Handler : AMHandler<Scene_Brocast_Player_Class_Level_Change_22200>
	{
		protected override void Run(ETModel.Session session, Scene_Brocast_Player_Class_Level_Change_22200 message)
		{
			// The broadcast covers every player, but only the local role's model and stored class
			// level are updated.
			if (message.PlayerEntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
			{
				UnitEntityComponent.Instance.LocalRole.LoadCareerModel(message.ClassLevel);
				GlobalDataManager.currRoleClassLevel = message.ClassLevel;
			}
		}
	}
}
