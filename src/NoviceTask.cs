/*
 * Declares a category over Config_NoviceTask rows, each pairing a required level with a reward
 * held as a string.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_NoviceTaskCategory: ACategory<Config_NoviceTask>
	{
	}

	public class Config_NoviceTask: IConfig
	{
		public long Id { get; set; }
		public int ReqLevel { get; private set; }
		public string RewItem { get; private set; }
	}
}
