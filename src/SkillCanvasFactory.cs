/*
 * Registered for UIType.SkillCanvas, it loads that prefab from its asset bundle, wraps it as a UI
 * and attaches SkillCanvasComponent, whose Awake builds the panel.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory(UIType.SkillCanvas)]
    public class SkillCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.SkillCanvas), UIType.SkillCanvas), true);
            ui.AddComponent<SkillCanvasComponent>();
            return ui;
        }
    }
}
