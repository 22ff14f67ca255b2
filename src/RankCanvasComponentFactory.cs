/*
 * Builds the RankCanvas UI by loading the prefab named by UIType.RankCanvas from its asset bundle,
 * wrapping it in a UI entity and attaching RankCanvasComponent.
 */
using UnityEngine;
using ETModel;
using UnityEngine.UI;

namespace ETHotfix
{
    [UIFactory(UIType.RankCanvas)]
    public class RankCanvasComponentFactory : IUGUIFactory
    {
        public UI Create()
        {          
                UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.RankCanvas),
                    UIType.RankCanvas), true);
                ui.AddComponent<RankCanvasComponent>();
                return ui;
        }
    }
}
