using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Builds the attribute points popup from its asset bundle and attaches its logic component.
	/// </summary>
	[UIFactory(CanvasName.AddRoleAttributeCanvas)]
	public class AddRoleAttributeCanvasComponentFactory : IUGUIFactory
	{
		public UI Create()
		{
			UI ui = ObjectFactory.AddComponent<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(CanvasName.AddRoleAttributeCanvas), CanvasName.AddRoleAttributeCanvas));
			ui.AddComponent<AddRoleAttributeCanvasComponent>();
			return ui;
		}
	}
}
