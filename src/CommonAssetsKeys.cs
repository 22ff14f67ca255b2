/*
 * Holds the string keys shared by code that looks up common asset groups such as skill icons, pet
 * icons and buffs.
 */
namespace ETHotfix
{
	public static class CommonAssetsKeys
	{
		public static string SkillIcons = "SkillIcons";
		public static string Role_Animator = "Role_Animator";
		public static string PetIcons = "PetIcons";
		public static string MiniMapIcons = "MiniMapIcons";
		public static string Buffs = "Buffs";
		public static string ChouJiang = "ChouJiang";
		public static string HuiZhang = "HuiZhang";
		public static string Filter = "Filter";

	}
}
