/*
 * Handles the LoadScene_Noria event by showing the gameplay canvases, loading the Noria audio and
 * placing the local role. It then sends the role toward an active task's point when that task's
 * map matches the current scene.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 诺利亚
    /// </summary>
    [Event("LoadScene_Noria")]
    public class Event_LoadScene_Noria : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);

            AudioOptionComponent.Instance.LoadSceneAudioReference("Audio_Noria".ToABExtension()
                , "Audio_Noria");

            SceneComponent.Instance.CreateSceneLocalRole();

            // Task navigation runs after role creation because it reads LocalRole's
            // RoleMoveComponent. Config Y is used as world z.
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
