namespace ETHotfix
{
    /// <summary>
    /// 区域类型
    /// </summary>
    public enum ZoneType
    {
        /// <summary>
        /// 点卡
        /// </summary>
        DianKa = 0,
        NORMAL = DianKa,

        /// <summary>
        /// 道具
        /// </summary>
        DaoJu = 1
    }
}
