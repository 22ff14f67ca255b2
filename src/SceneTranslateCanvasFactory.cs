using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Loads the teleport menu prefab from its bundle and attaches its component.
    /// </summary>
    [UIFactoryAttribute(UI_NAME.SceneTranslateCanvas)]
    public class SceneTranslateCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ETModel.ResourcesComponent.Instance.LoadGameObject(UI_NAME.SceneTranslateCanvas.ToABExtension(), UI_NAME.SceneTranslateCanvas), true);
            var SceneTranslateCanvasComponent = ui.AddComponent<SceneTranslateCanvasComponent>();
            return ui;
        }
    }
}
