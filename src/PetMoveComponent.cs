/*
 * Moves a pet through a queue of waypoints with DOTween, one linear tween per waypoint. Move
 * enqueues targets, and FixedUpdate starts the first tween when the pet is idle. Each tween's
 * completion either chains the next queued point or stops the move animation and clears onMove.
 * moveSpeed is a per-waypoint duration in milliseconds, not a distance rate.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
    public class PetMoveComponent : Component, IAwake, IFixedUpdate
    {
        private PetEntity unitEntity;
        private Queue<Vector3> idlePoint;
        private bool onMove;
        private int moveSpeed;

        public void Awake()
        {
            unitEntity = GetParent<PetEntity>();
            idlePoint = new Queue<Vector3>();
            onMove = false;
            // Default of 1000 ms per waypoint.
            moveSpeed = 1000;
        }

        public void SetMoveSpeed(int num)
        {
            if (unitEntity == null)
            {
                return;
            }
            //最低
            if (num < 50)
            {
                // Durations below 50 ms are raised to 50.
                moveSpeed = 50;
            }
            else
            {
                moveSpeed = num;
            }
            PetAnimatorComponent petAnimatorComponent = unitEntity.GetComponent<PetAnimatorComponent>();
            float oneGridTime = 1000f;
            if (petAnimatorComponent != null)
            {
                oneGridTime = petAnimatorComponent.GetMoveOneGridTime();
            }
            //实际移动值
            float animatorMoveSpeedValue = oneGridTime / num;
            unitEntity.GetComponent<PetAnimatorComponent>()?.SetMoveSpeed(animatorMoveSpeedValue);
        }

        public int GetMoveSpeed()
        {
            return moveSpeed;
        }


        public void Move(Vector3 pos)
        {
            if (unitEntity == null || unitEntity.IsDie)
            {
                // A missing or dead pet drops every pending waypoint instead of queueing more.
                idlePoint.Clear();
                return;
            }
            if(GlobalDataManager.NeedGetGroundPoint)
            {
                pos = Utility.Coordinate.GetGroundPoint(pos.x, pos.z);
            }
            idlePoint.Enqueue(pos);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            unitEntity = null;
            idlePoint.Clear();
        }

        public void FixedUpdate()
        {
            if (onMove)
            {
                return;
            }
            if (idlePoint.Count == 0)
            {
                return;
            }
            Vector3 pos = idlePoint.Dequeue();
            StartMove(pos);
        }
        private void StartMove(Vector3 pos)
        {
            if (unitEntity == null || unitEntity.IsDie)
            {
                return;
            }
            unitEntity.LookAtLerp(pos);
            if (!onMove)
            {
                unitEntity.GetComponent<PetAnimatorComponent>()?.Move(true);
                onMove = true;
            }
            // speed holds the tween duration in seconds. For example, moveSpeed 500 gives 0.5 s
            // per waypoint, whatever its distance.
            float speed = moveSpeed * 0.001f;
            unitEntity.Transfrom.DOMove(pos, speed).SetEase(Ease.Linear).OnComplete(() =>
           {
               // On completion the queue is drained here directly. FixedUpdate stays idle while
               // onMove is true and starts movement again only after the queue has emptied.
               if (idlePoint.Count == 0)
               {
                   unitEntity.GetComponent<PetAnimatorComponent>()?.Move(false);
                   onMove = false;
               }
               else
               {
                   var nextPos = idlePoint.Dequeue();
                   StartMove(nextPos);
               }
           });
        }
    }
}
