/*
 * Handler for the "LoadScene_Atlantis" event raised by Event_SceneLoadCompleted: calls VisibleUI
 * for the damage, HUD and main canvases, loads the Audio_Atlantis scene audio, then creates the
 * local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_Atlantis")]
    public class Event_LoadScene_Atlantis : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_Atlantis"), "Audio_Atlantis");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
