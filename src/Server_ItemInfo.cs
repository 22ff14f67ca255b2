/*
 * Declares a category over Config_Server_ItemInfo rows, the widest item table here. Each row
 * covers inventory shape (Slot, X, Y, Stack), drop settings, combat stats, stat requirements and
 * per-class columns. Id is publicly settable and every other column has a private setter, so
 * callers read these values but do not assign them.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_Server_ItemInfoCategory: ACategory<Config_Server_ItemInfo>
	{
	}

	public class Config_Server_ItemInfo: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public string UseMethod { get; private set; }
		public int Load { get; private set; }
		public int Slot { get; private set; }
		public int Skill { get; private set; }
		/// <summary>
		/// X and Y are plain ints, where Config_Equipment has GridX and GridY instead.
		/// </summary>
		public int X { get; private set; }
		public int Y { get; private set; }
		public int Opt { get; private set; }
		public int Drop { get; private set; }
		public int IsDoubleOwn { get; private set; }
		public int Stack { get; private set; }
		public int CanSell { get; private set; }
		public string ItemPropName { get; private set; }
		/// <summary>
		/// DropRate is a float, the only fractional column in this row.
		/// </summary>
		public float DropRate { get; private set; }
		public int DropLvl { get; private set; }
		public int Value { get; private set; }
		public int DmgMin { get; private set; }
		public int DmgMax { get; private set; }
		public int Def { get; private set; }
		public int DefRate { get; private set; }
		public int AttackSpeed { get; private set; }
		public int Dur { get; private set; }
		public int MagDmg { get; private set; }
		public int MagicAttackBFB { get; private set; }
		public string OptionBase { get; private set; }
		public int Quantity { get; private set; }
		public int BaseBuyMoney { get; private set; }
		public int ReqLvl { get; private set; }
		/// <summary>
		/// Str, Agi, Vit, Ene and Com share their names and int type with the stat columns in
		/// Config_Server_SkillInfo.
		/// </summary>
		public int Str { get; private set; }
		public int Agi { get; private set; }
		public int Vit { get; private set; }
		public int Ene { get; private set; }
		public int Com { get; private set; }
		public int Type { get; private set; }
		public int Is380 { get; private set; }
		public int IsIdte { get; private set; }
		/// <summary>
		/// DW through DREAM are eight int columns whose names also appear in Config_Equipment,
		/// Config_Server_SkillInfo, Config_Skill and Config_Task. MONK and DREAM come in a
		/// different order in some of those types.
		/// </summary>
		public int DW { get; private set; }
		public int DK { get; private set; }
		public int ELF { get; private set; }
		public int MG { get; private set; }
		public int DL { get; private set; }
		public int SUM { get; private set; }
		public int MONK { get; private set; }
		public int DREAM { get; private set; }
	}
}
