/*
 * Values start at 3, so the default 0 matches no member.
 */
namespace ETHotfix
{
    public enum SkillAttackType
    {
        Passive = 3,
        Range = 4,
        PointRange = 5,
        Single = 6,
    }
}
