/*
 * Loads the WarAllianceCanvas prefab from its asset bundle, wraps it in a UI, and attaches the
 * canvas component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// The attribute key matches the bundle and asset name that Create loads.
    /// </summary>
    [UIFactory("WarAllianceCanvas")]
    public class WarAllianceCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("WarAllianceCanvas"), "WarAllianceCanvas"), true);
            
            ui.AddComponent<WarAllianceCanvasComponent>();
            return ui;
        }
    }
}
