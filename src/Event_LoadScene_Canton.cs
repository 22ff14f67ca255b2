/*
 * Handler for the "LoadScene_Canton" event raised by Event_SceneLoadCompleted: calls VisibleUI for
 * the damage, HUD and main canvases, loads the Audio_Canton scene audio, then creates the local
 * role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_Canton")]
    public class Event_LoadScene_Canton : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_Canton"), "Audio_Canton");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
