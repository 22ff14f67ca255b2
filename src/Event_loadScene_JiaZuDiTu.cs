/*
 * Handles the LoadScene_JiaZuDiTu event by requesting the family list, showing the gameplay
 * canvases and placing the local role.
 */
using ETModel;
namespace ETHotfix
{
    [Event("LoadScene_JiaZuDiTu")]
    public class Event_LoadScene_JiaZuDiTu : AEvent
    {
        public override void Run()
        {
            SessionComponent.Instance.SendMessage(new Request_Family_List_28401());
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);
            SceneComponent.Instance.CreateSceneLocalRole();
            // Sent after CreateSceneLocalRole so that LocalRole exists and its Id can be sent as
            // EntityUUID.
            SessionComponent.Instance.SendMessage(new Request_Player_Family_Info_28417()
            {
                EntityUUID = UnitEntityComponent.Instance.LocalRole.Id
            });
        }
    }
}
