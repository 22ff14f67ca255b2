using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Brocast_Player_Quit_Family_28408Handler : AMHandler<Brocast_Player_Quit_Family_28408>
    {
        protected override void Run(ETModel.Session session, Brocast_Player_Quit_Family_28408 message)
        {
            // The entity may be null when the player is not in view; the clan panel exit still
            // runs.
            RoleEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID) as RoleEntity;
           
            entity?.GetComponent<UnitEnityTopCanvasComponent>()?
                     .SetPost(0, 0, entity.RoleName);
            // Only the local player's own quit resets the clan panel state; that quit is sent from
            // the clan NPC canvas, so the canvas exists.
            if (message.EntityUUID == UnitEntityComponent.Instance.LocalRole.Id)
            {
                UGUIComponent.Instance.GetUI("JiaZuNPCCanvas").GetComponent<JiaZuNPCCanvasComponent>().ExitFamily();
            }
        }
    }
}
