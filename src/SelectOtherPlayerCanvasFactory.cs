/*
 * Registered for UIType.SelectOtherPlayerCanvas, it loads that prefab from its asset bundle, wraps
 * it as a UI and attaches SelectOtherPlayerCanvasComponent.
 */
using ETModel;

namespace ETHotfix
{
	[UIFactory(UIType.SelectOtherPlayerCanvas)]
	class SelectOtherPlayerCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			var ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.SelectOtherPlayerCanvas), UIType.SelectOtherPlayerCanvas), true);
			ui.AddComponent<SelectOtherPlayerCanvasComponent>();
			return ui;
		}
	}
}
