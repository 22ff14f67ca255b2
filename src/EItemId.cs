namespace ETHotfix
{
    /// <summary>
    /// Ids are not contiguous; MAYA_GEMS is 22015 while the others lie in the 24000s.
    /// </summary>
    public enum EItemId
    {
        //祝福宝石
        BLESSING_GEMS = 24013,
        //灵魂宝石
        SOUL_GEMS = 24014,
        //生命宝石
        ANIMA_GEMS=24016,
        //玛雅宝石
        MAYA_GEMS = 22015,
        //创造之石
        CREATE_GEMS = 24022,
        //守护宝石
        GUARDIAN_GEMS = 24029,
        //升阶宝石（低级）
        ORECYCLED_GEMS = 24039,
        //升阶宝石（高级）
        RECYCLED_GEMS = 24040,
        //进化宝石（初级）
        ELEMENTARY_EVOLUTION_GEMS = 24041,
        //进化宝石（高级）
        ADVANCED_EVOLUTION_GEMS = 24042
    }
}
