/*
 * Declares a category over Config_SocketItemOption rows, each giving an option's type, level
 * requirement, rate, property id and ten per-level values.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SocketItemOptionCategory: ACategory<Config_SocketItemOption>
	{
	}

	public class Config_SocketItemOption: IConfig
	{
		public long Id { get; set; }
		public int Type { get; private set; }
		public int ReqLevel { get; private set; }
		public string Name { get; private set; }
		public int Rate { get; private set; }
		public int PropId { get; private set; }
		/// <summary>
		/// Level1 to Level10 are doubles numbered from 1, so level n reads LevelN and there is no
		/// Level0; Config_GrandMaster uses the same naming with long values.
		/// </summary>
		public double Level1 { get; private set; }
		public double Level2 { get; private set; }
		public double Level3 { get; private set; }
		public double Level4 { get; private set; }
		public double Level5 { get; private set; }
		public double Level6 { get; private set; }
		public double Level7 { get; private set; }
		public double Level8 { get; private set; }
		public double Level9 { get; private set; }
		public double Level10 { get; private set; }
	}
}
