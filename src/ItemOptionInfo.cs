/*
 * Declares a category over Config_ItemOptionInfo rows, each holding an option's type, display and
 * level settings plus seventeen numbered integer values.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_ItemOptionInfoCategory: ACategory<Config_ItemOptionInfo>
	{
	}

	public class Config_ItemOptionInfo: IConfig
	{
		public long Id { get; set; }
		public int OptionType { get; private set; }
		public string Name { get; private set; }
		public int DisplayPos { get; private set; }
		public string Method { get; private set; }
		public int Rate { get; private set; }
		public int ReqLevel { get; private set; }
		public int LevelMax { get; private set; }
		public int Property { get; private set; }
		/// <summary>
		/// Value0 to Value16 are seventeen separate int properties numbered from 0; code that picks
		/// one by an index must map that number to a property name itself, and any index above 16
		/// has no column.
		/// </summary>
		public int Value0 { get; private set; }
		public int Value1 { get; private set; }
		public int Value2 { get; private set; }
		public int Value3 { get; private set; }
		public int Value4 { get; private set; }
		public int Value5 { get; private set; }
		public int Value6 { get; private set; }
		public int Value7 { get; private set; }
		public int Value8 { get; private set; }
		public int Value9 { get; private set; }
		public int Value10 { get; private set; }
		public int Value11 { get; private set; }
		public int Value12 { get; private set; }
		public int Value13 { get; private set; }
		public int Value14 { get; private set; }
		public int Value15 { get; private set; }
		public int Value16 { get; private set; }
	}
}
