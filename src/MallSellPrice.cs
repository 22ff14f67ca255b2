/*
 * Declares a category over Config_MallSellPrice rows, each linking an ItemId in a Zone to an
 * integer SellSycee amount.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_MallSellPriceCategory: ACategory<Config_MallSellPrice>
	{
	}

	public class Config_MallSellPrice: IConfig
	{
		public long Id { get; set; }
		public int Zone { get; private set; }
		public string Name { get; private set; }
		public int SellSycee { get; private set; }
		public int ItemId { get; private set; }
	}
}
