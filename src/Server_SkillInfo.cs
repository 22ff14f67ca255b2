/*
 * Declares a category over Config_Server_SkillInfo rows, each describing one skill's costs (MP,
 * AG, HP, SD), stat requirements, a buff with its value, damage settings and per-class columns.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_Server_SkillInfoCategory: ACategory<Config_Server_SkillInfo>
	{
	}

	public class Config_Server_SkillInfo: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public int ReqLvl { get; private set; }
		public int Dmg { get; private set; }
		public int MP { get; private set; }
		public int AG { get; private set; }
		public int HP { get; private set; }
		public int SD { get; private set; }
		public int Range { get; private set; }
		public int Delay { get; private set; }
		public int Str { get; private set; }
		public int Agi { get; private set; }
		public int Vit { get; private set; }
		public int Ene { get; private set; }
		public int Com { get; private set; }
		/// <summary>
		/// SkillMethod is the only text column besides Name; every other column is an int.
		/// </summary>
		public string SkillMethod { get; private set; }
		public int Buff { get; private set; }
		public int BuffValue { get; private set; }
		public int UseType { get; private set; }
		public int DamageType { get; private set; }
		public int AttackType { get; private set; }
		public int DamageRange { get; private set; }
		public int DamageWait { get; private set; }
		public int IsMagicDamage { get; private set; }
		/// <summary>
		/// These per-class columns list DREAM before MONK, whereas Config_Server_ItemInfo lists
		/// MONK first; code that maps them by name is not affected by the order.
		/// </summary>
		public int DW { get; private set; }
		public int DK { get; private set; }
		public int ELF { get; private set; }
		public int MG { get; private set; }
		public int DL { get; private set; }
		public int SUM { get; private set; }
		public int DREAM { get; private set; }
		public int MONK { get; private set; }
		public int Rank { get; private set; }
		public int Group { get; private set; }
		/// <summary>
		/// ReqMLPoint is a separate int requirement alongside ReqLvl, so one skill carries two
		/// independent requirement columns.
		/// </summary>
		public int ReqMLPoint { get; private set; }
		public int Dur { get; private set; }
		public int Icon { get; private set; }
		public int ItemSkill { get; private set; }
	}
}
