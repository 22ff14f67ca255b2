/*
 * Builds the trade window: it loads the prefab named after SceneEnum.ExchangeCanvas from its asset
 * bundle, instantiates it, wraps it in a UI entity and attaches ExchangeCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("ExchangeCanvas")]
    public class ExchangeCanvasFactory: IUGUIFactory
    {
        public UI Create()
        {
            GameObject bundleGameObject = (GameObject)(GlobalComponent.Instance.Resources.Load(AssetBundleHelper.ToABExtension(UGUIHelper.ConvertToPrefabName(SceneEnum.ExchangeCanvas))));
            GameObject go = UnityEngine.Object.Instantiate(bundleGameObject);
            UI ui = ObjectFactory.Create<UI, GameObject>(go);
            ui.AddComponent<ExchangeCanvasComponent>();
            return ui;
        }
    }
}
