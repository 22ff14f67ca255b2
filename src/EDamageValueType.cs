/*
 * The non-zero values are distinct powers of two, so they can be OR-combined as bit flags.
 */
namespace ETHotfix
{
    public enum EDamageValueType
    {
        NORMAL_DAMAGE = 0,
        LUCKY_HIT = 1,
        EXCELLENT_HIT=2,
        DOUBLE_DAMAGE = 4,
        TRIPLE_DAMAGE = 8,
        IGONRE_DEFENSE = 16,
        REFLECTION_DAMAGE = 32,
        POISONING_DAMAGE = 64
    }
}
