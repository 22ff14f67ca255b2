/*
 * Moves a summon through queued points one at a time with DOTween. Move enqueues targets.
 * FixedUpdate starts a move only while idle. Each tween's completion dequeues and starts the next
 * point, so a chain runs without FixedUpdate until the queue empties and onMove is cleared.
 * moveSpeed is the time per step in milliseconds, and it also sets the walk animation's playback
 * speed.
 */
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class SummonMoveComponent : Component, IAwake, IFixedUpdate
	{
		private SummonEntity unitEntity = null;
		private Queue<Vector3> idlePoint = null;
		private bool onMove;
		private int moveSpeed;


		public void Awake()
		{
			this.unitEntity = this.GetParent<SummonEntity>();
			this.idlePoint = new Queue<Vector3>();
			this.onMove = false;
			this.moveSpeed = 1000;
		}

		/// <summary>
		/// Values under 50 are raised to 50. The animator speed is the config step time divided by
		/// moveSpeed, so with a step time of 1000 and num 500 the animation plays at 2.
		/// </summary>
		public void SetMoveSpeed(int num)
		{
			if (this.unitEntity == null)
				return;

			if (num < 50)//最快50毫秒移动九宫格
			{
				this.moveSpeed = 50;
			}
			else
			{
				this.moveSpeed = num;
			}
			SummonAnimatorComponent animatorComponent = this.unitEntity.GetComponent<SummonAnimatorComponent>();
			float realMoveTime = 1000;
			if (animatorComponent != null)
			{
				realMoveTime = animatorComponent.GetMoveOneGridTime();
			}
			this.unitEntity.GetComponent<SummonAnimatorComponent>()?.SetMoveSpeed(realMoveTime / this.moveSpeed);
		}

		public int GetMoveSpeed()
		{
			return this.moveSpeed;
		}

		/// <summary>
		/// A missing or dead unit discards all pending points instead of adding one.
		/// </summary>
		public void Move(Vector3 pos)
		{
			if (this.unitEntity == null || this.unitEntity.IsDie)
			{
				this.idlePoint.Clear();
				return;
			}

			if (GlobalDataManager.NeedGetGroundPoint)
			{
				pos = Utility.Coordinate.GetGroundPoint(pos.x, pos.z);
			}
			this.idlePoint.Enqueue(pos);
		}

		/// <summary>
		/// Nulling unitEntity makes StartMove's guard stop any further moves.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
				return;
			base.Dispose();
			this.unitEntity = null;
		}

		/// <summary>
		/// While a tween chain is running, onMove blocks this, and the completion callback takes
		/// over dequeuing.
		/// </summary>
		public void FixedUpdate()
		{
			if (this.onMove)
				return;
			if (this.idlePoint.Count == 0)
				return;

			Vector3 pos = this.idlePoint.Dequeue();

			this.StartMove(pos);
		}

		private void StartMove(Vector3 pos)
		{
			if (this.unitEntity == null || this.unitEntity.IsDie)
				return;

			this.unitEntity.LookAtLerp(pos);

			if (!this.onMove)
			{
				this.unitEntity.GetComponent<SummonAnimatorComponent>()?.Move(true);
				this.onMove = true;
			}

			// Duration is moveSpeed in seconds, so 1000 gives a one-second linear move per point.
			this.unitEntity.Transfrom.DOMove(pos, this.moveSpeed * 0.001f).SetEase(Ease.Linear)
				.OnComplete(() =>
				{
					if (this.idlePoint.Count == 0)
					{
						this.unitEntity.GetComponent<SummonAnimatorComponent>()?.Move(false);
						this.onMove = false;
						return;
					}

					Vector3 p = this.idlePoint.Dequeue();

					this.StartMove(p);
				});
		}
	}
}
