/*
 * Declares a category over Config_ItemSetInfo rows, whose item and option lists are held as int
 * arrays.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_ItemSetInfoCategory: ACategory<Config_ItemSetInfo>
	{
	}

	public class Config_ItemSetInfo: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public int[] AnyItemIds { get; private set; }
		public string AnyName { get; private set; }
		public int[] ItemIds { get; private set; }
		public int Weight { get; private set; }
		/// <summary>
		/// OptIds2 to OptIds10 are nine array columns numbered from 2, with no OptIds0 or OptIds1;
		/// each stays null unless assigned.
		/// </summary>
		public int[] OptIds2 { get; private set; }
		public int[] OptIds3 { get; private set; }
		public int[] OptIds4 { get; private set; }
		public int[] OptIds5 { get; private set; }
		public int[] OptIds6 { get; private set; }
		public int[] OptIds7 { get; private set; }
		public int[] OptIds8 { get; private set; }
		public int[] OptIds9 { get; private set; }
		public int[] OptIds10 { get; private set; }
	}
}
