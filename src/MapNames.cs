/*
 * Gives each map a fixed number; every value is written out, so reordering the members leaves the
 * numbers unchanged.
 */
namespace ETHotfix
{
    /// <summary>
    /// 地图名
    /// </summary>
    public enum MapNames //名字一定不能修改，读Common表时会按类型名字来对应
    {
        ChooseRole = 0, //选择角色地图  
        Lorencia_MainMap = 1, //地图名为枚举类型名
        AnNingChi = 2,
        Atlantis = 3,
        CanteruSite = 4,
        Canton = 5,
        CityOfFrost = 6,
        CityOfSky = 7,
        DarkForest = 8,
        DeathDesert = 9,
        IceWindValley = 10,
        LostTower = 11,
        MagicGarden = 12,
        Noria = 13,
        Dungeons = 14,
        LangHunYaoSai = 15,
        /// <summary>
        /// Numbering jumps here to 100 and 101, then returns to 16, so declared order is not
        /// numeric order.
        /// </summary>
        XueSeChengBao = 100,//血色城堡100
        EMGC_map = 101,
        Feiliya = 16,//飞利亚
        Water = 17, //沼泽

        NiKeSiHu = 18, // 尼科斯瀑布
        JiaZuDiTu = 19, //家族地图
        LuoLanXiaGu = 20, //罗兰峡谷
        RowlandCity = 21, // 罗兰城市
        /// <summary>
        /// Error lies outside both ranges the other maps use, 0 to 21 and 100 to 101.
        /// </summary>
        Error = 9999, // 错误地图
    }
}
