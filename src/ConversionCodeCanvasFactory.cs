/*
 * Builds the "ConversionCodeCanvas" UI. It loads the prefab from the asset bundle of the same
 * name, wraps it in a UI entity created with a false flag, and attaches
 * ConversionCodeCanvasComponent.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("ConversionCodeCanvas")]
    public class ConversionCodeCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject prefab = ResourcesComponent.Instance.LoadGameObject
                (AssetBundleHelper.ToABExtension(SceneEnum.ConversionCodeCanvas.ToString()), SceneEnum.ConversionCodeCanvas.ToString());
            UI chooseServerCanvas = ObjectFactory.Create<UI, GameObject>(prefab,false);

            chooseServerCanvas.AddComponent<ConversionCodeCanvasComponent>();

            return chooseServerCanvas;
        }
    }
}
