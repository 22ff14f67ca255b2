/*
 * Builds the announcement UI by loading its prefab from the bundle named after the UI type and
 * attaching AnnouncementCanvasComponent.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [UIFactory(UIType.AnnouncementCanvas)]
    public class AnnouncementCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.Create<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(UIType.AnnouncementCanvas), UIType.AnnouncementCanvas), false);
            ui.AddComponent<AnnouncementCanvasComponent>();
            return ui;
        }
    }
}
