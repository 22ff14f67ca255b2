using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Registers this factory under the "XinShouTasksCanvas" key so the UI system can build the
    /// panel by that name.
    /// </summary>
    [UIFactory("XinShouTasksCanvas")]
    public class XinShouTasksCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.XinShouTasksCanvas), UIType.XinShouTasksCanvas);
            // The loaded prefab becomes the UI's panel; the component is added afterwards so its
            // Awake can reach that panel.
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, false);
            ui.AddComponent<XinShouTasksCanvasComponent>();
            return ui;
        }
    }
}
