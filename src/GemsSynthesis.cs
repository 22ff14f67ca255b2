/*
 * Declares a category over Config_GemsSynthesis rows, each pairing a long Money cost and an int
 * SuccessRate with three item requirements.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_GemsSynthesisCategory: ACategory<Config_GemsSynthesis>
	{
	}

	public class Config_GemsSynthesis: IConfig
	{
		public long Id { get; set; }
		public int Index { get; private set; }
		public long Money { get; private set; }
		public int SuccessRate { get; private set; }
		/// <summary>
		/// ReqItemN and ReqQuantityN form three numbered pairs, 0 to 2, kept as separate
		/// properties.
		/// </summary>
		public int ReqItem0 { get; private set; }
		public int ReqQuantity0 { get; private set; }
		public int ReqItem1 { get; private set; }
		public int ReqQuantity1 { get; private set; }
		public int ReqItem2 { get; private set; }
		public int ReqQuantity2 { get; private set; }
	}
}
