using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Builds the camera settings panel and attaches its logic component.
	/// </summary>
	[UIFactory(CanvasName.CameraMoveCanvas)]
	public class CameraMoveCanvasComponentFactory : IUGUIFactory
	{
		public UI Create()
		{
			UI ui = ObjectFactory.AddComponent<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(CanvasName.CameraMoveCanvas), CanvasName.CameraMoveCanvas));
			ui.AddComponent<CameraMoveCanvasComponent>();
			return ui;
		}
	}
}
