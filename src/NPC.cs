/*
 * Declares a category over Config_NPC rows, each giving an NPC's resource name, display name,
 * integer TypeId and icon.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_NPCCategory: ACategory<Config_NPC>
	{
	}

	public class Config_NPC: IConfig
	{
		public long Id { get; set; }
		public string ResName { get; private set; }
		public string NPCName { get; private set; }
		public int TypeId { get; private set; }
		public string Icon { get; private set; }
	}
}
