/*
 * Builds the OnHookSettingCanvas UI by loading its prefab from the asset bundle, wrapping it in a
 * UI entity and attaching the settings component.
 */
using ETModel;

namespace ETHotfix
{
	[UIFactory(UIType.OnHookSettingCanvas)]
    public class OnHookSettingCanvasFactory : IUGUIFactory
    {
        public UI Create()
        {
			UI ui = ObjectFactory.Create<UI, UnityEngine.GameObject>(ResourcesComponent.Instance.LoadGameObject(UIType.OnHookSettingCanvas.ToABExtension(), UIType.OnHookSettingCanvas), true);
			ui.AddComponent<OnHookSettingCanvasComponent>();
			return ui;
        }
    }
}
