/*
 * Handles the server's answer to a top-up request. On success it builds an ordered list of payment
 * parameters from the response and the local role's archive, logs it, and starts the SDK payment.
 * On any error it only logs and returns.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_ThreeWayTopUpResponseHandler : AMHandler<G2C_ThreeWayTopUpResponse>
    {
        protected override void Run(ETModel.Session session, G2C_ThreeWayTopUpResponse message)
        {
            Game.Scene.GetComponent<SDKManager>().ToAndroidLog("Received SDK payment callback", JsonHelper.ToJson(message));
            Log.DebugBrown("Purchase response" + JsonHelper.ToJson(message));
            // Any error code other than ERR_Success ends here, so no payment is started.
            if (message.Error != ETModel.ErrorCode.ERR_Success)
            {
                Log.DebugBrown("Error");
                return;
            }
            var roleInfo = GlobalDataManager.GetRoleArchiveInfo(GlobalDataManager.LocalRoleUID);
            // The order of entries here is the order Pay receives them in.
            List<string> pinfos = new List<string>();
            pinfos.Add(message.TouChuan);
            pinfos.Add("10000");
            pinfos.Add("Top up");
            pinfos.Add("WCoins");
            pinfos.Add(message.Value.ToString());
            // The second amount is Value times 100; a Value of 6 gives "600".
            pinfos.Add((message.Value * 100).ToString());
            pinfos.Add("Cash");
            pinfos.Add("1");
            //以下数据，提交渠道需要保留
            pinfos.Add(roleInfo.RoleUID.ToString());
            pinfos.Add(roleInfo.Name); 
            pinfos.Add(message.Value.ToString());
            pinfos.Add("Battle of the Magic Box");
            // The array copy feeds only the two log calls; Pay receives the list itself.
            string[] strs = new string[pinfos.Count];
            for (int i = 0; i < pinfos.Count; i++)
            {
                strs[i] = pinfos[i];
            }
            Game.Scene.GetComponent<SDKManager>().ToAndroidLogList("SDK payment request",strs);
            Game.Scene.GetComponent<SDKManager>().Pay(pinfos);
            Game.Scene.GetComponent<SDKManager>().ToAndroidLogList("SDK payment request completed", strs);
        }
    }
}
