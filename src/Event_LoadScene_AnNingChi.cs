/*
 * Handler for the "LoadScene_AnNingChi" event raised by Event_SceneLoadCompleted: calls VisibleUI
 * for the damage, HUD and main canvases, loads the Audio_AnNingChi scene audio, then creates the
 * local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_AnNingChi")]
    public class Event_LoadScene_AnNingChi : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_AnNingChi"), "Audio_AnNingChi");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
