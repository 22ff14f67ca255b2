/*
 * Declares a category over Config_NPCShop rows, each holding only a resource name and a name.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_NPCShopCategory: ACategory<Config_NPCShop>
	{
	}

	public class Config_NPCShop: IConfig
	{
		public long Id { get; set; }
		public string ResName { get; private set; }
		public string Name { get; private set; }
	}
}
