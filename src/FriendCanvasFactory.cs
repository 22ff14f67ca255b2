using ETModel;
using Assets.Hotfix.Miracle.Common.DataComponent;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Registers the friends canvas factory under UIType.FriendCanvas.
	/// </summary>
	[UIFactory(UIType.FriendCanvas)]
	public class FriendCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			GameObject bundleGameObject = ((GameObject)ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.FriendCanvas),UIType.FriendCanvas));
			UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, true);
			ui.AddComponent<FriendCanvasComponent>();
			return ui;
		}
	}
}
