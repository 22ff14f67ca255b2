/*
 * Handler for the "LoadScene_CityOfSky" event raised by Event_SceneLoadCompleted: calls VisibleUI
 * for the damage, HUD and main canvases, loads the Audio_CityOfSky scene audio, then creates the
 * local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_CityOfSky")]
    public class Event_LoadScene_CityOfSky : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_CityOfSky"), "Audio_CityOfSky");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
