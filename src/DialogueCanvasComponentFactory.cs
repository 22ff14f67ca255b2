/*
 * Builds the DialogueCanvas UI by loading its prefab from the asset bundle, wrapping it in a UI
 * entity and attaching DialogueCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("DialogueCanvas")]
    public class DialogueCanvasComponentFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ETModel.ResourcesComponent.Instance.LoadGameObject(ETModel.AssetBundleHelper.ToABExtension("DialogueCanvas"), "DialogueCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject, true);
            ui.AddComponent<DialogueCanvasComponent>();
            return ui;
        }
    }
}
