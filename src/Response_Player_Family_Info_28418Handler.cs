/*
 * Stores the clan level, name and ID for a role and, when the level is nonzero, shows them on that
 * role's overhead canvas.
 */
using ETModel;
using ETHotfix;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Response_Player_Family_Info_28418Handler : AMHandler<Response_Player_Family_Info_28418>
    {
        protected override void Run(ETModel.Session session, Response_Player_Family_Info_28418 message)
        {
            // The globals are written before the checks, so they are set even when the level is 0
            // or the entity is missing.
            GlobalDataManager.FamilyLevel = message.FamilyLevel;
            GlobalDataManager.FamilyName = message.FamilyName;
            GlobalDataManager.FamilyID = message.FamilyID;
            // A FamilyLevel of 0 ends the handler without touching any entity.
            if (message.FamilyLevel == 0)
                return ;
            RoleEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID) as RoleEntity;
            if (entity == null)
                return ;
            // SetPost gets the real level, ID and name here, unlike the level broadcast handler,
            // which passes 0 and null.
            entity.GetComponent<UnitEnityTopCanvasComponent>()
                .SetPost(message.FamilyLevel, message.FamilyID, entity.RoleName);
        }
    }
}
