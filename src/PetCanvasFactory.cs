/*
 * Builds the PetCanvas UI: loads its prefab from its asset bundle, wraps it in a UI entity, and
 * adds the model component ahead of the panel component that looks it up.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// 使用工厂模式统一创建这个对象
	/// </summary>
	[UIFactory("PetCanvas")]
	public class PetCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.PetCanvas), UIType.PetCanvas);
			UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject);
			ui.AddComponent<PetCanvasModelComponent>();
			ui.AddComponent<PetCanvasComponent>();
			return ui;
		}
	}
}
