/*
 * Handles the LoadScene_XueSeChengBao event by showing the three gameplay canvases and setting the
 * main camera's far clip plane to 250 units before placing the local role.
 */
using ETModel;

namespace ETHotfix
{
     
    /// <summary>
    /// 血色城堡
    /// </summary>
    [Event("LoadScene_XueSeChengBao")]
    public class Event_LoadScene_XueSeChengBao : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);

            CameraComponent.Instance.MainCamera.farClipPlane = 250;

            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
