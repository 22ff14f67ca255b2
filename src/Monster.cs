/*
 * Declares a category over Config_Monster rows, each giving a monster's resource name, move speed,
 * attack type and three sound names. Id is publicly settable; the other columns have private
 * setters.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_MonsterCategory: ACategory<Config_Monster>
	{
	}

	public class Config_Monster: IConfig
	{
		public long Id { get; set; }
		public int Rate { get; private set; }
		public string Name { get; private set; }
		public string ResName { get; private set; }
		public int MoveSpeed { get; private set; }
		public int AtkType { get; private set; }
		public string Sound_Idel { get; private set; }
		public string Sound_Attack { get; private set; }
		public string Sound_Die { get; private set; }
	}
}
