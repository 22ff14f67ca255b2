/*
 * Builds the local player's role: creates the entity with the uid as its id, registers it as the
 * local role, and loads and attaches the model prefab named by the role type. It then adds
 * camera-follow, animator and movement components.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class RoleEntityFactory
    {
        public static RoleEntity CreateLocalRole(long uid, RoleType roleType)
        {
            RoleEntity obj = ObjectFactory.CreateWithId<RoleEntity, RoleType>(uid, roleType);
            UnitEntityComponent.Instance.SetLocalRole(obj);
            string abName = roleType.GetResName();
            GameObject go = ResourcesComponent.Instance.LoadGameObject(abName.ToABExtension(), abName);
            obj.SetGameObject(go);
            obj.AddComponent<CameraFollowComponent>();
            obj.AddComponent<RoleAnimatorComponent>();
            obj.AddComponent<RoleMoveComponent>();
            return obj;
        }
    }
}
