/*
 * Builds the character selection canvas: loads its prefab from the bundle named after the UI type,
 * wraps it in a UI entity and attaches ChooseRoleCanvasComponent, whose Awake spawns the roles.
 */
using UnityEngine;

using ETModel;



namespace ETHotfix

{

    [UIFactory(UIType.ChooseRoleCanvas)]

    public class ChooseRoleCanvasFactory : IUGUIFactory

    {

        public UI Create()

        {

            GameObject bundleGameObject = ETModel.ResourcesComponent.Instance.LoadGameObject(UIType.ChooseRoleCanvas.ToABExtension(), UIType.ChooseRoleCanvas);

            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, true);

            ui.AddComponent<ChooseRoleCanvasComponent>();

            return ui;

        }

    }

}
