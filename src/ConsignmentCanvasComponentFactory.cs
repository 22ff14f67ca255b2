/*
 * Builds the UI registered as "ConsignmentCanvas_1". It loads the ConsignmentCanvas prefab from
 * its asset bundle, wraps it in a UI entity and attaches ConsignmentCanvasComponent before
 * returning it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("ConsignmentCanvas_1")]
    public class ConsignmentCanvasComponentFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject prefab = ResourcesComponent.Instance.LoadGameObject
                (AssetBundleHelper.ToABExtension(SceneEnum.ConsignmentCanvas.ToString()), SceneEnum.ConsignmentCanvas.ToString());
            UI ConsignmentCanvas = ObjectFactory.Create<UI, GameObject>(prefab);

            ConsignmentCanvas.AddComponent<ConsignmentCanvasComponent>();

            return ConsignmentCanvas;
        }
    }
}
