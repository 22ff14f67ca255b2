/*
 * Declares a category over Config_SkillBuffInfo rows, each naming a buff with its content, UI,
 * method and asset names and six property changes.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SkillBuffInfoCategory: ACategory<Config_SkillBuffInfo>
	{
	}

	public class Config_SkillBuffInfo: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public string Content { get; private set; }
		public string UI { get; private set; }
		public string BuffMethod { get; private set; }
		/// <summary>
		/// PropIDn and Valuen form six numbered pairs, 0 to 5, held as separate properties, so any
		/// code applying them must name each pair; an int that is never assigned stays 0.
		/// </summary>
		public int PropID0 { get; private set; }
		public int Value0 { get; private set; }
		public int PropID1 { get; private set; }
		public int Value1 { get; private set; }
		public int PropID2 { get; private set; }
		public int Value2 { get; private set; }
		public int PropID3 { get; private set; }
		public int Value3 { get; private set; }
		public int PropID4 { get; private set; }
		public int Value4 { get; private set; }
		public int PropID5 { get; private set; }
		public int Value5 { get; private set; }
		public string BuffAssetName { get; private set; }
	}
}
