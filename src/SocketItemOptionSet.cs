/*
 * Declares a category over Config_SocketItemOptionSet rows, each giving a set's type, name, rate,
 * one property id with its value, and five socket columns.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SocketItemOptionSetCategory: ACategory<Config_SocketItemOptionSet>
	{
	}

	public class Config_SocketItemOptionSet: IConfig
	{
		public long Id { get; set; }
		public int Type { get; private set; }
		public string Name { get; private set; }
		public int Rate { get; private set; }
		public int PropId { get; private set; }
		public int Value { get; private set; }
		/// <summary>
		/// Socket1 to Socket5 are separate int properties numbered from 1, with no Socket0.
		/// </summary>
		public int Socket1 { get; private set; }
		public int Socket2 { get; private set; }
		public int Socket3 { get; private set; }
		public int Socket4 { get; private set; }
		public int Socket5 { get; private set; }
	}
}
