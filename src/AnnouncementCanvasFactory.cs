using ETModel;
using UnityEngine;
namespace ETHotfix
{
    /// <summary>
    /// Builds the announcement canvas; the extra false argument is passed to the UI creation,
    /// unlike the other factories.
    /// </summary>
    [UIFactory(CanvasName.AnnouncementCanvas)]
    public class AnnouncementCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
            UI ui = ObjectFactory.AddComponent<UI, GameObject>(ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(CanvasName.AnnouncementCanvas), CanvasName.AnnouncementCanvas), false);
            ui.AddComponent<AnnouncementCanvasComponent>();
            return ui;
        }
    }
}
