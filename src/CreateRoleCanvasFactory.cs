/*
 * Builds the "CreateRoleCanvas" UI from its prefab. It adds RenderTextureComponent before
 * CreateRoleCanvasComponent because the latter's Awake fetches that component from the same UI.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [UIFactory("CreateRoleCanvas")]
    public class CreateRoleCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            GameObject gameObj = ResourcesComponent.Instance.LoadGameObject
                     (AssetBundleHelper.ToABExtension(SceneEnum.CreateRoleCanvas.ToString()), SceneEnum.CreateRoleCanvas.ToString());
            UI ui = ObjectFactory.Create<UI, GameObject>(gameObj);
            ui.AddComponent<RenderTextureComponent>();
            ui.AddComponent<CreateRoleCanvasComponent>();
            return ui;
        }
    }
}
