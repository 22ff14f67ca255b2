/*
 * Registered by attribute for the game-set UI type, this factory loads that panel's prefab from
 * its asset bundle, wraps it in a UI and attaches the options component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.GameSetCanvas)]
    public class GameOptionsCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.GameSetCanvas), UIType.GameSetCanvas), true);

            ui.AddComponent<GameOptionsCanvasComponent>();

            return ui;
        }
    }
}
