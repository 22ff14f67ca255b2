/*
 * Declares a category over Config_FashionEquipment rows, which carry only string columns after the
 * Id.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_FashionEquipmentCategory: ACategory<Config_FashionEquipment>
	{
	}

	public class Config_FashionEquipment: IConfig
	{
		public long Id { get; set; }
		/// <summary>
		/// DW through MONK are strings here, unlike the same-named int columns in Config_Equipment
		/// and Config_Server_ItemInfo.
		/// </summary>
		public string DW { get; private set; }
		public string DK { get; private set; }
		public string ELF { get; private set; }
		public string MG { get; private set; }
		public string DL { get; private set; }
		public string SUM { get; private set; }
		public string DREAM { get; private set; }
		public string MONK { get; private set; }
	}
}
