namespace ETHotfix
{
    /// <summary>
    /// 背包界面状态
    /// </summary>
    public enum KnapsackState
    {
        /// <summary>
        /// 默认
        /// </summary>
        KS_Null = 0,
        None = KS_Null,
        Closed = KS_Null,
        /// <summary>
        /// 宝石合成
        /// </summary>
        KS_Gem_Merge = 1,
        /// <summary>
        /// 仓库
        /// </summary>
        KS_Ware_House,
        /// <summary>
        /// 商店
        /// </summary>
        KS_Shop,
        /// <summary>
        /// 摆摊-存货
        /// </summary>
        KS_Stallup,
        /// <summary>
        /// 摆摊-查看别人摊位
        /// </summary>
        KS_Stallup_OtherPlayer,
        /// <summary>
        /// 赠送金币
        /// </summary>
        KS_GiveCoin,
        /// <summary>
        /// 赠送物品
        /// </summary>
        KS_GiveGoods,
        /// <summary>
        /// 寄售
        /// </summary>
        KS_Consignment,
        /// <summary>
        /// NPC黑暗商人物品灵丝还原
        /// </summary>
        KS_Reduction,
        /// <summary>
        /// NPC星途宝镶宝
        /// </summary>
        KS_Inlay,
        /// <summary>
        /// NPC守墓人续费
        /// </summary>
        KS_XUfei,
        /// <summary>
        /// NPC 兑换工资
        /// </summary>
        KS_Exchange
    }
}
