/*
 * Loads the NPCShopCanvas prefab from its asset bundle, wraps it in a UI object, and adds the
 * NPCShopCanvasComponent that drives the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;

namespace ETHotfix
{
    [UIFactoryAttribute(UIType.NPCShopCanvas)]
    public class NPCShopCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject("NPCShopCanvas".ToABExtension(), UIType.NPCShopCanvas);
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject,true);
            ui.AddComponent<NPCShopCanvasComponent>();
            return ui;
        }
    }
}
