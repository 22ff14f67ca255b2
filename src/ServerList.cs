/*
 * Declares a category over Config_ServerList rows, each holding a zone name, a zone code and ten
 * string columns from Line0 to Line9.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_ServerListCategory: ACategory<Config_ServerList>
	{
	}

	public class Config_ServerList: IConfig
	{
		public long Id { get; set; }
		public string ZoneName { get; private set; }
		public string ZoneCode { get; private set; }
		/// <summary>
		/// Line0 to Line9 are separate properties rather than an array, so code walking a zone's
		/// lines must name each one, and any line left unassigned stays null.
		/// </summary>
		public string Line0 { get; private set; }
		public string Line1 { get; private set; }
		public string Line2 { get; private set; }
		public string Line3 { get; private set; }
		public string Line4 { get; private set; }
		public string Line5 { get; private set; }
		public string Line6 { get; private set; }
		public string Line7 { get; private set; }
		public string Line8 { get; private set; }
		public string Line9 { get; private set; }
	}
}
