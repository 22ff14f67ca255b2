using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Loads the loading-screen prefab from its bundle and attaches its component.
    /// </summary>
    [UIFactoryAttribute(UI_NAME.SceneLoadingCanvas)]
    public class SceneLoadingCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ETModel.ResourcesComponent.Instance.LoadGameObject(UI_NAME.SceneLoadingCanvas.ToABExtension(), UI_NAME.SceneLoadingCanvas), true);
            var SceneLoadingCanvasComponent = ui.AddComponent<SceneLoadingCanvasComponent>();
            return ui;
        }
    }
}
