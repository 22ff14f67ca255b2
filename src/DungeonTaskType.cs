/*
 * Dungeon task kinds in groups spaced by hundreds; None is the 0 default and Finish is 999.
 */
namespace ETHotfix
{
    public enum DungeonTaskType
    {
        None = 0,
        Start = 1,
        KillMonster = 100,
        KillMonster2 = 101,
        KillBoss = 200,
        DestroyBuilding = 300,
        SubmitItem = 400,
        Finish = 999,
    }
}
