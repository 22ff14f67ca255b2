/*
 * Registered as the "NPCFuBenCanvas" UI factory: it loads that prefab from its asset bundle, wraps
 * it in a UI entity and attaches NPCFuBenCanvasComponent.
 */
using ETModel;

namespace ETHotfix
{
    [UIFactory("NPCFuBenCanvas")]
    public class NPCFuBenCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            var obj = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("NPCFuBenCanvas"), "NPCFuBenCanvas");
            UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(obj, true);
            ui.AddComponent<NPCFuBenCanvasComponent>();
            return ui;
        }
    }
}
