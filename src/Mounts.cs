/*
 * Declares a category over Config_Mounts rows, each giving a name, an asset name and a RoleHeight
 * stored as a double.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_MountsCategory: ACategory<Config_Mounts>
	{
	}

	public class Config_Mounts: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public string AssetName { get; private set; }
		public double RoleHeight { get; private set; }
	}
}
