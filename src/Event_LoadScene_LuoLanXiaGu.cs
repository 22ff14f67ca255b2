/*
 * Handles the LoadScene_LuoLanXiaGu event by showing the damage, HUD and main canvases and then
 * placing the local role, with no audio or task step.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 洛兰峡谷
    /// </summary>
    [Event("LoadScene_LuoLanXiaGu")]
    public class Event_loadScene_LuoLanXiaGu : AEvent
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
