/*
 * Builds a registry of configuration categories and answers lookups from it. Awake publishes the
 * component as Instance, loads the config asset bundle, calls Load, then unloads the bundle, so
 * Load must finish reading while the bundle is open. Load creates one ACategory for each type
 * marked with ConfigAttribute and keys it by its ConfigType; the getters find a category by type
 * and pass the request to it.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 管理配置表
	/// </summary>
	public class ConfigComponent : Component, IAwake
	{
		public static ConfigComponent Instance { get; private set; }

		private readonly Dictionary<Type, ACategory> allConfig = new Dictionary<Type, ACategory>();

		public void Awake()
		{
			Instance = this;
			
			AssetBundleComponent.Instance.LoadBundle(AssetBundleHelper.ToABExtension("config"));
			this.Load();
			AssetBundleComponent.Instance.UnloadBundle(AssetBundleHelper.ToABExtension("config"), true);
		}

		public void Load()
		{
			// Clearing first lets Load run again without stale entries; a type whose ConfigType
			// repeats an earlier one replaces it, so the last one wins.
			this.allConfig.Clear();

			List<Type> types = Game.System.GetTypes();

			foreach (Type type in types)
			{
				if (type.GetCustomAttributes(typeof(ETModel.ConfigAttribute), false).Length == 0)
				{
					continue;
				}

				// Activator needs a public parameterless constructor; a marked class not deriving
				// from ACategory stops the whole load with an exception.
				ACategory aCategory = Activator.CreateInstance(type) as ACategory;
				if (aCategory == null)
				{
					throw new Exception($"class: {type.Name} not inherit from ACategory");
				}

				aCategory.Initalize();
				this.allConfig[aCategory.ConfigType] = aCategory;
			}
		}

		public IConfig GetOne(Type type)
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(type, out aCategory))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}

			return aCategory.GetOne();
		}

		public IConfig Get(Type type, int id)
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(type, out aCategory))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}

			// Only a missing category throws here; a missing id yields whatever the category's
			// TryGet returns.
			return aCategory.TryGet(id);
		}

		public IConfig TryGet(Type type, int id)
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(type, out aCategory))
			{
				return null;
			}

			return aCategory.TryGet(id);
		}
		
		public IConfig[] GetAll(Type type)
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(type, out aCategory))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}

			return aCategory.GetAll();
		}
		
		public ACategory GetCategory(Type type)
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(type, out aCategory))
			{
				return null;
			}

			return aCategory;
		}

		public T GetItem<T>(long id) where T : IConfig
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(typeof(T), out aCategory))
			{
				throw new Exception($"ConfigComponent not found key: {typeof(T).FullName}");
			}

			// The key is typeof(T), so T must equal a category's ConfigType; a found item is cast
			// to T, and a null item gives default(T).
			IConfig item = aCategory.TryGet(id);
			if (item == null)
			{
				return default(T);
			}
			return (T)item;
		}

		public IConfig[] GetAll<T>() where T : IConfig
		{
			ACategory aCategory;
			if (!this.allConfig.TryGetValue(typeof(T), out aCategory))
			{
				throw new Exception($"ConfigComponent not found key: {typeof(T).FullName}");
			}

			return aCategory.GetAll();
		}
	}
}
