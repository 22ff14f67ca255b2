/*
 * Handles the LoadScene_IceWindValley event by showing the damage, HUD and main canvases, loading
 * this scene's audio and placing the local role. If a task is active and its map is the current
 * scene, the role also starts navigating toward the task point.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LoadScene_IceWindValley")]
    public class Event_LoadScene_IceWindValley : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);
            AudioOptionComponent.Instance.LoadSceneAudioReference("Audio_IceWindValley".ToABExtension()
                , "Audio_IceWindValley");
            SceneComponent.Instance.CreateSceneLocalRole();

            // A task id of 0 means no task, so navigation is skipped. Task X and Y become world x
            // and z, with y left at 0.
            if (GlobalDataManager.currTaskId != 0)
            {
                Config_Task taskconf = ConfigComponent.Instance.GetItem<Config_Task>(GlobalDataManager.currTaskId);
                if (((MapNames)taskconf.TypeId).ToString() == SceneComponent.Instance.CurSceneName)
                {
                    UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().NavTarget(
                        new UnityEngine.Vector3(taskconf.X, 0, taskconf.Y));
                }
            }
        }
    }
}
