/*
 * Plain record for one mount entry: its ids plus alive and battle flags, with no behavior.
 */
namespace ETHotfix
{
    public class ZuoQiInfo
    {
        public long UUID { get; set; }
        public int ConfigIndex { get; set; }
        public long BelongPlayerUUID { get; set; }
        public bool IsAlive { get; set; }
        public bool IsBattle { get; set; }
    }
}
