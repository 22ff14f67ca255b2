/*
 * Logs a kick notice from the server. Only for Type 1 does it remove the waiting canvas and show
 * the ban canvas with the Kicked text; other types are only logged.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Kicked_Out_By_server_22995Handler : AMHandler<Notify_Kicked_Out_By_server_22995>
    {
        protected override void Run(ETModel.Session session, Notify_Kicked_Out_By_server_22995 message)
        {
            Log.DebugBrown("Notify_Kicked_Out_By_server_22995===>" + JsonHelper.ToJson(message));
            if (message.Type == 1)
            {
                UGUIComponent.Instance.DestroyUI("MessageRequestingCanvas");
                UGUIComponent.Instance.VisibleUI("BanCanvas", "Kicked");
            }
        }
    }
}
