using System;

namespace ETHotfix
{
    /// <summary>
    /// 角色类型
    /// </summary>
    [System.Serializable]
    public enum RoleType : byte
    {
        /// <summary>
        /// 法师
        /// </summary>
        CLASS_WIZARD = 0,
        CLASS_DW = CLASS_WIZARD,

        /// <summary>
        /// 骑士
        /// </summary>
        CLASS_KNIGHT = 1,

        /// <summary>
        /// 精灵
        /// </summary>
        CLASS_ELF = 2,

        /// <summary>
        /// 决斗者
        /// </summary>
        CLASS_MAGUMSA = 3,

        /// <summary>
        /// 魔剑士
        /// </summary>
        CLASS_DARKLORD = 4,

        /// <summary>
        /// 缪斯盖丽
        /// </summary>
        CLASS_SUMMONER = 5,

        /// <summary>
        /// 幻术士
        /// </summary>
        CLASS_MONK = 6,

        /// <summary>
        /// 影舞者
        /// </summary>
        CLASS_DREAM = 7
    }
}
