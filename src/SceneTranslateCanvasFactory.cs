/*
 * Registered for UIType.SceneTranslateCanvas: loads that prefab by its ToABExtension name through
 * ResourcesComponent, wraps it in a UI entity and attaches SceneTranslateCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactoryAttribute(UIType.SceneTranslateCanvas)]
    public class SceneTranslateCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ETModel.ResourcesComponent.Instance.LoadGameObject(UIType.SceneTranslateCanvas.ToABExtension(), UIType.SceneTranslateCanvas), true);
            var SceneTranslateCanvasComponent = ui.AddComponent<SceneTranslateCanvasComponent>();
            return ui;
        }
    }
}
