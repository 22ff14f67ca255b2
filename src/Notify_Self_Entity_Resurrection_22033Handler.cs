using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [MessageHandler]
    public class Notify_Self_Entity_Resurrection_22033Handler : AMHandler<Notify_Self_Entity_Resurrection_22033>
    {
        /// <summary>
        /// The current grid cell of the local role is reported before the scene reload for
        /// resurrection.
        /// </summary>
        protected override void Run(ETModel.Session session, Notify_Self_Entity_Resurrection_22033 message)
        {
            RoleEntity localRole = UnitEntityComponent.Instance.LocalRole;
            Debug_Receive_Msg_Entity_Resurrection_22037 data = new Debug_Receive_Msg_Entity_Resurrection_22037();
            AstarNode node1 = AstarComponent.Instance.GetNodeVector(localRole.Transfrom.position.x, localRole.Transfrom.position.z);
            data.CurLocationX = node1.x;
            data.CurLocationY = node1.z;
            SessionComponent.Instance.SendMessage(data);
            MapNames selectMapName = (MapNames)message.NewSceneID;
            // As with teleport, the spawn position is set before the scene load starts. The scene is
            // loaded again even when it is the current one.
            SceneComponent.Instance.MessagePosition = Struct_Position_In_SceneExtend.ToMessagePosition(message.NewPosition);
            SceneComponent.Instance.LoadScene(selectMapName.ToString(), null, false);
        }
    }
}
