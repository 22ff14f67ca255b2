/*
 * Applies the grand master status list to the DaShiCanvas. Each status whose ID is already a key
 * in masterDic updates that point's level, percentage flag and display value and refreshes its
 * talent info. The levels of those matched statuses are summed and shown as the point count;
 * unknown IDs are skipped and not counted.
 */
using ETModel;
using UnityEngine.UI;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Grand_Master_Equip_23165Handler : AMHandler<Response_Grand_Master_Equip_23165>
    {
        protected override void Run(ETModel.Session session, Response_Grand_Master_Equip_23165 message)
        {
            DaShiCanvasComponent comp = UGUIComponent.Instance.GetUI("DaShiCanvas").GetComponent<DaShiCanvasComponent>();
            int totalLev = 0;
            using (var enumerator = message.GrandMasterStatus.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Struct_Grand_Master_Status status = enumerator.Current;
                    if (comp.masterDic.ContainsKey(status.GrandMasterID))
                    {
                        MasterPoint point = comp.masterDic[status.GrandMasterID];
                        point.pointId = status.GrandMasterID;
                        point.lev = status.Level;
                        point.percenttage = status.Percentage;
                        // Value is divided by 10000 for display: 50000 shows as "5%" when
                        // Percentage is 1, or as "5" otherwise.
                        point.mastervalue = status.Percentage == 1 ? $"{status.Value/10000}%" : $"{status.Value/10000}";
                        
                        comp.SetTatenInfo(status.GrandMasterID, status.Level);
                        // Only matched IDs add their level, so levels 3 and 4 plus one unknown ID
                        // give a total of 7.
                        totalLev += status.Level;
                    }
                }
            }
            comp.RefreShOpintCount(totalLev);
        }
    }
}
