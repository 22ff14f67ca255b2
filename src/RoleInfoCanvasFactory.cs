/*
 * Registered for UIType.RoleInfoCanvas: loads that prefab by its ToABExtension name through
 * ResourcesComponent, wraps it in a UI entity and attaches RoleInfoCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactoryAttribute(UIType.RoleInfoCanvas)]
    public class RoleInfoCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ETModel.ResourcesComponent.Instance.LoadGameObject(UIType.RoleInfoCanvas.ToABExtension(), UIType.RoleInfoCanvas), true);
            var RoleInfoCanvasComponent = ui.AddComponent<RoleInfoCanvasComponent>();
            return ui;
        }
    }
}
