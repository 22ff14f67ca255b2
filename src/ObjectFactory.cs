/*
 * Creates hotfix objects in a fixed order. InternalCreate fetches from the pool or constructs
 * directly, registers with GameSystem, and for entities sets Id to the instance id. The public
 * overloads then set Id or Parent where asked and only after that call the matching Awake, so
 * Awake sees both. fromPool defaults to true.
 */
using System;

namespace ETHotfix
{
	public static class ObjectFactory
	{
		public static T Create<T>(bool fromPool = true) where T: Object
		{
			T component = InternalCreate<T>(fromPool);
			Game.System.Awake(component);
			return component;
		}

		public static T Create<T, A>(A a, bool fromPool = true) where T : Object
		{
			T component = InternalCreate<T>(fromPool);
			Game.System.Awake(component, a);
			return component;
		}

		public static T Create<T, A, B>(A a, B b, bool fromPool = true) where T : Object
		{
			T component = InternalCreate<T>(fromPool);
			Game.System.Awake(component, a, b);
			return component;
		}

		public static T Create<T, A, B, C>(A a, B b, C c, bool fromPool = true) where T : Object
		{
			T component = InternalCreate<T>(fromPool);
			Game.System.Awake(component, a, b, c);
			return component;
		}

		/// <summary>
		/// The given id replaces the default Id, which equals InstanceId, before Awake runs.
		/// </summary>
		public static T CreateWithId<T>(long id, bool fromPool = true) where T : Entity
		{
			T component = InternalCreate<T>(fromPool);
			component.Id = id;
			Game.System.Awake(component);
			return component;
		}

		public static T CreateWithId<T, A>(long id, A a, bool fromPool = true) where T: Entity
		{
			T component = InternalCreate<T>(fromPool);
			component.Id = id;
			Game.System.Awake(component, a);
			return component;
		}

		public static T CreateWithId<T, A, B>(long id, A a, B b, bool fromPool = true) where T : Entity
		{
			T component = InternalCreate<T>(fromPool);
			component.Id = id;
			Game.System.Awake(component, a, b);
			return component;
		}

		public static T CreateWithId<T, A, B, C>(long id, A a, B b, C c, bool fromPool = true) where T : Entity
		{
			T component = InternalCreate<T>(fromPool);
			component.Id = id;
			Game.System.Awake(component, a, b, c);
			return component;
		}

		/// <summary>
		/// Parent is set before Awake so Awake can already call GetParent.
		/// </summary>
		public static T CreateWithParent<T>(Object parent, bool fromPool = true) where T : Object
		{
			T component = InternalCreate<T>(fromPool);
			component.Parent = parent;
			Game.System.Awake(component);
			return component;
		}

		public static T CreateWithParent<T, A>(Object parent, A a, bool fromPool = true) where T : Object
		{
			T component = InternalCreate<T>(fromPool);
			component.Parent = parent;
			Game.System.Awake(component, a);
			return component;
		}

		public static T CreateWithParent<T, A, B>(Object parent, A a, B b, bool fromPool = true) where T : Object
		{
			T component = InternalCreate<T>(fromPool);
			component.Parent = parent;
			Game.System.Awake(component, a, b);
			return component;
		}

        public static T CreateWithParent<T, A, B, C>(Object parent, A a, B b, C c, bool fromPool = true) where T : Object
        {
            T component = InternalCreate<T>(fromPool);
            component.Parent = parent;
            Game.System.Awake(component, a, b, c);
            return component;
        }

        /// <summary>
        /// AddSystem runs before Awake on every path, so an IStart or IUpdate object is already
        /// queued when its Awake runs; a created object gets its first Update no earlier than the
        /// next Update call.
        /// </summary>
        private static T InternalCreate<T>(bool isfromPool = true) where T: Object
		{
			Type type = typeof(T);

			T component;

			if (isfromPool)
			{
				// Pool Fetch marks the object pooled, giving a recycled one a new InstanceId
				// before AddSystem records it.
				component = (T) Game.ObjectPool.Fetch(type);
			}
			else
			{
				// This path leaves IsFormPool false, so Dispose will not send the object back to
				// the pool.
				component = (T)Activator.CreateInstance(type);
			}
			Game.System.AddSystem(component);
			
			if (component is Entity)
			{
				Entity e = component as Entity;
				// CreateWithId overwrites this default afterwards.
				e.Id = e.InstanceId;
			}
			
			return component;
		}
	}
}
