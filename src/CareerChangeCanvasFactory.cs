using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Builds the class-change quest panel and attaches its logic component.
	/// </summary>
	[UIFactory(CanvasName.CareerChangeCanvas)]
	public class CareerChangeCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			UI ui = ObjectFactory.AddComponent<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(CanvasName.CareerChangeCanvas), CanvasName.CareerChangeCanvas));
			ui.AddComponent<CareerChangeCanvasComponent>();
			return ui;
		}
	}
}
