/*
 * Declares a category over Config_SceneMonster rows, each placing one MonsterConfigId in a SceneID
 * at integer X and Y positions.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SceneMonsterCategory: ACategory<Config_SceneMonster>
	{
	}

	public class Config_SceneMonster: IConfig
	{
		public long Id { get; set; }
		public int SceneID { get; private set; }
		public int MonsterConfigId { get; private set; }
		public int Monster_PosX { get; private set; }
		public int Monster_PosY { get; private set; }
	}
}
