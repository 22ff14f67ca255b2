using UnityEngine;

namespace ETHotfix
{
    /*
     静态背包数据 
      */
    public static class KnapsackStaticData
    {
        //祝福宝石
        public static long ITEM_ID_BLESSING_GEMS = 24013;
        //灵魂宝石
        public static long ITEM_ID_SOUL_GEMS = 24014;
        //创造宝石
        public static long ITEM_ID_ANIMA_GEMS = 24016;
        //玛雅宝石
        public static long ITEM_ID_MAYA_GEMS = 22015;
        //创造宝石
        public static long ITEM_ID_CREATE_GEMS = 24022;
        //宠物属性洗涤
        public static long ITEM_ID_PET_ATTRIBUTE_CLEAR = 23150;
        //重生石
        public static long ITEM_ID_REBIRTH_STONE = 24039;
        //祝福宝石包
        public static long ITEM_ID_BLESSING_GEM_GROUP = 22025;
        //灵魂宝石包
        public static long ITEM_ID_SOUL_GEMS_GROUP = 22026;
        //创造宝石包
        public static long ITEM_ID_ANIMA_GEMS_GROUP = 22093;
        //玛雅宝石包
        public static long ITEM_ID_MAYA_GEMS_GROUP = 22098;
        //创造宝石包
        public static long ITEM_ID_CREATE_GEMS_GROUP = 22094;
        //重生石包
        public static long ITEM_ID_REBIRTH_STONE_GROUP = 22097;

        /// <summary>
        /// 宝石类型列表，用于扩展背包容量等道具限制类型
        /// </summary>
        public static long[] DiamondTypeList = { ITEM_ID_BLESSING_GEMS, ITEM_ID_SOUL_GEMS,
        ITEM_ID_ANIMA_GEMS, ITEM_ID_MAYA_GEMS, ITEM_ID_CREATE_GEMS, ITEM_ID_REBIRTH_STONE, ITEM_ID_PET_ATTRIBUTE_CLEAR};
    }
}
