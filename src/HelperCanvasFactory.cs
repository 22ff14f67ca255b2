/*
 * Registered by attribute for the helper UI type, this factory loads that panel's prefab, wraps it
 * in a UI and attaches the helper component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.HelperCanvas)]
    public class HelperCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.HelperCanvas), UIType.HelperCanvas), true);

            ui.AddComponent<HelperCanvasComponent>();

            return ui;
        }
    }
}
