/*
 * Builds the NPCReductionCanvas UI by loading its prefab from the asset bundle, wrapping it in a
 * UI entity and adding NPCReductionCanvasComponent, so the returned UI carries the reduction panel
 * logic.
 */
using ETModel;
using UnityEngine;


namespace ETHotfix
{
    [UIFactory(UIType.NPCReductionCanvas)]
    public class NPCReductionCanvasComponentFactory : IUGUIFactory
    {

        public UI Create()
        {
            GameObject bundleGameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension("NPCReductionCanvas"), "NPCReductionCanvas");
            UI ui = ObjectFactory.Create<UI, GameObject>(bundleGameObject);
            ui.AddComponent<NPCReductionCanvasComponent>();
            return ui;
        }
    }
}
