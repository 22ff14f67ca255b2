/*
 * Builds the ChouJiang canvas by loading its prefab from the asset bundle named after the UI type,
 * wrapping it in a UI entity and attaching ChouJiangCanvasComponent.
 */
using ETModel;
using Assets.Hotfix.Miracle.Common.DataComponent;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
	[UIFactory(UIType.ChouJiangCanvas)]
	public class ChouJiangCanvasFactory : IUGUIFactory
	{
		public UI Create()
		{
			GameObject bundleGameObject = ((GameObject)ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.ChouJiangCanvas),UIType.ChouJiangCanvas));
			UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, true);
			ui.AddComponent<ChouJiangCanvasComponent>();
			return ui;
		}
	}
}
