/*
 * Loads the KnapsackCanvas prefab from its asset bundle, adds a UILocationComponent to the
 * GameObject, wraps it in a UI entity and attaches HKnapsackCanvasComponent.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UIFactory("KnapsackCanvas")]
    public class KnapsackCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject bag = ResourcesComponent.Instance.LoadGameObject("knapsackcanvas.unity3d",
                    "KnapsackCanvas");
            bag.AddComponent<UILocationComponent>();
            UI ui = ObjectFactory.Create<UI, GameObject>(bag);
            ui.AddComponent<HKnapsackCanvasComponent>();
            return ui;
        }
    }
}
