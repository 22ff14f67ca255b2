/*
 * Registered as the "MessageRequestingCanvas" UI factory: it loads the prefab of the same name
 * from its asset bundle, wraps it in a UI entity and attaches MessageRequestingCanvasComponent.
 */
using ETModel;

namespace ETHotfix
{
    [UIFactory("MessageRequestingCanvas")]
    public class MessageRequestingCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            var obj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("MessageRequestingCanvas"), "MessageRequestingCanvas");
            UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(obj, true);
            ui.AddComponent<MessageRequestingCanvasComponent>();
            return ui;
        }
    }
}
