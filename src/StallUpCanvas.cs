/*
 * Registered for UIType.StallUpCanvas, it loads that prefab from its asset bundle, wraps it as a
 * UI and attaches StallUpCanvasComponent before returning it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.StallUpCanvas)]
    public class StallUpCanvas : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.StallUpCanvas), UIType.StallUpCanvas), true);
            ui.AddComponent<StallUpCanvasComponent>();
            return ui;
        }
    }
}
