/*
 * Handles the server's reply to the local role's move request. On success nothing happens; on
 * error the role is stopped and moved back to the server's position.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Player_Movement_Response_22003Handler : AMHandler<Scene_Player_Movement_Response_22003>
    {
        protected override void Run(ETModel.Session session, Scene_Player_Movement_Response_22003 message)
        {
            int errorCode = message.Error;
            if (errorCode != (int)ETModel.ErrorCode.ERR_Success)
            {
                RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
                if (localRole != null)
                {
                    // StopMove runs first, and then the role is placed at the server's
                    // SelfPosition with its current y.
                    localRole.GetComponent<RoleMoveComponent>().StopMove();
                    localRole.Transfrom.position = message.SelfPosition.ToVector3(localRole.Transfrom.position.y);
                }
            }
        }
    }
}
