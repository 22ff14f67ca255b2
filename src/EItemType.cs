/*
 * Item main kinds stored as ints. 0 is invalid, 1 to 26 are the base kinds, and the later names
 * either reuse a base kind's value or add new values from 27 to 52. A reused value is the same
 * value, so SWORD == SWORDS is true, a switch cannot list both as separate cases, and ToString on
 * that value may print either name.
 */
namespace ETHotfix
{
    /// <summary>
    /// 道具主类型
    /// </summary>
    public enum EItemType
    {
        /// <summary>
        /// 0 is what default(EItemType) and any unset field hold.
        /// </summary>
        ITEM_TYPE_INVALID = 0,
        //剑
        ITEM_TYPE_SWORDS = 1,//剑
        //斧
        ITEM_TYPE_AXES = 2,
        //锤
        ITEM_TYPE_MACES = 3,
        //矛
        ITEM_TYPE_SPEARS = 4,
        //弓
        ITEM_TYPE_BOWS = 5,
        //弩
        ITEM_TYPE_CROSSBOWS = 6,
        ITEM_TYPE_BOWARROW = 7,
        ITEM_TYPE_CROSSBOW_ARROW = 8,
        ITEM_TYPE_STAFFS = 9,
        //盾
        ITEM_TYPE_SHIELDS = 10,
        //头
        ITEM_TYPE_HELMS = 11,
        //衣服
        ITEM_TYPE_ARMORS = 12,
        //裤子
        ITEM_TYPE_PANTS = 13,
        //手套
        ITEM_TYPE_GLOVES = 14,
        //鞋子
        ITEM_TYPE_BOOTS = 15,
        //项链
        ITEM_TYPE_NECKLACE = 16,

        ITEM_TYPE_RINGS = 17,
        //翅膀
        ITEM_TYPE_WINGS = 18,
        //披风
        ITEM_TYPE_CAPE = 19,
        //守护
        ITEM_TYPE_GUARD = 20,

        //技能书
        ITEM_TYPE_SKILL_BOOKS = 21,
        //消耗品
        ITEM_TYPE_CONSUMABLES = 22,
        //宠物道具
        ITEM_TYPE_PET = 23,
        //坐骑道具
        ITEM_TYPE_MOUNTS = 24,
        //新宠物
        ITEM_TYPE_PET_NEW = 25,
        //旗帜
        ITEM_TYPE_FLAG = 26,

        // The names the combine recipes use: the same kinds as above where they agree.
        ITEM_TYPE_SWORD = ITEM_TYPE_SWORDS,
        /// <summary>
        /// GLAIVE takes SPEARS' value 4; AXES and MACES have no second name.
        /// </summary>
        ITEM_TYPE_GLAIVE = ITEM_TYPE_SPEARS,
        ITEM_TYPE_BOW = ITEM_TYPE_BOWS,
        ITEM_TYPE_CROSSBOW = ITEM_TYPE_CROSSBOWS,
        ITEM_TYPE_SHIELD = ITEM_TYPE_SHIELDS,
        ITEM_TYPE_HELM = ITEM_TYPE_HELMS,
        ITEM_TYPE_ARMOR = ITEM_TYPE_ARMORS,
        ITEM_TYPE_WING = ITEM_TYPE_WINGS,
        ITEM_TYPE_RING = ITEM_TYPE_RINGS,
        ITEM_TYPE_PENDANT = ITEM_TYPE_NECKLACE,
        /// <summary>
        /// New values begin at 27, one past FLAG (26), so none of them equals a base kind.
        /// </summary>
        ITEM_TYPE_WEAPON = 27,
        ITEM_TYPE_SCEPTER = 28,
        /// <summary>
        /// STAFF is its own value, 29, not STAFFS (9), so the two never compare equal.
        /// </summary>
        ITEM_TYPE_STAFF = 29,
        ITEM_TYPE_ANCIENT_STAFF = 30,
        /// <summary>
        /// RING_LEFT and RING_RIGHT are 31 and 32, separate from RING (17).
        /// </summary>
        ITEM_TYPE_RING_LEFT = 31,
        ITEM_TYPE_RING_RIGHT = 32,
        ITEM_TYPE_AMULET = 33,
        ITEM_TYPE_SUIT = 34,
        /// <summary>
        /// The WORKSHOPITEM names run from 35 to 52 without gaps, and P3 = 52 is the highest value
        /// in the enum.
        /// </summary>
        WORKSHOPITEM_W = 35,
        WORKSHOPITEM_S = 36,
        WORKSHOPITEM_H = 37,
        WORKSHOPITEM_K = 38,
        WORKSHOPITEM_B = 39,
        WORKSHOPITEM_G = 40,
        WORKSHOPITEM_D = 41,
        WORKSHOPITEM_Q = 42,
        WORKSHOPITEM_X = 43,
        WORKSHOPITEM_P = 44,
        WORKSHOPITEM_F = 45,
        WORKSHOPITEM_SHIELD = 46,
        WORKSHOPITEM_POLAR = 47,
        WORKSHOPITEM_R = 48,
        WORKSHOPITEM_Y = 49,
        WORKSHOPITEM_SW = 50,
        WORKSHOPITEM_SD = 51,
        WORKSHOPITEM_P3 = 52,
    }
}
