/*
 * Registers under the name "TopupShopCanvas" a factory that loads that prefab from its asset
 * bundle and wraps it as a UI.
 */
using ETModel;

namespace ETHotfix
{
	[UIFactory("TopupShopCanvas")]
	public class TopupShopCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			var go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("TopupShopCanvas"), "TopupShopCanvas");

			// The shop component is attached to the UI that wraps the loaded prefab.
			var ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(go, true);
			ui.AddComponent<TopupShopCanvasComponent>();

			return ui;
		}
	}
}
