/*
 * Moves a pet to the position the server broadcasts, passing its current y to ToVector3. UUIDs
 * with no pet entity on this client are ignored.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Pet_Movement_22031Handler : AMHandler<Scene_Brocast_Pet_Movement_22031>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Pet_Movement_22031 message)
        {
            PetEntity entity = UnitEntityComponent.Instance.Get<PetEntity>(message.PetNewStatus.EntityUUID);
            if (entity != null)
                entity.GetComponent<PetMoveComponent>().Move(message.PetNewStatus.PosInScene.ToVector3(entity.Transfrom.position.y));

        }
    }
}
