/*
 * Declares a category over Config_Task rows. Each row describes a task by type, text, scene and X,
 * Y position, a level range, a monster target with quantity, experience and gold rewards, and
 * per-class columns.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_TaskCategory: ACategory<Config_Task>
	{
	}

	public class Config_Task: IConfig
	{
		public long Id { get; set; }
		public int Type { get; private set; }
		public string TaskName { get; private set; }
		public int TypeId { get; private set; }
		public string Content { get; private set; }
		public int SceneType { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
		/// <summary>
		/// ReqLevelMin and ReqLevelMax are two separate ints; nothing in this row keeps Min at or
		/// below Max.
		/// </summary>
		public int ReqLevelMin { get; private set; }
		public int ReqLevelMax { get; private set; }
		public string MonsterName { get; private set; }
		public int MonsterConfigId { get; private set; }
		public int Quantity { get; private set; }
		public int Experience { get; private set; }
		public int Gold { get; private set; }
		public int DW { get; private set; }
		public int DK { get; private set; }
		public int ELF { get; private set; }
		public int MG { get; private set; }
		public int DL { get; private set; }
		public int SUM { get; private set; }
		public int DREAM { get; private set; }
		public int MONK { get; private set; }
	}
}
