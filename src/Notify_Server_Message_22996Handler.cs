/*
 * Routes server text by MsgType. A value of 0 is broadcast as SHOW_MAINLB_TEXT and 1 as
 * SHOW_MAINCT_TEXT. Any other value is shown as boss text through MainCanvasLBComponent.instance
 * when one is set.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Server_Message_22996Handler : AMHandler<Notify_Server_Message_22996>
    {
        protected override void Run(ETModel.Session session, Notify_Server_Message_22996 message)
        {
            if (message.MsgType == 0)
            { 
                Game.EventManager.BroadCastEvent<string>("SHOW_MAINLB_TEXT", message.Content);
            }
            else if (message.MsgType == 1)
            { 
                Game.EventManager.BroadCastEvent<string>("SHOW_MAINCT_TEXT", message.Content);
            }
            else
            {
                // The null-conditional call drops the text when no instance exists.
                MainCanvasLBComponent.instance?.ShowBossText(message.Content);
            }
        }
    }
}
