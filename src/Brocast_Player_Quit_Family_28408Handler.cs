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
            // This line runs for any quitting player, not only the local one, and expects the clan
            // NPC canvas to exist.
            UGUIComponent.Instance.GetUI("JiaZuNPCCanvas").GetComponent<JiaZuNPCCanvasComponent>().ExitFamily();
        }
    }
}
