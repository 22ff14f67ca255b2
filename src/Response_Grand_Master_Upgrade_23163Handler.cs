/*
 * Applies a single grand master upgrade result. Any error shows a failure hint and stops.
 * Otherwise the matching MasterPoint is updated the same way as in the full status response, and
 * the talent info is refreshed.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Response_Grand_Master_Upgrade_23163Handler : AMHandler<Response_Grand_Master_Upgrade_23163>
    {
        protected override void Run(ETModel.Session session, Response_Grand_Master_Upgrade_23163 message)
        {
            if (message.Error != ETModel.ErrorCode.ERR_Success)
            {
                UGUIComponent.Instance.VisibleUI("HintCanvas", "Failed to add attribute points");
                return;
            }

            DaShiCanvasComponent comp = UGUIComponent.Instance.GetUI("DaShiCanvas").GetComponent<DaShiCanvasComponent>();
            if (comp.masterDic.ContainsKey(message.GrandMasterID))
            {
                MasterPoint point = comp.masterDic[message.GrandMasterID];
                point.pointId = message.GrandMasterID;
                point.lev = message.Level;
                point.percenttage = message.Percentage;
                // Value is divided by 10000 for display, with "%" added when Percentage is 1.
                point.mastervalue = message.Percentage == 1 ? $"{message.Value/10000}%" : $"{message.Value/10000}";
            }

            // This runs even when the ID is not a key in masterDic.
            comp.SetTatenInfo(message.GrandMasterID, message.Level);

        }
    }
}
