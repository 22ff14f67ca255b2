/*
 * Item option identifiers stored as ints. Values 1 to 17 form one gap-free run. From 100 on,
 * values are grouped by hundreds, from 100 up to 600, and each group counts up from its hundred.
 */
namespace ETHotfix
{
    public enum EItemOpt
    {
        ATTACK = 1,
        MAGIC_ATTACK = 2,
        DEFENCE_RATE=3,
        DEFENCE=4,
        HP_AUTO_RECOVERY=5,
        MAGIC_ATTACK_BFB=6,
        INCREASE_EXPERIENCE_RATE=7,
        DEFENCE_BFB=8,
        ATTACK_SPEED=9,
        ATTACK_BFB=10,
        DEFENCE_14=11,
        HP_49=12,
        MAGIC_ATTACK_BFB_28=13,
        HP_AUTO_RECOVERY_BFB_7=14,
        DEFENCE_49=15,
        DEFENCE_70=16,
        DEFENCE_35=17,


        /// <summary>
        /// Values 18 to 99 are unused, and each group leaves free numbers up to the next hundred.
        /// </summary>
        MAGIC_ATTACK_BFB_14=100,
        MAGIC_ATTACK_BFB_21=101,
        MAGIC_ATTACK_BFB_42=102,

        INCREASE_EXP_RATE_14 = 200,
        INCREASE_EXP_RATE_21 = 201,
        INCREASE_EXP_RATE_4 = 202,

        DEFENCE_42=300,

        ATTACK_SPEED_14=400,
        ATTACK_SPEED_21=401,

        ATTACK_14=500,
        ATTACK_42=501,
        ATTACK_61=502,

        MAGIC_ATTACK_7=600,
        MAGIC_ATTACK_14=601,
        MAGIC_ATTACK_21=602,
        MAGIC_ATTACK_42=603,
        MAGIC_ATTACK_61 = 604,
    }
}
