/*
 * Builds the attribute-entry UI by loading its prefab from the asset bundle named after the UI
 * type, wrapping it in a UI entity and attaching AddRoleAttributeCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.AddRoleAttributeCanvas)]
	public class AddRoleAttributeCanvasComponentFactory : IUGUIFactory
	{
		public UI Create()
		{
			UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.AddRoleAttributeCanvas), UIType.AddRoleAttributeCanvas));
			ui.AddComponent<AddRoleAttributeCanvasComponent>();
			return ui;
		}
	}
}
