/*
 * Reacts to a broadcast that a player joined a clan, splitting on whether that player is the local
 * role.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandlerAttribute]
    public class Brocast_Player_Join_Family_28406Handler : AMHandler<Brocast_Player_Join_Family_28406>
    {
        protected override void Run(ETModel.Session session, Brocast_Player_Join_Family_28406 message)
        {
            // For the local role, FamilyID is stored and a provisional MemberData is appended with
            // Post 1 and Banggong 0. A later 28420 response clears memberDatas and rebuilds it
            // from the server.
            if(message.EntityUUID==UnitEntityComponent.Instance.LocalRole.Id)
            {
                GlobalDataManager.FamilyID = message.FamilyID;
                RoleEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID) as RoleEntity;
                if (entity != null)
                {
                    MemberData newData = new MemberData()
                    {
                        Name = entity.RoleName,
                        Lev = entity.Property.ENTITY_PROP_LEVEL,
                        Post = 1,
                        Banggong =0,
                        uuid = entity.Id
                    };
                    SimpleSingleton<FamilyDataLists>.Instance.memberDatas.Add(newData);
                }
            }
            else
            {
                // For any other player, only the overhead canvas is updated, by calling SetPost
                // with level 1 and the message's FamilyID. A player not found as a RoleEntity is
                // skipped.
                RoleEntity entity = UnitEntityComponent.Instance.Get(message.EntityUUID) as RoleEntity;
                if (entity != null)
                {
                    entity.GetComponent<UnitEnityTopCanvasComponent>()
                        .SetPost(1, message.FamilyID, entity.RoleName);
                }
            }
        }
    }
}
