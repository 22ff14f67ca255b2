/*
 * Handles the LoadScene_Water event by showing the damage, HUD and main canvases and then placing
 * the local role, with no audio or task step.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 水上城
    /// </summary>
    [Event("LoadScene_Water")]
    public class Event_LoadScene_Water : AEvent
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
