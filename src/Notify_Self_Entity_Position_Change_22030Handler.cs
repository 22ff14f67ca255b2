using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Entity_Position_Change_22030Handler : AMHandler<Notify_Self_Entity_Position_Change_22030>
    {
        /// <summary>
        /// Only the local role's own position change is handled. The check reads LocalRole.Id
        /// directly, so a null local role would throw.
        /// </summary>
        protected override void Run(ETModel.Session session, Notify_Self_Entity_Position_Change_22030 message)
        {
            RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;

            if (message.ChangedEntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
            {
                //停止移动
                var ui = UGUIComponent.Instance.GetUI("MainCanvas");
                if (ui!=null)
                {
                    var mainUiCom = ui.GetComponent<MainCanvasLTComponent>();
                    if (mainUiCom!=null)
                    {
                        // Auto-hunt is paused before the scene loads, so it does not run during
                        // the teleport.
                        mainUiCom.OnPauseBtn();
                    }
                }
                localRole.GetComponent<RoleMoveComponent>()?.StopMove();
                UGUIComponent.Instance.InVisibilityUI("SceneTranslateCanvas");
                MapNames selectMapName = (MapNames)message.NewSceneID;
                // MessagePosition must be set before LoadScene, because the new scene reads the
                // spawn point from it. The scene is loaded again even when it is the current one.
                SceneComponent.Instance.MessagePosition = Struct_Position_In_SceneExtend.ToMessagePosition(message.NewPosition);
                SceneComponent.Instance.LoadScene(selectMapName.ToString(), null, false);
            }
        }
    }
}
