/*
 * Builds the family NPC window by loading its prefab, wrapping it in a UI entity and attaching
 * JiaZuNPCCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.JiaZuNPCCanvas)]
	public class JiaZuNPCCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			var go = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.JiaZuNPCCanvas), UIType.JiaZuNPCCanvas);
			var ui = ObjectFactory.Create<UI, GameObject>(go);
			ui.AddComponent<JiaZuNPCCanvasComponent>();
			return ui;
		}
	}
}
