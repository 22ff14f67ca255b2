using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Loads the panel prefab from its bundle and attaches the character panel logic.
    /// </summary>
    [UIFactoryAttribute(UI_NAME.RoleInfoCanvas)]
    public class RoleInfoCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ETModel.ResourcesComponent.Instance.LoadGameObject(UI_NAME.RoleInfoCanvas.ToABExtension(), UI_NAME.RoleInfoCanvas), true);
            var RoleInfoCanvasComponent = ui.AddComponent<RoleInfoCanvasComponent>();
            return ui;
        }
    }
}
