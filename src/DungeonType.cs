/*
 * Dungeon kinds; None is 0 and is the value of an unset field.
 */
namespace ETHotfix
{
    public enum DungeonType
    {
        None=0,
        Castle = 1,
        Demon = 2,
    }
}
