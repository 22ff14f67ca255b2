/*
 * Declares a category over Config_Mall rows, each describing one entry by item id, quantity, three
 * separate price columns and the attributes the item carries.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_MallCategory: ACategory<Config_Mall>
	{
	}

	public class Config_Mall: IConfig
	{
		public long Id { get; set; }
		public int Load { get; private set; }
		public int Zone { get; private set; }
		/// <summary>
		/// shopType starts lowercase, unlike its neighbours, so references to it must match that
		/// exact spelling.
		/// </summary>
		public int shopType { get; private set; }
		public int TimeLimit { get; private set; }
		public int ItemId { get; private set; }
		public string Name { get; private set; }
		public string Content { get; private set; }
		public int Quantity { get; private set; }
		public string Prompt { get; private set; }
		public int LimitedTime { get; private set; }
		public string Icon { get; private set; }
		/// <summary>
		/// NeedGold, NeedSycee and NeedIntegral are separate int columns, so one row can set more
		/// than one of them.
		/// </summary>
		public int NeedGold { get; private set; }
		public int NeedSycee { get; private set; }
		public int NeedIntegral { get; private set; }
		/// <summary>
		/// Level through OptionRebirthLevel appear with the same names and types in
		/// Config_PrizePool.
		/// </summary>
		public int Level { get; private set; }
		public int OptLevel { get; private set; }
		public int LuckyAttribute { get; private set; }
		public int SetID { get; private set; }
		public string OptionExcellent { get; private set; }
		public int Option380 { get; private set; }
		public int OptionRebirth { get; private set; }
		public int OptionRebirthLevel { get; private set; }
		public int Duration { get; private set; }
		public string ModelName { get; private set; }
	}
}
