/*
 * Handles the LoadScene_LostTower event by showing the three gameplay canvases, loading the scene
 * audio and placing the local role. When the active task belongs to this scene, the role is then
 * sent toward that task's point.
 */
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// 失落城堡
    /// </summary>
    [Event("LoadScene_LostTower")]
    public class Event_LoadScene_LostTower : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI(UIType.DamageCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.HUDCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.MainCanvas);
            AudioOptionComponent.Instance.LoadSceneAudioReference("Audio_LostTower".ToABExtension()
                , "Audio_LostTower");
            SceneComponent.Instance.CreateSceneLocalRole();
            // The task is only followed when its TypeId, named as a MapNames value, equals
            // CurSceneName. Its X and Y become world x and z.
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
