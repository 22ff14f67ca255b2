/*
 * Builds the confirm dialog by loading the ConfirmCanvas game object, wrapping it in a UI entity
 * and attaching ConfirmCanvasComponent.
 */
using UnityEngine;
using ETModel;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    [UIFactory("ConfirmCanvas")]
    public class ConfirmCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject cgo = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("ConfirmCanvas"), "ConfirmCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(cgo, true);

            // Attached before returning, so callers get the UI with this component in place.
            ui.AddComponent<ConfirmCanvasComponent>();

            return ui;
        }
    }
}
