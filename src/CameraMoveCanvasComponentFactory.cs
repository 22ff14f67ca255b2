/*
 * Builds the camera-adjust UI by loading its prefab from the bundle named after the UI type and
 * attaching CameraMoveCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.CameraMoveCanvas)]
	public class CameraMoveCanvasComponentFactory : IUGUIFactory
	{
		public UI Create()
		{
			UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.CameraMoveCanvas), UIType.CameraMoveCanvas));
			ui.AddComponent<CameraMoveCanvasComponent>();
			return ui;
		}
	}
}
