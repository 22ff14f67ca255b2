/*
 * Declares a category over Config_SceneNPC rows, each placing one NPCConfigId in a SceneID at
 * integer X and Y positions.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SceneNPCCategory: ACategory<Config_SceneNPC>
	{
	}

	public class Config_SceneNPC: IConfig
	{
		public long Id { get; set; }
		public int SceneID { get; private set; }
		public int NPCConfigId { get; private set; }
		public int NPC_PosX { get; private set; }
		public int NPC_PosY { get; private set; }
	}
}
