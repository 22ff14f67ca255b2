using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Registered under TipChangeCanvas so the UI system can build this prompt by name.
	/// </summary>
	[UIFactory(ContainerNames.TipChangeCanvas)]
	public class TipChangeCanvasFactory:IUGUIFactory
	{
		public UI Create()
		{
			GameObject go = ResourcesComponent.Instance.LoadGameObject(
				AssetBundleHelper.ToABExtension(ContainerNames.TipChangeCanvas), ContainerNames.TipChangeCanvas);
			
			// Same pattern as the other factories: load the bundle prefab, then attach the
			// controller.
			UI ui = ComponentFactory.Create<UI, GameObject>(go,false);
			ui.AddComponent<TipChangeCanvasComponent>();
			return ui;
		}
	}
}
