/*
 * Builds the server-choice UI: it loads the ChooseServerCanvas prefab from its asset bundle, wraps
 * it in a UI entity and attaches ChooseServerCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.ChooseServerCanvas)]
    public class ChooseServerCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(UIType.ChooseServerCanvas.ToABExtension(), UIType.ChooseServerCanvas);
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, false);
            ui.AddComponent<ChooseServerCanvasComponent>();
            return ui;
        }
    }
}
