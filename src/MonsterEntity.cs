/*
 * Drives a monster unit's reactions to being hit and to move orders. Hit turns the monster toward
 * its attacker unless its config id locks its facing, then plays the hit animation through a
 * lazily cached animator component. For a nonzero skill id with a configured hit effect, Hit also
 * spawns that effect at the monster. Move tweens the transform linearly to a target and switches
 * the animator's move state on at the start and off when the tween completes.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class MonsterEntity : UnitEntity, IAwake
    {
        public long ConfigId { get; set; }

        private MonsterAnimatorComponent _monsterAnimatorComponent;

        /// <summary>
        /// Fetched from the entity on first access and cached. A null result is not cached, so the
        /// lookup repeats until the component exists.
        /// </summary>
        public MonsterAnimatorComponent monsterAnimatorComponent
        {
            get
            {
                if (_monsterAnimatorComponent == null)
                {
                    _monsterAnimatorComponent = GetComponent<MonsterAnimatorComponent>();
                }
                return _monsterAnimatorComponent;
            }
        }


        public void Awake()
        {

        }

        public override void Hit(UnitEntity attacker, bool isLook, int hitSkillId = 0)
        {
            if (!LockDirection())
            {
                LookAt(attacker.Transfrom.position);
            }
            monsterAnimatorComponent.Hit();

            if (hitSkillId == 0)
            {
                return;
            }
            Config_Skill configSkill = ConfigComponent.Instance.GetItem<Config_Skill>(hitSkillId);
            if (configSkill == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(configSkill.HitEffect))
            {
                return;
            }
            GameObject go = ResourcesComponent.Instance.LoadGameObject(configSkill.HitEffect.ToABExtension(), configSkill.HitEffect);
            go.transform.position = Transfrom.position;

            //方向指向
            if (configSkill.IsSelfTowards == 0)
            {
                go.transform.rotation = Transfrom.rotation;
            }
            else
            {
                // Points the effect away from the attacker, with Atan2(x, z) as the yaw in
                // radians. For example, an attacker at the origin and the monster at (1,0,0) give
                // π/2, a 90° yaw.
                Vector3 dir = (Transfrom.position - attacker.Transfrom.position).normalized;
                float angle = Mathf.Atan2(dir.x, dir.z);
                go.transform.rotation = Quaternion.Euler(0, angle * Mathf.Rad2Deg, 0);
            }
        }

        public override void Move(Vector3 v3, float speed)
        {
            if (IsDisposed)
            {
                return;
            }
            if (IsDie)
            {
                return;
            }
            // Tests the target position itself, not the distance to it, so a target within 0.01
            // units of the world origin is ignored.
            if (Vector3.SqrMagnitude(v3) < 0.0001f)
            {
                return;
            }
            // The tween duration in seconds is distance over speed, e.g. 10 units at speed 5 takes
            // 2 seconds. The animator is set moving at once and stopped when the tween completes.
            float v = (v3 - Transfrom.position).magnitude / speed;
            LookAt(v3);
            Transfrom.DOMove(v3, v).SetEase(Ease.Linear).OnComplete(() =>
            {
                monsterAnimatorComponent?.Move(false);
            });
            monsterAnimatorComponent.Move(true);
        }

        /// <summary>
        /// Config ids 197 and 198 keep their facing when hit; every other id turns toward the
        /// attacker.
        /// </summary>
        private bool LockDirection()
        {
            long number = ConfigId;
            switch (number)
            {
                case 197:
                case 198:
                    return true;
                default:
                    return false;
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
