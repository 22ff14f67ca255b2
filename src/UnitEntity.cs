/*
 * Base for in-world units: it holds the scene object, its Transform, Animator and
 * CharacterController, a property set and owned skill ids. SetGameObject binds a scene object and
 * resets state. SetProperty applies server properties, then notifies through a callback, global
 * events and, for monsters, the top canvas plate. LookAt and the orientation helpers turn the unit
 * about the world y axis. Die marks the unit dead, hides it and disposes it. Dispose unregisters
 * the unit, then pools or destroys its object depending on the unit type.
 */
using System.Collections.Generic;
using UnityEngine;
using Google.Protobuf.Collections;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public class UnitEntity : Entity
    {
        public UnityEngine.GameObject GameObject { get; protected set; }
        public Transform Transfrom { get; protected set; }
        public Animator Animator { get; protected set; }
        public List<int> OwnSkills = new List<int>();

        public System.Action OnPropertyChange { get; set; }
        public CharacterController CharacterController { get; private set; }

        public UnitEnityProperty Property { get; private set; } = new UnitEnityProperty();

        public bool IsDie { set; get; }

        public UnitEnityTopCanvasComponent unitEnityTopCanvasComponent => GetComponent<UnitEnityTopCanvasComponent>();

        public AstarNode curNode => GameObject != null ? AstarComponent.Instance.GetNodeVector(GameObject.transform.position.x, GameObject.transform.position.z) : null;

        public virtual void SetGameObject(UnityEngine.GameObject gameObject)
        {
            // Properties are cleared on every bind, so a reused entity carries no values from its
            // previous object.
            Property.Clear();
            GameObject = gameObject;
            Transfrom = gameObject.transform;
            IsDie = false;
            Animator animator = GameObject.GetComponent<Animator>();
            // An object without an Animator or CharacterController leaves the earlier reference in
            // place instead of clearing it.
            if (animator != null)
            {
                Animator = animator;
            }
            CharacterController characterController = GameObject.GetComponent<CharacterController>();
            if (characterController != null)
            {
                CharacterController = characterController;
                // Re-enabled here because Die disables the controller.
                CharacterController.enabled = true;
            }
        }

        /// <summary>
        /// 应用怪物出生属性列表 
        /// </summary>
        public void SetProperty(RepeatedField<Struct_Property> data)
        {
            Property.Set(data);
            if (OnPropertyChange != null)
            {
                OnPropertyChange.Invoke();
            }
            RoleEntity role = this as RoleEntity;
            if (role != null)
            {
                // The divisor comes from the role's computed attack speed. Example: if GetAtkSpeed
                // returns 500, SetAtkSpeed receives 2.
                role.GetComponent<RoleAnimatorComponent>().SetAtkSpeed(1000f / GlobalDataManager.GetAtkSpeed(role));
            }
            if (this == UnitEntityComponent.Instance.LocalRole)
            {
                Game.EventManager.BroadcastEvent(EventTypeId.LOCALROLE_SET_PROPERTY);
            }
            else
            {
                // Every unit other than the local role raises this event, monsters included. Each
                // plate then filters by selection in RoleOnPropertyChange.
                Game.EventManager.BroadcastEvent(EventTypeId.OTHERROLE_SET_PROPERTY);
            }
            if (UnitEntityComponent.Instance.LocalPetInfo != null && this == UnitEntityComponent.Instance.Get(UnitEntityComponent.Instance.LocalPetInfo.UUID))
            {
                Game.EventManager.BroadcastEvent(EventTypeId.LOCALPET_SET_PROPERTY);
            }
            if (GlobalDataManager.MySummon != null && this.Id == GlobalDataManager.MySummon.EntityUUID)
            {
                Game.EventManager.BroadcastEvent(EventTypeId.SUMMON_DATA_REFRESH);
            }
            if (this is MonsterEntity)
            {
                // Monsters refresh their own plate directly rather than through a broadcast.
                unitEnityTopCanvasComponent.OnPropertyChange();
            }
        }

        public void LookAt(Vector3 target)
        {
            Vector3 distance = target - Transfrom.position;
            // Atan2(x, z) measures the yaw from +z toward +x. Example: an offset of (1, 0, 1)
            // gives π/4, which becomes a 45° rotation around y.
            float orientation = Mathf.Atan2(distance.x, distance.z);
            SetOrientation(orientation);
        }

        public void LookAtLerp(Vector3 target)
        {
            Vector3 distance = target - Transfrom.position;
            float orientation = Mathf.Atan2(distance.x, distance.z);
            SetOrientationLerp(orientation);
        }

        public void SetOrientationLerp(float orient)
        {
            // Tweens to the target yaw over 0.1 seconds instead of snapping to it.
            Transfrom.DORotateQuaternion(Quaternion.Euler(0, orient * Mathf.Rad2Deg, 0), 0.1f);
        }

        public void SetOrientation(float orient)
        {
            Transfrom.rotation = Quaternion.Euler(0, orient * Mathf.Rad2Deg, 0);
        }

        public virtual void Hit(UnitEntity attacker, bool isLook, int hitSkillId = 0) { }

        public virtual void Move(Vector3 v3, float speed)
        {
        }

        public void Die()
        {
            // The IsDie guard makes repeated Die calls do nothing after the first.
            if (IsDie)
            {
                return;
            }
            IsDie = true;
            // Stops any running tweens on the transform first, so none keep moving a hidden
            // object.
            Transfrom.DOKill(false);
            if (CharacterController != null)
            {
                CharacterController.enabled = false;
            }
            GameObject.SetActive(false);
            Dispose();

            // Id is still read after Dispose. For the local role, this clears a selection pointing
            // at itself and drops its cached skills.
            if (Id == UnitEntityComponent.Instance.LocalRole?.Id)
            {
                if (GlobalDataManager.currSelectEntity != null && Id == GlobalDataManager.currSelectEntity.Id)
                {
                    SelectCircleComponent.Instance.SelectCancel();
                }
                if(GlobalDataManager.CacheOwnSkills.ContainsKey(Id))
                {
                    GlobalDataManager.CacheOwnSkills[Id] = null;//清除缓存技能
                    GlobalDataManager.CacheOwnSkills.Remove(Id);
                }
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            // Removes the unit from the global registry before its object is released.
            UnitEntityComponent.Instance.Remove(Id);
            if (GameObject != null)
            {
                // Monsters, and knapsack items with one specific config id, go back to the pool.
                // Every other unit's object is destroyed immediately, using a bundle name built
                // from the object's name.
                if (this is MonsterEntity)
                {
                    ResourcesComponent.Instance.RecycleGameObject(GameObject);
                }
                else if (this is KnapsackItemEntity)
                {
                    KnapsackItemEntity k = this as KnapsackItemEntity;
                    if (k.Config.Id == 24015)
                    {
                        ResourcesComponent.Instance.RecycleGameObject(GameObject);
                    }
                    else
                    {
                        ResourcesComponent.Instance.DestoryGameObjectImmediate(GameObject, AssetBundleHelper.ToABExtension(GameObject.name));
                    }
                }
                else
                {
                    ResourcesComponent.Instance.DestoryGameObjectImmediate(GameObject, AssetBundleHelper.ToABExtension(GameObject.name));
                }
                GameObject = null;
            }
            OwnSkills.Clear();
            Property.Clear();
            // Clearing the callback and references stops later property updates and removal from
            // reaching the released scene object.
            OnPropertyChange = null;
            Transfrom = null;
            Animator = null;
        }
    }
}
