/*
 * Routes skill sounds, positional sounds and scene background audio to the model-side
 * AudioComponent singleton, gated by the sound and music switches in config. Awake publishes the
 * first instance as Instance. config is assigned from outside and may be null. With a null config,
 * PlaySkill still plays, but both PlaySG overloads stay silent. Loading a scene's audio reference
 * also starts or stops that scene's root-level background audio to match the music switch.
 */
using ETModel;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace ETHotfix {
    public class AudioOptionComponent : Component, IAwake {
        public static AudioOptionComponent Instance { get; private set; }

        // 声音配置表
        public GameSetConfigInfo config;

        /// <summary>
        /// Only the first instance becomes Instance; a later Awake leaves the existing one in
        /// place.
        /// </summary>
        public void Awake() {
            if (Instance == null)
                Instance = this;
        }

        public void PlaySkill(string clipName, float volumeScale = 1.0f) {
            if (AudioComponent.Instance == null)
                return;

            // With no config loaded the skill sound plays unconditionally; with a config, IsSound
            // false mutes it.
            if (config == null)
                AudioComponent.Instance.PlaySkill(clipName, volumeScale);
            else {
                if (!config.IsSound)
                    return;

                AudioComponent.Instance.PlaySkill(clipName, volumeScale);
            }
        }

        public void LoadSceneAudioReference(string assetbundleName, string assetName) {
            AudioComponent.Instance.LoadSceneAudioReference(assetbundleName, assetName);
            // When config is null the scene's background sources are not touched here.
            if(config != null)
                CurSceneBackgroundAudioPlay(config.IsMusic);
        }

        public void PlaySG(string clipName, Vector3 point) {
            if (config != null && config.IsSound)
                AudioComponent.Instance.PlaySG(clipName, point);
        }

        public void PlaySG(string clipName) {
            if (config != null && config.IsSound)
                AudioComponent.Instance.PlaySG(clipName);
        }

        public void LoadSkillAudioRefernce(string assetbundleName, string assetName) {
            // Coroutine() starts the asynchronous load without awaiting it, so this returns before
            // the clips are loaded.
            AudioComponent.Instance.LoadSkillAudioRefernce(assetbundleName,assetName).Coroutine();
        }

        /// <summary>
        /// Only the scene's root objects are inspected, so an AudioSource or
        /// BackgroundAudioComponent on a child object is left as it is.
        /// </summary>
        public void CurSceneBackgroundAudioPlay(bool play) {
            Scene currentScene = SceneManager.GetActiveScene();//得到当前场景
            GameObject[] rootObjects = currentScene.GetRootGameObjects();
            foreach (GameObject rObj in rootObjects) {
                AudioSource aus = rObj.GetComponent<AudioSource>();
                if (aus) {
                    if (play) {
                        aus.Play();
                    } else {
                        aus.Stop();
                    }
                }

                BackgroundAudioComponent[] bas = rObj.GetComponents<BackgroundAudioComponent>();
                foreach (var item in bas) {
                    if (play) {
                        item.StartPlay();
                    } else {
                        item.StopPlay();
                    }
                }
            }
        }
    }
}
