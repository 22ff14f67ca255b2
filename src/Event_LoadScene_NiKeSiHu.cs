/*
 * Handles the LoadScene_NiKeSiHu event by showing the damage, HUD and main canvases and then
 * placing the local role, with no audio or task step.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 尼科斯湖
    /// </summary>
    [Event("LoadScene_NiKeSiHu")]
    public class Event_LoadScene_NiKeSiHu : AEvent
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
