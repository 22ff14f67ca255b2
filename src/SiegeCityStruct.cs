namespace ETHotfix
{
    public struct SiegeCityStruct
    {
        public int statusid;
        /// <summary>
        /// Each entry here, except statusid, carries a trailing comment giving its meaning.
        /// </summary>
        public long curid;//城主id
        public long AllianceId;//联盟id
        public string AllianceName;//联盟名字
        public long Time;//联盟时间
        public int MsgId;//消息
    }
}
