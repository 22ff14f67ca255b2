/*
 * Handles the answer to an all-zone status query, merging it into serverList and refreshing the
 * main screen's line display. This is the same merge the 50010 broadcast handler performs, with an
 * error check before it and a UI refresh after it.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    //请求账号下所有角色的信息的响应
    [MessageHandlerAttribute]
    public class Response_Get_All_Zone_Status_50005Handler : AMHandler<Response_Get_All_Zone_Status_50005>
    {
        protected override void Run(ETModel.Session session, Response_Get_All_Zone_Status_50005 message)
        {
            Log.DebugBrown("Response_Get_All_Zone_Status_50005Handler==>" + JsonHelper.ToJson(message));
            // The List session is closed first, on both the error and success paths.
            SessionComponent.Instance.DisConnectSession(SessionType.List);

            // With a nonzero Error, a hint shows the mapped error text and serverList is not
            // touched.
            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                return;
            }

            // Only lines already present in serverList are updated, and unknown ZoneIDs and
            // LineIDs are skipped.
            foreach (var info in message.AllZoneStatus)
            {
                if (GlobalDataManager.serverList.TryGetValue(info.ZoneID, out ServerZoneInfo zone))
                {
                    foreach (var line in info.AllLineStatus)
                    {
                        if (zone.AllLineInfo.TryGetValue(line.LineID, out ServerLineInfo line_v))
                        {
                            line_v.Status = line.Status;
                            line_v.PlayerCountMax = line.PlayerCountMax;
                            line_v.PlayerCount = line.PlayerCount;
                        }
                    }
                }
            }

            //刷新线路UI
            UI ui = UGUIComponent.Instance.GetUI("MainCanvas");
            // The refresh runs only when MainCanvas and its MainCanvasServerLineComponent both
            // exist. Otherwise the data is updated without a redraw.
            if (ui != null)
            {
                MainCanvasServerLineComponent mainCanvasServerLineViewComponent = ui.GetComponent<MainCanvasServerLineComponent>();
                if (mainCanvasServerLineViewComponent != null)
                {
                    mainCanvasServerLineViewComponent.RefreshAllLineUI();
                }
            }
        }
    }
}
