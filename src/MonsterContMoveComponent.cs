using ETModel;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// Walks a monster through queued waypoints, with one DOTween move per point.
    /// </summary>
    public class MonsterContMoveComponent : Component, IAwake, IFixedUpdate
    {
        
        private MonsterEntity unitEntity;
        /// <summary>
        /// Whether character is moving
        /// </summary>
        public bool onMove;
        private Queue<Vector3> idlePoint;
        // Monster configuration data
        private Config_Monster config;
        // Transform component
        private Transform transform;
        // Animator component
        private MonsterAnimatorComponent monsterAnimatorComponent;
        
        // In-scene movement basic logic
        private float moveTime;
        private float moveSpeed;
        /// <summary>
        /// Monster max patrol scene distance
        /// </summary>
        private static float moveMaxDistance = 5f;
        /// <summary>
        /// Character gravity actual descent height offset
        /// </summary>
        public static float GravityOffset = 0.2f;

        private DG.Tweening.Tweener moveTweener;

        public void Awake()
        {
            this.unitEntity = this.GetParent<MonsterEntity>();
            this.transform = unitEntity.Transfrom;
            this.monsterAnimatorComponent = unitEntity.GetComponent<MonsterAnimatorComponent>();
            this.monsterAnimatorComponent.Move(false);

            this.config = ConfigComponent.Instance.GetItem<Config_Monster>(this.unitEntity.ConfigId);

            // Each waypoint tween lasts MoveSpeed / 1000 seconds whatever the distance: MoveSpeed
            // 500 gives 0.5 s per point.
            this.moveTime = this.config.MoveSpeed / 1000.0f;
            idlePoint = new Queue<Vector3>();

            this.onMove = false;
            // Disable the character controller if present
            if (this.transform.GetComponent<CharacterController>() != null)
                this.transform.GetComponent<CharacterController>().enabled = false;
        }

        /// <summary>
        /// Move to specific coordinate position
        /// </summary>
        /// <param name="pos"></param>
        public void Move(Vector3 pos)
        {
            // A point given to a dead or detached monster is dropped, along with everything
            // already queued.
            if(this.unitEntity == null || this.unitEntity.IsDie)
            {
                this.idlePoint.Clear();
                return;
            }
            this.idlePoint.Enqueue(pos);
        }
        
        /// <summary>
        /// System destroyed
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
                return;
            this.idlePoint.Clear();

            // Killing the tween stops its OnComplete from dequeuing more points after disposal.
            if(this.moveTweener != null)
            {
                this.moveTweener.Kill();
            }

            base.Dispose();
            this.unitEntity = null;
        }

        /// <summary>
        /// Character movement is calculated in Fixed frame interval
        /// </summary>
        public void FixedUpdate()
        {
            // FixedUpdate only starts a chain; while moving, OnComplete takes the following points
            // itself.
            if (this.onMove)
                return;
            if (this.idlePoint.Count == 0)
            {
                return;
            }
            Vector3 pos = this.idlePoint.Dequeue();        // Get point 0 and remove it
            this.StartMove(pos);
        }
        
        /// <summary>
        /// Character move to specific position with Tweening
        /// </summary>
        /// <param name="pos"></param>
        private void StartMove(Vector3 pos)
        {
            if (this.unitEntity == null || this.unitEntity.IsDie)
                return;
            this.unitEntity.LookAtLerp(pos);
            if (!this.onMove)
            {
                this.monsterAnimatorComponent.Move(true);
                this.onMove = true;
            }
            // Linear easing keeps speed constant within a segment. When the queue is empty at
            // completion, the walk animation stops and onMove is reset, so FixedUpdate picks up
            // the next Move.
            moveTweener = this.unitEntity.Transfrom.DOMove(pos, moveTime).SetEase(Ease.Linear).OnComplete(() =>
            {
                if (this.idlePoint.Count == 0)
                {
                    this.monsterAnimatorComponent.Move(false);
                    this.onMove = false;
                    return;
                }
                Vector3 nextPos = this.idlePoint.Dequeue();        // Get point 0 and remove it
                StartMove(nextPos);
            });
        }
        
        /// <summary>
        /// Stop all movement and clear queued points
        /// </summary>
        public void StartGetGround()
        {
            this.monsterAnimatorComponent.Move(false);
            this.onMove = false;
            this.idlePoint.Clear();
            // Kills every tween on the transform, including the current move, so its OnComplete
            // does not run; that is why onMove is reset above.
            this.unitEntity.Transfrom.DOKill();
        }
    }
}
