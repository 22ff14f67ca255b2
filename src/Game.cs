/*
 * Gives static access to an event manager, a scene entity, a game system and an object pool, and
 * each one is created the first time its property is read. The scene is a SceneEntity, which sets
 * IsFormPool, so components added to it are created with that pool flag.
 */
using ETModel;

namespace ETHotfix
{
	public class SceneEntity: Entity
	{
		public SceneEntity()
		{
			this.IsFormPool = true;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
		}
	}

	public static class Game
	{
		private static EventManager hotfixEventManager;

		public static EventManager EventManager
		{
			get
			{
				return hotfixEventManager ?? (hotfixEventManager = new EventManager());
			}
		}

		private static SceneEntity scene;

		public static SceneEntity Scene
		{
			get
			{
				return scene ?? (scene = new SceneEntity());
			}
		}
		
		private static GameSystem system;

		public static GameSystem System
		{
			get
			{
				return system ?? (system = new GameSystem());
			}
		}
		
		private static ObjectPool objectPool;

		public static ObjectPool ObjectPool
		{
			get => objectPool ?? (objectPool = new ObjectPool());
		}
	}
}
