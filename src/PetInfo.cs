namespace ETHotfix
{
    /// <summary>
    /// Pet data record. BelongPlayerUUID 0 marks a wild pet.
    /// </summary>
    public class PetInfo
    {
        /// <summary>
        /// 灵宠uuid
        /// </summary>
        public long UUID { get; set; }

        /// <summary>
        /// 灵宠类型
        /// </summary>
        public int ConfigIndex { get; set; }

        /// <summary>
        /// 灵宠所属角色uuid
        /// <para>
        /// 0：说明灵宠是野生灵宠
        /// </para>
        /// </summary>
        public long BelongPlayerUUID { get; set; }

        /// <summary>
        /// 灵宠存活状态
        /// <para>
        /// True：存活
        /// </para>
        /// <para>
        /// False：死亡
        /// </para>
        /// </summary>
        public bool IsAlive { get; set; }

        /// <summary>
        /// 灵宠是否处于战斗状态
        /// <para>
        /// True：战斗状态
        /// </para>
        /// <para>
        /// False：非战斗状态
        /// </para>
        /// </summary>
        public bool IsBattle { get; set; }

        /// <summary>
        /// 灵宠里附带的蛋uuid
        /// </summary>
        public long PetEagUUID { get; set; }


    }
}
