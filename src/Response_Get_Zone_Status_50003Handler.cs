/*
 * Updates the status of the line the player is currently on from a zone status response. It copies
 * Status, PlayerCountMax and PlayerCount into GlobalDataManager.currServerLine.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandlerAttribute]
    //查看大区内所有线路的简要信息的响应
    class Response_Get_Zone_Status_50003Handler : AMHandler<Response_Get_Zone_Status_50003>
    {
        protected override void Run(ETModel.Session session, Response_Get_Zone_Status_50003 message)
        {
            Log.DebugBrown("Response_Get_Zone_Status_50003Handler==>" + JsonHelper.ToJson(message));
            // The List session is closed before the error check, so it closes on failure too.
            SessionComponent.Instance.DisConnectSession(SessionType.List);

            if (message.Error != 0)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", ErrorCodeString.GetString((ErrorCode)message.Error));
                return;
            }

            Debug.Log("Response_Get_Zone_Status_50003");

            // Only the line whose LineID equals currServerLine.LineID is used, and other lines in
            // the zone are ignored.
            foreach (var line in message.ZoneStatus.AllLineStatus)
            {
                if (line.LineID == GlobalDataManager.currServerLine.LineID)
                {
                    GlobalDataManager.currServerLine.Status = line.Status;
                    GlobalDataManager.currServerLine.PlayerCountMax = line.PlayerCountMax;
                    GlobalDataManager.currServerLine.PlayerCount = line.PlayerCount;
                    // The loop stops at the first match. If no line matches, currServerLine keeps
                    // its old values.
                    break;
                }
            }
        }
    }
}
