/*
 * Declares one row type of equipment data as plain properties with no behaviour. Id has a public
 * setter, while every other property has a private setter, so ordinary callers can read those
 * values but cannot assign them.
 */
namespace ETHotfix
{
	public class Config_Equipment: IConfig
	{
		public long Id { get; set; }
		public string Name { get; private set; }
		public string ResName { get; private set; }
		public int Slot { get; private set; }
		public int SkillId { get; private set; }
		public int GridX { get; private set; }
		public int GridY { get; private set; }
		public int IsDrop { get; private set; }
		public int IsDoubleOwn { get; private set; }
		public int DW { get; private set; }
		public int DK { get; private set; }
		public int ELF { get; private set; }
		public int MG { get; private set; }
		public int DL { get; private set; }
		public int SUM { get; private set; }
		public int MONK { get; private set; }
		public int DREAM { get; private set; }
		public string Prompt { get; private set; }
		public string PetPrompt { get; private set; }
	}
}
