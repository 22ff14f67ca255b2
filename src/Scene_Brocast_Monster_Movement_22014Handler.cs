/*
 * Moves a monster to the position the server broadcasts, passing its current y so it keeps its
 * height.
 */
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Monster_Movement_22014Handler : AMHandler<Scene_Brocast_Monster_Movement_22014>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Monster_Movement_22014 message)
        {
            entity = UnitEntityComponent.Instance.Get(message.MonsterNewStatus.EntityUUID);
            if (entity == null)
            {
                return;
            }

            // The unit is looked up without a type and then cast. UUIDs that resolve to
            // non-monster units are ignored, as are unknown ones.
            MonsterEntity tmpEntity = entity as MonsterEntity;
            if (tmpEntity != null)
                tmpEntity.GetComponent<MonsterContMoveComponent>().Move(message.MonsterNewStatus.PosInScene.ToVector3(tmpEntity.Transfrom.position.y));
        }
        private UnitEntity entity;
    }
}
