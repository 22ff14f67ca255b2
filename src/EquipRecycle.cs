/*
 * Declares a category over Config_EquipRecycle rows, each holding a name and an integer Value
 * beside its Id.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_EquipRecycleCategory: ACategory<Config_EquipRecycle>
	{
	}

	public class Config_EquipRecycle: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public int Value { get; private set; }
	}
}
