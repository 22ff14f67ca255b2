/*
 * Updates the clan level shown above the player named in the broadcast, when that entity and its
 * top canvas component both exist.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Brocast_Set_Family_Level_28414Handler : AMHandler<Brocast_Set_Family_Level_28414>
    {
        protected override void Run(ETModel.Session session, Brocast_Set_Family_Level_28414 message)
        {
            RoleEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID) as RoleEntity;
            if(entity?.GetComponent<UnitEnityTopCanvasComponent>()!=null)
            {
                // Unlike the join and info handlers, this call passes 0 and null for the family ID
                // and name.
                entity.GetComponent<UnitEnityTopCanvasComponent>()?
                  .SetPost(message.FamilyLevel, 0, null);
            }
          
        }
    }
}
