/*
 * Handles the LoadScene_MagicGarden event by showing the three gameplay canvases, loading the
 * scene audio and placing the local role. If the current task's map is this scene, navigation
 * toward its point starts.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 魔法花园
    /// </summary>
    [Event("LoadScene_MagicGarden")]
    public class Event_LoadScene_MagicGarden : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);
            AudioOptionComponent.Instance.LoadSceneAudioReference("Audio_MagicGarden".ToABExtension()
                 , "Audio_MagicGarden");

            SceneComponent.Instance.CreateSceneLocalRole();

            // Zero means no active task. Otherwise the role's target is (task X, 0, task Y), set
            // only after CreateSceneLocalRole has placed the role.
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
