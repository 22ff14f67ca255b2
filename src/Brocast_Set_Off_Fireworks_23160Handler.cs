/*
 * Shows a fireworks effect at a map position sent by the server and returns it to the resource
 * pool after a timer delay.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class Brocast_Set_Off_Fireworks_23160Handler : AMHandler<Brocast_Set_Off_Fireworks_23160>
    {
        protected override void Run(ETModel.Session session, Brocast_Set_Off_Fireworks_23160 message)
        {
            GameObject fire = ETModel.ResourcesComponent.Instance.LoadGameObject("yanhua".ToABExtension(), "yanhua");
            fire.SubWorld();
            // PosX/PosY are turned into a world position through AstarComponent before placement.
            Vector3 pos = ETModel.AstarComponent.Instance.GetVectory3(message.PosX, message.PosY);
            fire.transform.position = pos;

            // The delay is 5 * 1000 = 5000; the closure captures fire, so the same object is
            // recycled when the timer fires.
            ETModel.TimerComponent.Instance.RegisterTimeCallback(5 * 1000, () => {
                ETModel.ResourcesComponent.Instance.RecycleGameObject(fire);
            });
        }
    }
}
