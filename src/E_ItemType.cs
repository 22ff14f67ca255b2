namespace ETHotfix
{
    public enum E_ItemType
    {
        //道具商店
        ALLITEM =0,//所有道具
        /// <summary>
        /// 13 is skipped: GEM is 12 and OTHER is 14.
        /// </summary>
        LEFTWEAPON=1,//左手武器
        RIGHTWEAPON=2,//右手武器
        HELMET=3,//头盔
        ARMOUR=4,//盔甲
        LEGGUARD=5,//护腿
        HANDGUARD=6,//护手
        BOOTS = 7,//靴子
        SHOUSHI = 8,//首饰
        WINGS = 9,//翅膀
        GUARD = 10,//守护
        MEDIXINE = 11,//药水
        GEM = 12,//宝石
        OTHER=14//其他
    }
}
