/*
 * Handler for the "LoadScene_DeathDesert" event raised by Event_SceneLoadCompleted: calls
 * VisibleUI for the damage, HUD and main canvases, loads the Audio_DeathDesert scene audio, then
 * creates the local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_DeathDesert")]
    public class Event_LoadScene_DeathDesert : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_DeathDesert"), "Audio_DeathDesert");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
