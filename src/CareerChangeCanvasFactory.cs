/*
 * Builds the career-change UI by loading its prefab from the bundle named after the UI type and
 * attaching CareerChangeCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.CareerChangeCanvas)]
	public class CareerChangeCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.CareerChangeCanvas), UIType.CareerChangeCanvas));
			ui.AddComponent<CareerChangeCanvasComponent>();
			return ui;
		}
	}
}
