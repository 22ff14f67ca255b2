/*
 * Declares a category over Config_PrizePool rows, each naming an ItemId with its quantity and an
 * integer Rate, plus the same option columns as Config_Mall.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_PrizePoolCategory: ACategory<Config_PrizePool>
	{
	}

	public class Config_PrizePool: IConfig
	{
		public long Id { get; set; }
		public int ItemId { get; private set; }
		public int Level { get; private set; }
		public int OptLevel { get; private set; }
		public int LuckyAttribute { get; private set; }
		public int SetID { get; private set; }
		public string OptionExcellent { get; private set; }
		public int Option380 { get; private set; }
		public int OptionRebirth { get; private set; }
		public int OptionRebirthLevel { get; private set; }
		public int Quantity { get; private set; }
		/// <summary>
		/// IconId is a long while ItemId is an int, so the two id columns differ in width.
		/// </summary>
		public long IconId { get; private set; }
		public int Rate { get; private set; }
	}
}
