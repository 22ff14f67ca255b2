/*
 * Registered by attribute for the HUD UI type, this factory loads that canvas prefab, wraps it in
 * a UI and attaches the HUD component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.HUDCanvas)]
    public class HUDCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.HUDCanvas), UIType.HUDCanvas), true);

            ui.AddComponent<HUDCanvasComponent>();

            return ui;
        }
    }
}
