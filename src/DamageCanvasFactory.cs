/*
 * Builds the "DamageCanvas" UI. It loads its prefab from the matching asset bundle, wraps it in a
 * UI entity and attaches DamageCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("DamageCanvas")]
    public class DamageCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject prefab = ResourcesComponent.Instance.LoadGameObject
                (AssetBundleHelper.ToABExtension(SceneEnum.DamageCanvas.ToString()), SceneEnum.DamageCanvas.ToString());
            UI DamageCanvas = ObjectFactory.Create<UI, GameObject>(prefab);

            DamageCanvas.AddComponent<DamageCanvasComponent>();

            return DamageCanvas;
        }
    }
}
