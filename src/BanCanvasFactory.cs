/*
 * Loads the ban canvas prefab from the asset bundle named after UIType.BanCanvas, wraps it in a UI
 * entity and attaches BanCanvasComponent, whose Awake wires the buttons. BanType holds the string
 * keys that the component's OnVisible switches on.
 */
using ETModel;

namespace ETHotfix
{
	[UIFactory(UIType.BanCanvas)]
	public class BanCanvas : IUGUIFactory
	{
		public UI Create()
		{
			var bundleGameObject = ((UnityEngine.GameObject)ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.BanCanvas),UIType.BanCanvas));
			UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(bundleGameObject, true);
			ui.AddComponent<BanCanvasComponent>();
			return ui;
		}
	}

	public class BanType
	{
		/// <summary>
		/// Callers must pass these exact strings as the first show argument. The comparison is
		/// case-sensitive, so "Kicked" must keep its capital K.
		/// </summary>
		public const string LOGIN = "login";
		public const string SCENE = "scene";
		public const string OFFLINE = "offline";
		public const string QUIT_GAME = "quitgame";
		public const string Kicked = "Kicked";
	}
}
