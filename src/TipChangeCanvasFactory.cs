/*
 * Builds the trade-request prompt: loads the TipChangeCanvas prefab from its asset bundle, wraps
 * it in a UI entity and attaches TipChangeCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.TipChangeCanvas)]
	public class TipChangeCanvasFactory:IUGUIFactory
	{
		public UI Create()
		{
			GameObject go = ResourcesComponent.Instance.LoadGameObject(
				AssetBundleHelper.ToABExtension(UIType.TipChangeCanvas), UIType.TipChangeCanvas);
			
			UI ui = ObjectFactory.Create<UI, GameObject>(go,false);
			ui.AddComponent<TipChangeCanvasComponent>();
			return ui;
		}
	}
}
