/*
 * Gives each wing option its own power of two, from 1 up to 16384, so that one integer can hold
 * several options as bits.
 */
namespace ETHotfix
{
    /// <summary>The option bits of a wing's ITEM_VALUE_WINGS_OPTION that KnapsackDataItem describes.</summary>
    public enum EItemWingsOpt
    {
        ATTACK_IGNORES_DEFENCE_PROBABILITY_3 = 1,
        /// <summary>
        /// The values jump from 1 to 32, so no member uses the bits 2, 4, 8 or 16.
        /// </summary>
        CHANCE_TO_FULLY_RECOVER_MANA_PCT_3 = 32,
        CHANCE_OF_FULL_RECOVERY_OF_LIFE_PCT_3 = 64,
        REBOUND_ATTACK_PCT_3 = 128,
        EXCELLENT_HIT_PCT_3 = 256,
        DOUBLE_DAMAGE_PCT_3 = 512,
        ATTACK_SPEED_5 = 1024,
        STR_10 = 2048,
        VIT_10 = 4096,
        ENE_10 = 8192,
        AGI_10 = 16384,
    }
}
