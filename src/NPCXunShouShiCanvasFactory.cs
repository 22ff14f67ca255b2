/*
 * Builds the NPCXunShouShiCanvas UI: it loads the prefab of that name from its asset bundle, wraps
 * it in a UI object and attaches NPCXunShouShiCanvasComponent.
 */
namespace ETHotfix
{
    [ETModel.UIFactory("NPCXunShouShiCanvas")]
    public class NPCXunShouShiCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            // 加载UI预制体
            UnityEngine.GameObject prefab = ETModel.ResourcesComponent.Instance.LoadGameObject(
                ETModel.AssetBundleHelper.ToABExtension("NPCXunShouShiCanvas"),
                "NPCXunShouShiCanvas");
            // 挂在节点脚本
            UI uiPath = ObjectFactory.Create<UI, UnityEngine.GameObject>(prefab, true);
            uiPath.AddComponent<NPCXunShouShiCanvasComponent>();
            return uiPath;
        }
    }
}
