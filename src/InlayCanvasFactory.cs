/*
 * Builds the InlayCanvas UI by loading its prefab from the asset bundle, wrapping it in a UI
 * entity and attaching InlayCanvasComponent before returning it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.InlayCanvas)]
    public class InlayCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("InlayCanvas"),"InlayCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject);
            ui.AddComponent<InlayCanvasComponent>();
            return ui;
        }
    }
}
