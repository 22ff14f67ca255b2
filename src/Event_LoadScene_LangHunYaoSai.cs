/*
 * Handles the LoadScene_LangHunYaoSai event by showing the damage, HUD and main canvases and
 * placing the local role, with no scene audio or task navigation.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_LangHunYaoSai")]
    public class Event_LoadScene_LangHunYaoSai : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);

            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
