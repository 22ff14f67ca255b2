/*
 * Entity is a component container that keeps at most one Component per exact type, in a dictionary
 * keyed by that type. Components are built through ObjectFactory with the entity as parent and get
 * the entity's IsFormPool flag. RemoveComponent takes the entry out and disposes it, and disposing
 * the entity disposes every component it holds and clears the map. On both classes, Dispose
 * returns early once the object is already disposed, so calling it again does nothing.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
	public class Component : Object
	{
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}

	public class Entity : Object
	{
		public long Id { get; set; }

		private Dictionary<Type, Component> components = new Dictionary<Type, Component>();
		
		#region 构造

		public Entity()
		{
			// Default construction uses the inherited InstanceId as Id, while the other
			// constructor lets the caller supply an Id that can differ from it.
			this.Id = this.InstanceId;
		}

		public Entity(long id)
		{
			this.Id = id;
		}
		#endregion

		#region 组件操作
		
		public virtual K AddComponent<K>() where K : Component, new()
		{
			Type type = typeof (K);

			// The key is typeof(K), so adding the same type twice logs and throws, but a subclass
			// and its base type count as different keys.
			if (this.components.ContainsKey(type))
			{
				Log.Error($"The component already exists, id: {Id}, component: {typeof (K).Name}");
				throw new Exception($"Component already exist, id: {Id}, component: {typeof (K).Name}");
			}

			K component = ObjectFactory.CreateWithParent<K>(this, this.IsFormPool);
			this.components.Add(type, component);
			
			return component;
		}
		
		public virtual K AddComponent<K, P1>(P1 p1) where K : Component, new()
		{
			Type type = typeof (K);
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"Component already exist, id: {Id}, component: {typeof (K).Name}");
			}

			K component = ObjectFactory.CreateWithParent<K, P1>(this, p1, this.IsFormPool);
			this.components.Add(type, component);
			
			return component;
		}

		public virtual K AddComponent<K, P1, P2>(P1 p1, P2 p2) where K : Component, new()
		{
			Type type = typeof (K);
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"Component already exist, id: {Id}, component: {typeof (K).Name}");
			}

			K component = ObjectFactory.CreateWithParent<K, P1, P2>(this, p1, p2, this.IsFormPool);
			this.components.Add(type, component);
			return component;
		}
		
		public virtual K AddComponent<K, P1, P2, P3>(P1 p1, P2 p2, P3 p3) where K : Component, new()
		{
			Type type = typeof (K);
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"Component already exist, id: {Id}, component: {typeof (K).Name}");
			}

			K component = ObjectFactory.CreateWithParent<K, P1, P2, P3>(this, p1, p2, p3, this.IsFormPool);
			this.components.Add(type, component);
			return component;
		}

		public virtual K GetComponent<K>() where K : Component
		{
			Type type = typeof (K);

			Component component;
			if (components.TryGetValue(type, out component))
			{
				// Lookup is by exact type, so a component added as a derived type is not found
				// under its base type, and a missing entry returns null.
				return component as K;
			}

			return null;
		}

		public virtual void RemoveComponent<T>() where T : Component
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			Type type = typeof (T);
			Component component;
			if (!components.TryGetValue(type, out component))
			{
				return;
			}
			// The entry is removed before Dispose, so the map no longer refers to the component
			// while it is being disposed.
			this.components.Remove(type);
			
			component.Dispose();
		}
		
		#endregion

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			
			foreach (Component component in components.Values)
			{
				component.Dispose();
			}
			this.components.Clear();
		}
	}
}
