/*
 * Forwards the UUID of an item leaving the consignment list as the Consignment_Items_Leave event;
 * no cached collection is changed in this handler.
 */
using ETModel;
using ETHotfix.ConsignmentMsg;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 离开寄售栏通知
    /// </summary>
    [MessageHandler]
    public class Notify_Consignment_Items_Leave_34101Handler : AMHandler<Notify_Consignment_Items_Leave_34101>
    {
        protected override void Run(ETModel.Session session, Notify_Consignment_Items_Leave_34101 message)
        { 
            Game.EventManager.BroadCastEvent("Consignment_Items_Leave", message.LeavedItemUUID);
        }
    }
}
