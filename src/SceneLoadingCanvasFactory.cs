/*
 * Registered for UIType.SceneLoadingCanvas: loads that prefab by its ToABExtension name through
 * ResourcesComponent, wraps it in a UI entity and attaches SceneLoadingCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactoryAttribute(UIType.SceneLoadingCanvas)]
    public class SceneLoadingCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ETModel.ResourcesComponent.Instance.LoadGameObject(UIType.SceneLoadingCanvas.ToABExtension(), UIType.SceneLoadingCanvas), true);
            var SceneLoadingCanvasComponent = ui.AddComponent<SceneLoadingCanvasComponent>();
            return ui;
        }
    }
}
