/*
 * Handler for the "LoadScene_CityOfFrost" event raised by Event_SceneLoadCompleted: calls
 * VisibleUI for the damage, HUD and main canvases, loads the Audio_CityOfFrost scene audio, then
 * creates the local role.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_CityOfFrost")]
    public class Event_LoadScene_CityOfFrost : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_CityOfFrost"), "Audio_CityOfFrost");
            SceneComponent.Instance.CreateSceneLocalRole();
        }
    }
}
