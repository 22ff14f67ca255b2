using System;

namespace ETHotfix
{
    /// <summary>
    /// All is 0, which is also what an unset E_ShopType holds.
    /// </summary>
    public enum E_ShopType
    {
        //商店类型
        All =0,//全部
        Guards = 1,//护身符
        Pets = 2,//宠物
        Mounts = 3,//坐骑
        Rings= 4,//戒指
        Flags = 5,//旗帜
        Weapon = 6,//武器
        Wing = 7,//翅膀
        Others = 8//其他物品
    }
}
