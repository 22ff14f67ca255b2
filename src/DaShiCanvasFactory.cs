/*
 * Builds the DaShiCanvas UI by loading its prefab from the asset bundle, wrapping it in a UI
 * entity and attaching DaShiCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("DaShiCanvas")]
    public class DaShiCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("DaShiCanvas"), "DaShiCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, true);
            ui.AddComponent<DaShiCanvasComponent>();
            return ui;
        }
    }
}
