/*
 * Summon unit that records the config row its components load.
 */
namespace ETHotfix
{
	public class SummonEntity : UnitEntity
	{
		public long ConfigIndex { get; set; }
	}
}
