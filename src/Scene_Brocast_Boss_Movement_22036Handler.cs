/*
 * Moves a boss to the position the server broadcasts. UUIDs with no boss entity on this client are
 * ignored.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Scene_Brocast_Boss_Movement_22036Handler : AMHandler<Scene_Brocast_Boss_Movement_22036>
    {
        protected override void Run(ETModel.Session session, Scene_Brocast_Boss_Movement_22036 message)
        {
            BossEntity monsterEntity = UnitEntityComponent.Instance.Get<BossEntity>(message.BossNewStatus.EntityUUID);

            if (monsterEntity == null)
            {
                return;
            }

            // The boss's current y is passed to ToVector3, so the target keeps its present height.
            monsterEntity.GetComponent<MonsterContMoveComponent>().Move(message.BossNewStatus.PosInScene.ToVector3(monsterEntity.Transfrom.position.y));
        }
    }
}
