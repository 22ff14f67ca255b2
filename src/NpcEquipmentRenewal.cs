/*
 * Declares a category over Config_NpcEquipmentRenewal rows, each naming an entry and giving three
 * integer values for the 7, 15 and 30 day columns.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_NpcEquipmentRenewalCategory: ACategory<Config_NpcEquipmentRenewal>
	{
	}

	public class Config_NpcEquipmentRenewal: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public int Day7 { get; private set; }
		public int Day15 { get; private set; }
		public int Day30 { get; private set; }
	}
}
