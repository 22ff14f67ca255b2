namespace ETHotfix
{
    /// <summary>
    /// 合成套装用辅助的道具
    /// </summary>
    public static class MergeTaoZhuangItem
    {
        /// <summary>
        /// These are fixed item ids, so the constants must match the item config exactly.
        /// </summary>
        public const long XueSeSuiPian = 24187; //血色碎片
        public const long XueSeKuangShi = 24188; //血色矿石
        public const long AnHeiSuiPian = 24189; //暗黑碎片
        public const long AnHeiKuangShi = 24190; //暗黑矿石
        public const long ShenShengSuiPian = 24191; //神圣碎片
        public const long ShenShengKuangShi = 24192; //神圣矿石
        public const long ZhuGuangShi = 24193; //铸光石
        public const long ZhuYiShi = 24194; //铸翼石
        public const long ZhuHuShi = 24195; //铸护石
        public const long ZhuKuiShi = 24196; //铸魁石
        public const long ZhuXueShi = 24197; //铸血石
        public const long ZhuYaoShi = 24198; //铸耀石
        public const long ZhuJianShi = 24199; //铸健石
    }
}
