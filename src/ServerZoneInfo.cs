/*
 * One server zone: its code, ID, name and its lines keyed by int, starting with an empty line map.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class ServerZoneInfo
    {
        public string ZoneCode { get; set; } = "";
        public int ZoneID { get; set; }

        public string Name { get; set; } = "";

        public Dictionary<int, ServerLineInfo> AllLineInfo { get; set; } = new Dictionary<int, ServerLineInfo>();
    }
}
