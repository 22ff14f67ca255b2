/*
 * Lists numeric item property ids; the enum has no access modifier, so it is internal. Many names
 * share one value, so the same number can be reached through a general name or through a mount,
 * wing, statue, gem or pet name.
 */
namespace ETHotfix
{
    enum MessageKnapsackPropID
    {
        /// <summary>
        /// Not every number is named: 1, 35 to 39, 44, 68 and 69 have no member.
        /// </summary>
        ITEM_VALUE_BEGIN = 0,
        ITEM_VALUE_START = 2,
        ITEM_VALUE_SLOT = 3,
        ITEM_VALUE_SKILL = 4,
        ITEM_VALUE_X = 5,
        ITEM_VALUE_Y = 6,
        ITEM_VALUE_QUANTITY = 7,
        ITEM_VALUE_STACK = 8,
        ITEM_VALUE_OPT = 9,
        ITEM_VALUE_DROP = 10,
        ITEM_VALUE_DROPLVI = 11,
        ITEM_VALUE_DMGMIN = 12,
        ITEM_VALUE_DMGMAX = 13,
        ITEM_VALUE_MOVE_SPEED = 14,
        ITEM_VALUE_ATTACK_SPEED = 15,
        ITEM_VALUE_DEF = 16,
        ITEM_VALUE_DEF_RATE = 17,
        ITEM_VALUE_DUR = 18,
        ITEM_VALUE_SMOOTH_DUR = 19,
        /// <summary>
        /// Each value is written out, so a member's place in the list sets nothing: DUR_MAX is 43
        /// though it sits between 19 and 45.
        /// </summary>
        ITEM_VALUE_DUR_MAX = 43,
        ITEM_VALUE_VALUE = 45,
        ITEM_VALUE_MAGDMG = 20,
        ITEM_VALUE_LVI = 21,
        ITEM_VALUE_STR = 22,
        ITEM_VALUE_AGI = 23,
        ITEM_VALUE_ENE = 24,
        ITEM_VALUE_VIT = 25,
        ITEM_VALUE_COM = 26,
        ITEM_VALUE_TYPE = 27,
        ITEM_VALUE_DW = 28,
        ITEM_VALUE_DK = 29,
        ITEM_VALUE_ELF = 30,
        ITEM_VALUE_MG = 31,
        ITEM_VALUE_DL = 32,
        ITEM_VALUE_SUM = 33,
        ITEM_VALUE_MONK = 34,
        ITEM_VALUE_DREAM = 63,
        ITEM_VALUE_BASE_BUY_MONEY = 52,
        /// <summary>
        /// PRICE and BUY_MONEY are both 40; with shared values ToString returns one of the names
        /// without saying which, and two such names cannot both be case labels in one switch.
        /// </summary>
        ITEM_VALUE_PRICE = 40,
        ITEM_VALUE_BUY_MONEY = 40,
        ITEM_VALUE_SELL_MONEY = 46,
        ITEM_VALUE_BUY_INTEGRAL_IN_PLAYER_SHOP = 53,
        ITEM_VALUE_REPAIR_MONEY = 54,
        ITEM_VALUE_LEVEL = 41,
        ITEM_VALUE_EXCELLENT = 42,
        ITEM_VALUE_IS_DOUBLE_OWN = 47,
        ITEM_VALUE_IS_380 = 48,
        ITEM_VALUE_OPT_LEVEL = 49,
        ITEM_VALUE_LUCKY_ATTRIBUTE = 50,
        ITEM_VALUE_SET_ID = 51,
        ITEM_VALUE_IS_USING = 55,
        ITEM_VALUE_CAN_SELL = 56,
        ITEM_VALUE_MAGIC_ATTACK_BFB = 57,
        ITEM_VALUE_INVALID = 59,
        ITEM_VALUE_MOUNTS_LEVEL = 60,
        ITEM_VALUE_MOUNTS_EXP = 61,
        ITEM_VALUE_TILL_TIME = 62,
        ITEM_VALUE_ISBIND = 65,
        ITEM_VALUE_GENTYPE = 66,
        ITEM_VALUE_LOCK = 67,
        /// <summary>
        /// The DEFAULT_ names repeat 12 to 17, 20 and 57 from the plain names above.
        /// </summary>
        ITEM_VALUE_DEFAULT_DMGMIN = 12,
        ITEM_VALUE_DEFAULT_DMGMAX = 13,
        ITEM_VALUE_DEFAULT_MOVE_SPEED = 14,
        ITEM_VALUE_DEFAULT_ATTACK_SPEED = 15,
        ITEM_VALUE_DEFAULT_DEF = 16,
        ITEM_VALUE_DEFAULT_DEF_RATE = 17,
        ITEM_VALUE_DEFAULT_MAGDMG = 20,
        ITEM_VALUE_DEFAULT_MAGIC_ATTACK_BFB = 57,
        /// <summary>
        /// 12 alone is also MOUNTS_DET, WINGS_OPTION, STATUE_SCENE_ID, SOCKET_GEMS_PROP_ID and
        /// PET2_SKILL1.
        /// </summary>
        ITEM_VALUE_MOUNTS_DET = 12,
        ITEM_VALUE_MOUNTS_ATTACK = 13,
        ITEM_VALUE_MOUNTS_DAMAGE_ABSORPTION_BFB = 14,
        ITEM_VALUE_MOUNTS_HP_MAX = 15,
        ITEM_VALUE_WINGS_OPTION = 12,
        ITEM_VALUE_WINGS_OPTION_LEVEL_A = 13,
        ITEM_VALUE_WINGS_OPTION_LEVEL_B = 14,
        ITEM_VALUE_STATUE_SCENE_ID = 12,
        ITEM_VALUE_STATUE_POS_X = 13,
        ITEM_VALUE_STATUE_POS_Y = 14,
        ITEM_VALUE_STATUE_OVER_TIME = 16,
        ITEM_VALUE_STATUE_ID = 17,
        ITEM_VALUE_IS_IDTE = 64,
        ITEM_VALUE_SOCKET_GEMS_PROP_ID = 12,
        ITEM_VALUE_DEFAULT_SOCKET_SET = 58,
        /// <summary>
        /// END, at 70, is above every other ITEM_VALUE_ member, the largest of which is LOCK at 67;
        /// HP_140 at 700 lies past it.
        /// </summary>
        ITEM_VALUE_END = 70,
        HP_140 = 700,
        ITEM_VALUE_PET2_SKILL1 = 12,
        ITEM_VALUE_PET2_SKILL2 = 13,
        ITEM_VALUE_PET2_SKILL3 = 14,
    }
}
