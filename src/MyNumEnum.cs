/*
 * Small UI enums for menu windows, grid kinds, inlay actions, price display and item origin.
 */
namespace ETHotfix
{
    /// <summary>
    /// 右上角退出菜单 上线按钮枚举
    /// </summary>
    public enum WindowType
    {
        first,
        second
    }

    //背包镶嵌
    public enum GridType
    {
        /// <summary>
        /// 背包格子
        /// </summary>
        Knapsack,

        /// <summary>
        /// 我的摊位
        /// </summary>
        MyExchange,

        /// <summary>
        /// 别人的摊位
        /// </summary>
        OtherExchang,
        Null,
    }

    public enum TypeInlay
    {
        CHOUQU,
        ZUHE,
        INLAY,
        EXTRACT,
        UPGRADET,
        Excellent,
        NONE,
    }
    public enum KnapsackIntroduceShowPriceEnum
    {
        None = 0, //不显示价格
        BuyPrice = 1,
        SellPrice,
        BuyIntegral, //元宝
        SellIntegral,
        ShowPriceNone = None,
        Buy = BuyPrice,
        Sold = SellPrice,
        /// <summary>
        /// Members after Sold count on from it: Sold is 2, so Knapsack is 3, PlayerShop 4 and
        /// Stallup 5, which makes Knapsack equal BuyIntegral and PlayerShop equal SellIntegral.
        /// </summary>
        Knapsack,
        PlayerShop,
        Stallup,
    }

    /// <summary>
    /// Internal, with implicit values 0 to 7 that match the trailing comments.
    /// </summary>
    enum ItemGenType
    {
        Unknown,
        Gm,                // 1
        Mall,              // 2
        NpcShop,           // 3
        MonsterDrop,       // 4
        BossDrop,          // 5
        TreasureChest,     // 6
        Prize,             // 7
    }
}
