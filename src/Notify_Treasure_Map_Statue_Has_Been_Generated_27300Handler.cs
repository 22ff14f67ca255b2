/*
 * Announces where a treasure statue appeared, taking the scene name from Config_SceneInfo by
 * SceneID and sending a yellow rich-text line through SHOW_MAINLB_TEXT.
 */
using ETModel;

namespace ETHotfix
{
	//藏宝图任务宝箱怪雕像已生成
	[MessageHandler]
	public class Notify_Treasure_Map_Statue_Has_Been_Generated_27300Handler : AMHandler<Notify_Treasure_Map_Statue_Has_Been_Generated_27300>
	{
		protected override void Run(ETModel.Session session, Notify_Treasure_Map_Statue_Has_Been_Generated_27300 message)
		{
			Config_SceneInfo item = ConfigComponent.Instance.GetItem<Config_SceneInfo>(message.SceneID);
			// The coordinates are inserted as PosX,PosY.
			string arg = $"<color=yellow>Treasure statue is at{item.SceneName}Coordinates created{message.PosX},{message.PosY}</color>";
			Game.EventManager.BroadCastEvent("SHOW_MAINLB_TEXT", arg);
		}
	}
}
