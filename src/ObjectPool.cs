/*
 * Keeps one queue of recycled objects per concrete type. Fetch dequeues one if available or
 * constructs a new instance, then marks it pooled. Recycle reparents the object to the pool and
 * enqueues it. Clear disposes every queued object without recycling it and empties the pool.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
	public class ObjectPool: Object
	{
		// 用字典返回对应类型类型队列的方法来做
		private readonly Dictionary<Type, Queue<Object>> objects = new Dictionary<Type, Queue<Object>>(100);

		public Object Fetch(Type type)
		{
			Object obj;
			Queue<Object> queue;
			if (!this.objects.TryGetValue(type, out queue))
			{
				obj = (Object)Activator.CreateInstance(type);
			}
			else
			{
				if (queue.Count == 0)
				{
					obj = (Object)Activator.CreateInstance(type);
				}
				else
				{
					obj = queue.Dequeue();
				}
			}
			obj.IsFormPool = true;
			return obj;
		}

		/// <summary>
		/// 缓存cache
		/// </summary>
		/// <returns></returns>
		public T Fetch<T>() where T: Object
		{
			return (T) this.Fetch(typeof (T));
		}

		public void Recycle(Object obj)
		{
			// The pool stays the parent of a fetched object until a factory overload sets another
			// one.
			obj.Parent = this;

			Type type = obj.GetType();

			Queue<Object> queue;
			// The queue for a type is created on its first recycle.
			if (!this.objects.TryGetValue(type, out queue))
			{
				queue = new Queue<Object>();
				this.objects.Add(type, queue);
			}
			queue.Enqueue(obj);
		}
		
		public void Clear()
		{
			foreach (Queue<Object> queue in this.objects.Values)
			{
				foreach (Object obj in queue)
				{
					// Clearing the flag means Dispose cannot hand the object back to Recycle while
					// this queue is being enumerated.
					obj.IsFormPool = false;
					obj.Dispose();
				}
			}
			
			this.objects.Clear();
		}
	}
}
