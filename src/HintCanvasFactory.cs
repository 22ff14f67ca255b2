/*
 * Loads the hint prefab from its asset bundle, wraps it in a UI entity without the extra true
 * argument that the other factories pass, and attaches HintCanvasComponent.
 */
using ETModel;

namespace ETHotfix
{
	[UIFactory(UIType.HintCanvas)]
	public class HintCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			var bundleGameObject = ((UnityEngine.GameObject)ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.HintCanvas),UIType.HintCanvas));
			UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(bundleGameObject);
			ui.AddComponent<HintCanvasComponent>();
			return ui;
		}
	}
}
