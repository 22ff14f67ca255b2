/*
 * Handler for the "LoadScene_DarkForest" event raised by Event_SceneLoadCompleted: calls VisibleUI
 * for the damage, HUD and main canvases, loads the Audio_DarkForest scene audio, then creates the
 * local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_DarkForest")]
    public class Event_LoadScene_DarkForest : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_DarkForest"), "Audio_DarkForest");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
