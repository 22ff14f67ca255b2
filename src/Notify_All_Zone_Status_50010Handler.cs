/*
 * Merges a broadcast of zone and line status into GlobalDataManager.serverList. It only overwrites
 * Status, PlayerCountMax and PlayerCount on lines already known; it never adds zones or lines, and
 * it does not refresh any UI.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    //大区广播消息
    [MessageHandlerAttribute]
    class Notify_All_Zone_Status_50010Handler : AMHandler<Notify_All_Zone_Status_50010>
    {
        protected override void Run(ETModel.Session session, Notify_All_Zone_Status_50010 message)
        {
            Log.DebugBrown("Notify_All_Zone_Status_50010Handler==》" + JsonHelper.ToJson(message));
            foreach (var info in message.AllZoneStatus)
            {
                // A ZoneID missing from serverList is skipped along with all its lines.
                if (GlobalDataManager.serverList.TryGetValue(info.ZoneID, out ServerZoneInfo zone))
                {
                    foreach (var line in info.AllLineStatus)
                    {
                        // Lines are matched by LineID inside the found zone, and unmatched IDs are
                        // ignored.
                        if (zone.AllLineInfo.TryGetValue(line.LineID, out ServerLineInfo line_v))
                        {
                            line_v.Status = line.Status;
                            line_v.PlayerCountMax = line.PlayerCountMax;
                            line_v.PlayerCount = line.PlayerCount;
                        }
                    }
                }
            }
        }
    }
}
