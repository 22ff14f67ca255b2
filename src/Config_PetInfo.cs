/*
 * Pairs an empty category class with a row type of pet data. The category adds no members, so all
 * its behaviour comes from ACategory<T> with Config_PetInfo as T, and the row only holds values.
 * Id is publicly settable; every other property has a private setter.
 */
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute]
	public class Config_PetInfoCategory: ACategory<Config_PetInfo>
	{
	}

	public class Config_PetInfo: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public string CombatCalcMethod { get; private set; }
		public int HP { get; private set; }
		public int MP { get; private set; }
		public int STR { get; private set; }
		public int AGI { get; private set; }
		public int VIT { get; private set; }
		public int ENE { get; private set; }
		public int COM { get; private set; }
		public int AttrPoints { get; private set; }
		public int AttackSpeed { get; private set; }
		public int MoveSpeed { get; private set; }
		public int RunMoveSpeed { get; private set; }
		public int AttackRange { get; private set; }
		/// <summary>
		/// Skill_n and UseRate_n form eight numbered pairs, 0 through 7, held as separate
		/// properties rather than an array, so code reading them by index must name each pair, and
		/// a ninth pair would need two new properties.
		/// </summary>
		public int Skill_0 { get; private set; }
		public int UseRate_0 { get; private set; }
		public int Skill_1 { get; private set; }
		public int UseRate_1 { get; private set; }
		public int Skill_2 { get; private set; }
		public int UseRate_2 { get; private set; }
		public int Skill_3 { get; private set; }
		public int UseRate_3 { get; private set; }
		public int Skill_4 { get; private set; }
		public int UseRate_4 { get; private set; }
		public int Skill_5 { get; private set; }
		public int UseRate_5 { get; private set; }
		public int Skill_6 { get; private set; }
		public int UseRate_6 { get; private set; }
		public int Skill_7 { get; private set; }
		public int UseRate_7 { get; private set; }
	}
}
