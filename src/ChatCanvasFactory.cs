/*
 * Builds the chat canvas: loads its prefab from the asset bundle named after the UI type, wraps it
 * in a UI entity and attaches BackgroundComponent to drive the panel.
 */
using UnityEngine;

using ETModel;



namespace ETHotfix

{

    [UIFactory(UIType.ChatCanvas)]

    public class ChatCanvasFactory : IUGUIFactory

    {

        public UI Create()

        {

            GameObject bundleGameObject = ETModel.ResourcesComponent.Instance.LoadGameObject(UIType.ChatCanvas.ToABExtension(), UIType.ChatCanvas);

            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, true);

            ui.AddComponent<BackgroundComponent>();

            return ui;

        }

    }

}
