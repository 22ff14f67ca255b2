/*
 * Base hotfix object. Construction assigns an InstanceId, and an id of zero marks the object
 * disposed. Dispose unregisters it from GameSystem, zeroes the id, and hands pooled instances back
 * to the object pool.
 */
using System;

namespace ETHotfix
{
	public class Object : IDisposable
	{
		private bool isFormPool;

		public long InstanceId { get; private set; }

		public bool IsFormPool
		{
			get
			{
				return isFormPool;
			}
			set
			{
				this.isFormPool = value;
				if (!this.isFormPool)
				{
					return;
				}
				// A recycled object has id 0, so marking it pooled again on fetch gives it a fresh
				// id.
				if (this.InstanceId == 0)
				{
					this.InstanceId = ETModel.IdGenerater.GenerateInstanceId();
				}
			}
		}

		public Object Parent { get; set; }

		public T GetParent<T>() where T: Object
		{
			return this.Parent as T;
		}

		public Object()
		{
			this.InstanceId = ETModel.IdGenerater.GenerateInstanceId();
		}

		public virtual void Dispose()
		{
			// A second Dispose returns here, so the object is never unregistered or recycled
			// twice.
			if (this.InstanceId == 0)
			{
				return;
			}

			Game.System.RemoveSystem(this);

			this.InstanceId = 0;

			if (!this.isFormPool)
			{
				return;
			}

			Game.ObjectPool.Recycle(this);
		}

		public bool IsDisposed
		{
			get
			{
				return this.InstanceId == 0;
			}
		}
	}
}
