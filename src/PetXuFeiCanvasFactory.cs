/*
 * Builds the PetXuFeiCanvas UI: loads the prefab named by UIType.PetXuFeiCanvas from its asset
 * bundle, wraps it in a UI entity and attaches PetXuFeiCanvasComponent.
 */
using ETModel;
using UnityEngine.UI;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.PetXuFeiCanvas)]
    public class PetXuFeiCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.
                LoadGameObject(AssetBundleHelper.ToABExtension(ETHotfix.UIType.PetXuFeiCanvas),
                ETHotfix.UIType.PetXuFeiCanvas), true);
            ui.AddComponent<PetXuFeiCanvasComponent>();
            return ui;
        }
    }
}
