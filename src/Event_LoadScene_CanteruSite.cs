/*
 * Handler for the "LoadScene_CanteruSite" event raised by Event_SceneLoadCompleted: calls
 * VisibleUI for the damage, HUD and main canvases, loads the Audio_CanteruSite scene audio, then
 * creates the local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_CanteruSite")]
    public class Event_LoadScene_CanteruSite : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_CanteruSite"), "Audio_CanteruSite");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
