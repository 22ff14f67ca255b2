/*
 * Declares a category over Config_Pet rows holding a pet's display and asset data: resource and
 * icon names, MoveSpeed and RunMoveSpeed, and two sound names.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_PetCategory: ACategory<Config_Pet>
	{
	}

	public class Config_Pet: IConfig
	{
		public long Id { get; set; }
		public string ResName { get; private set; }
		public string IconResName { get; private set; }
		public string PetName { get; private set; }
		public int MoveSpeed { get; private set; }
		public int RunMoveSpeed { get; private set; }
		public string Sound_Attack { get; private set; }
		public string Sound_Die { get; private set; }
	}
}
