/*
 * Declares a category over Config_Skill rows holding a skill's client-side presentation: effect
 * and animator names, icon, sound, delay and cooldown, plus per-class columns and text for
 * Description and Approach.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_SkillCategory: ACategory<Config_Skill>
	{
	}

	public class Config_Skill: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		/// <summary>
		/// subType and gongjifanwei start lowercase, unlike their neighbours, so references must
		/// match those spellings exactly.
		/// </summary>
		public int subType { get; private set; }
		public string AttackEffect { get; private set; }
		public string HitEffect { get; private set; }
		public string HitReceiveEffect { get; private set; }
		/// <summary>
		/// AnimatorTriggerIndex is a string, so any use of it as a number needs parsing first.
		/// </summary>
		public string AnimatorTriggerIndex { get; private set; }
		public string Icon { get; private set; }
		public int DelayTime { get; private set; }
		public string Sound { get; private set; }
		public int IsSelfTowards { get; private set; }
		public int RoleTypeIndex { get; private set; }
		public int SkillAttackType { get; private set; }
		public int gongjifanwei { get; private set; }
		public int ReqLevel { get; private set; }
		public int CoolTime { get; private set; }
		public int DW { get; private set; }
		public int DK { get; private set; }
		public int ELF { get; private set; }
		public int MG { get; private set; }
		public int DL { get; private set; }
		public int SUM { get; private set; }
		public int DREAM { get; private set; }
		public int MONK { get; private set; }
		public string Description { get; private set; }
		public string Approach { get; private set; }
	}
}
