/*
 * Drives the scene loading screen. A float LOAD_SCENE_PROGRESS event fills the slider and writes
 * the value as a whole percentage. Showing the screen resets it to zero, jumps it to 80 percent
 * and locks role movement; hiding it unlocks movement.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class SceneLoadingCanvasComponent : Component, IAwake, IStart, IUGUIStatus
    {
        Slider slider;
        Text text_progress;

        public void Awake()
        {
            MonoReference mono = this.GetParent<UI>().Panel.GetMonoReference();
            slider = mono.GetGameObject("Slider").gameObject.GetComponent<Slider>();
            text_progress = mono.GetText("Handle");

            Game.EventManager.AddEventHandler<float>(EventTypeId.LOAD_SCENE_PROGRESS, LoadSceneProgress);
        }

        public void Start()
        {
        }
        void LoadSceneProgress(float progress)
        {
            slider.value = progress;
            // Progress is a fraction from 0 to 1. For example, 0.8 sets the slider to 0.8 and the
            // text to 80%, and the int cast drops any fraction of a percent.
            text_progress.text = string.Format("{0}%", (int)(slider.value * 100f));
        }

        void LoadSceneProgress(int progress)
        {
            slider.value = progress;
            text_progress.text = string.Format("{0}%", (int)slider.value);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Removes the same float handler that Awake added, so later progress events no longer
            // reach this slider.
            Game.EventManager.RemoveEventHandler<float>(EventTypeId.LOAD_SCENE_PROGRESS, LoadSceneProgress);
        }

        public void OnVisible()
        {
            slider.value = 0;
            text_progress.text = string.Format("{0}%", (int)(slider.value * 100f));
            LoadSceneProgress(80 / 100f);

            GlobalDataManager.RoleCanMove = false;
        }

        public void OnVisible(params object[] data)
        {
        }

        public void OnInVisibility()
        {
            slider.value = 0;
            GlobalDataManager.RoleCanMove = true;
        }
    }
}
