/*
 * Declares a category over Config_GrandMaster rows. Each row mixes ids kept as long values, such
 * as CareerId, ShangJiId and XiaJiId, with text columns, and ends in twenty per-level values from
 * Level1 to Level20. Id is publicly settable; every other property has a private setter.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_GrandMasterCategory: ACategory<Config_GrandMaster>
	{
	}

	public class Config_GrandMaster: IConfig
	{
		public long Id { get; set; }
		/// <summary>
		/// OrderSkills is the only array column here; as a long[] it stays null unless something
		/// assigns it, so readers should check it before indexing.
		/// </summary>
		public long[] OrderSkills { get; private set; }
		public int OrderSkillId { get; private set; }
		public string Career { get; private set; }
		public long CareerId { get; private set; }
		public string Skill { get; private set; }
		/// <summary>
		/// SkillId is a string, while OrderSkillId just above is an int, so the two cannot be
		/// compared without converting one.
		/// </summary>
		public string SkillId { get; private set; }
		public long Total { get; private set; }
		public string Title { get; private set; }
		public string MiaoShu { get; private set; }
		public string ShuoMing { get; private set; }
		public long ShangJiDengJi { get; private set; }
		public long ShangJiId { get; private set; }
		public long JieDuan { get; private set; }
		public long Sxds { get; private set; }
		public long XiaJiId { get; private set; }
		public long Type { get; private set; }
		public long IsPercentage { get; private set; }
		/// <summary>
		/// Level1 to Level20 are twenty separate long properties numbered from 1 rather than 0, so
		/// level n maps to the property LevelN, and there is no Level0.
		/// </summary>
		public long Level1 { get; private set; }
		public long Level2 { get; private set; }
		public long Level3 { get; private set; }
		public long Level4 { get; private set; }
		public long Level5 { get; private set; }
		public long Level6 { get; private set; }
		public long Level7 { get; private set; }
		public long Level8 { get; private set; }
		public long Level9 { get; private set; }
		public long Level10 { get; private set; }
		public long Level11 { get; private set; }
		public long Level12 { get; private set; }
		public long Level13 { get; private set; }
		public long Level14 { get; private set; }
		public long Level15 { get; private set; }
		public long Level16 { get; private set; }
		public long Level17 { get; private set; }
		public long Level18 { get; private set; }
		public long Level19 { get; private set; }
		public long Level20 { get; private set; }
	}
}
