/*
 * Handles scene collision change notices by walking each entry in AllInfo. For each entry it reads
 * X and Y into a Vector2 and Val into a local.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Notify_SceneCollisionChange_22040Handler : AMHandler<Notify_SceneCollisionChange_22040>
    {
        protected override void Run(ETModel.Session session, Notify_SceneCollisionChange_22040 message)
        {
            foreach(stCollisionInfo stCollisionInfo in message.AllInfo)
            {
                var pos = new Vector2(stCollisionInfo.X,stCollisionInfo.Y);
                var index = stCollisionInfo.Val;
            }
    }
    }
}
