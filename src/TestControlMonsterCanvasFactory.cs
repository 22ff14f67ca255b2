/*
 * Registers "TestControlMonsterCanvas": it loads the prefab, wraps it in a UI, adds the control
 * component and hands it the prefab root so the model spawns there.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory("TestControlMonsterCanvas")]
	public class TestControlMonsterCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			var obj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("TestControlMonsterCanvas"), "TestControlMonsterCanvas");
			UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(obj, true);
			ui.AddComponent<TestControlMonsterCanvasComponent>().SetTransform(obj.transform);
			return ui;
		}
	}

}
