/*
 * Builds "TopUpGiftPackCanvas", the name its component's close button hides, by loading that
 * prefab and attaching NewYearGiftBagCanvasComponent.
 */
using ETModel;

namespace ETHotfix
{
	[UIFactory("TopUpGiftPackCanvas")]
	public class NewYearGiftBagCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			var obj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("TopUpGiftPackCanvas"), "TopUpGiftPackCanvas");
			UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(obj, true);
			ui.AddComponent<NewYearGiftBagCanvasComponent>();
			return ui;
		}
	}
}
