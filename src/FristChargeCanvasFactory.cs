/*
 * Registered by attribute for the first-charge UI type, this factory loads that panel's prefab
 * from its asset bundle, wraps it in a UI and attaches the panel component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.FristChargeCanvas)]
    public class FristChargeCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.FristChargeCanvas), UIType.FristChargeCanvas), true);

            ui.AddComponent<FristChargeCanvasComponent>();

            return ui;
        }
    }
}
