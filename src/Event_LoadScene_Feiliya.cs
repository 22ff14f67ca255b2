/*
 * Handler for "LoadScene_Feiliya": calls VisibleUI for the three gameplay canvases and creates the
 * local role, with no scene audio loaded.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_Feiliya")]
    public class Event_LoadScene_Feiliya : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
