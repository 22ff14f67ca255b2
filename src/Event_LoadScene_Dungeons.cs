/*
 * Handler for "LoadScene_Dungeons": performs the same canvas, audio and local-role setup as the
 * other map handlers, then sends the role toward the current task's point.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [Event("LoadScene_Dungeons")]
    public class Event_LoadScene_Dungeons : AEvent
    {
        public override void Run()
        {
            UGUIComponent.Instance.VisibleUI("DamageCanvas");
            UGUIComponent.Instance.VisibleUI("HUDCanvas");
            UGUIComponent.Instance.VisibleUI("MainCanvas");
            AudioOptionComponent.Instance.LoadSceneAudioReference(AssetBundleHelper.ToABExtension("Audio_Dungeons"), "Audio_Dungeons");
            SceneComponent.Instance.CreateSceneLocalRole();
            // A currTaskId of 0 means no task; otherwise the task's TypeId, cast to MapNames, must
            // name the current scene before LocalRole, created just above, navigates to (X, 0, Y).
            if (GlobalDataManager.currTaskId != 0)
            {
                Config_Task task = ConfigComponent.Instance.GetItem <Config_Task>(GlobalDataManager.currTaskId);
                if (((MapNames)task.TypeId).ToString() == SceneComponent.Instance.CurSceneName)
                {
                    UnitEntityComponent.Instance.LocalRole.GetComponent<RoleMoveComponent>().NavTarget(new Vector3(task.X, 0, task.Y));
                }
            }
        }
    }
}
