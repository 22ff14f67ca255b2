using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ETModel
{
    /// <summary>
    /// The MonoBehaviour that Unity starts: it builds the model, loads the Hotfix assembly, calls
    /// ETHotfix.Init.Start() and then calls the hotfix's hooks every frame.
    /// </summary>
    public class Init : MonoBehaviour
    {
        public static Init instance;

        /// <summary>
        /// The phone SDK this build is made for, as the start scene sets it. With Sdk_Dalm the player signs in
        /// with account and password; with UpLown through the SDK's sign-in.
        /// </summary>
        public E_SDK e_SDK = E_SDK.Sdk_Dalm;

        private void Awake()
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }

        private void Start()
        {
            try
            {
                // The start scene's cameras.
                foreach (string camera in new[] { "Main Camera", "UI Camera", "RenderTexture Camera" })
                {
                    GameObject go = new GameObject(camera) { tag = camera == "Main Camera" ? "MainCamera" : "Untagged" };
                    go.AddComponent<Camera>();
                    go.transform.SetParent(this.transform, false);
                }
                this.gameObject.AddComponent<MonoReference>();
                this.gameObject.AddComponent<AudioComponent>();
                this.gameObject.AddComponent<SDKMessageCallback>();
                this.gameObject.AddComponent<MobileFastShadowComponent>();
                Game.Scene.AddComponent<TimerComponent>();
                Game.Scene.AddComponent<GlobalComponent>();
                Game.Scene.AddComponent<NetworkComponent>();
                Game.Scene.AddComponent<OpcodeTypeComponent>();
                Game.Scene.AddComponent<MessageDispatherComponent>();
                Game.Scene.AddComponent<AssetBundleComponent>();
                Game.Scene.AddComponent<ResourcesComponent>();
                Game.Scene.AddComponent<AstarComponent>();

                Game.Hotfix.LoadHotfixAssembly();
                Game.Hotfix.GotoHotfix();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private void FixedUpdate() => Game.Hotfix.FixedUpdate?.Invoke();

        private void Update()
        {
            Game.Scene.Update();
            Game.Hotfix.Update?.Invoke();
        }

        private void LateUpdate() => Game.Hotfix.LateUpdate?.Invoke();

        private void OnApplicationQuit()
        {
            Game.Hotfix.OnApplicationQuit?.Invoke();
            Game.Scene.Dispose();
        }
    }

    /// <summary>Passes the pointer events of its GameObject on to the actions the code sets.</summary>
    public class UGUITriggerProxy : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler,
            IPointerUpHandler, IBeginDragHandler, IEndDragHandler
    {
        public Action OnPointerClickEvent;
        public Action OnPointerEnterEvent;
        public Action OnPointerExitEvent;
        public Action OnPointerDownEvent;
        public Action OnPointerUpEvent;
        public Action OnBeginDragEvent;
        public Action OnEndDragEvent;

        public void OnPointerClick(PointerEventData eventData) => this.OnPointerClickEvent?.Invoke();
        public void OnPointerEnter(PointerEventData eventData) => this.OnPointerEnterEvent?.Invoke();
        public void OnPointerExit(PointerEventData eventData) => this.OnPointerExitEvent?.Invoke();
        public void OnPointerDown(PointerEventData eventData) => this.OnPointerDownEvent?.Invoke();
        public void OnPointerUp(PointerEventData eventData) => this.OnPointerUpEvent?.Invoke();
        public void OnBeginDrag(PointerEventData eventData) => this.OnBeginDragEvent?.Invoke();
        public void OnEndDrag(PointerEventData eventData) => this.OnEndDragEvent?.Invoke();
    }

    public delegate void AnimationEvent_Effect();

    public delegate void AnimationEvent_Sound();

    /// <summary>Receives the events that animation clips raise and passes them to the code's delegates.</summary>
    public class MonoAnimatorProxy : MonoBehaviour
    {
        public AnimationEvent_Effect AtkEvent_Effect;
        public AnimationEvent_Effect Event_Effect;
        public AnimationEvent_Sound Event_Sound;

        public void OnAtkEffect() => this.AtkEvent_Effect?.Invoke();
        public void OnEffect() => this.Event_Effect?.Invoke();
        public void OnSound() => this.Event_Sound?.Invoke();
    }

    /// <summary>Keeps its GameObject at the target's position, raised by a height.</summary>
    public class FollowGameObject : MonoBehaviour
    {
        private GameObject target;
        private float height;

        public void SetFollowGameObject(GameObject go, float height)
        {
            this.target = go;
            this.height = height;
        }

        public void StopFollow() => this.target = null;

        private void LateUpdate()
        {
            if (this.target != null)
            {
                this.transform.position = this.target.transform.position + Vector3.up * this.height;
            }
        }
    }

    /// <summary>Footstep sounds of a role model.</summary>
    public class ZouLuSoundEvent : MonoBehaviour
    {
        public bool isSoundOn = true;
        public bool isLocalRole;

        public void OnFootstep()
        {
            if (this.isSoundOn && this.isLocalRole)
            {
                AudioComponent.Instance.PlaySG("ZouLu");
            }
        }
    }

    /// <summary>Scrolls its text leftwards at speed; once it has scrolled past its width it calls RollOveraction.</summary>
    public class TextMove : MonoBehaviour
    {
        public Action RollOveraction;
        public int speed = 50;

        private void OnEnable() => this.transform.localPosition = Vector3.zero;

        private void Update()
        {
            RectTransform rect = (RectTransform)this.transform;
            rect.localPosition -= new Vector3(this.speed * Time.deltaTime, 0, 0);
            if (-rect.localPosition.x >= rect.sizeDelta.x)
            {
                this.enabled = false;
                this.RollOveraction?.Invoke();
            }
        }
    }

    /// <summary>Recycles its GameObject RecycleTime milliseconds after it was last shown.</summary>
    public class ResourcesRecycle : MonoBehaviour
    {
        public int RecycleTime;
        private float shownAt;

        private void OnEnable() => this.shownAt = Time.time;

        private void Update()
        {
            if ((Time.time - this.shownAt) * 1000 >= this.RecycleTime)
            {
                ResourcesComponent.Instance.RecycleGameObject(this.gameObject);
            }
        }
    }

    /// <summary>The background music of a scene.</summary>
    public class BackgroundAudioComponent : MonoBehaviour
    {
        public void StartPlay() => this.gameObject.GetComponent<AudioSource>()?.Play();

        public void StopPlay() => this.gameObject.GetComponent<AudioSource>()?.Stop();
    }

    public class RecyclingListViewItem : MonoBehaviour
    {
    }

    /// <summary>A list of RowCount rows made from its first child; Refresh fills each through ItemCallback.</summary>
    public class RecyclingListView : MonoBehaviour
    {
        public Action<RecyclingListViewItem, int> ItemCallback;
        public int RowCount;

        public void Refresh()
        {
            Transform template = this.transform.GetChild(0);
            template.gameObject.SetActive(false);
            for (int i = 0; i < this.RowCount; i++)
            {
                Transform row = i + 1 < this.transform.childCount ? this.transform.GetChild(i + 1) : Instantiate(template, this.transform);
                row.gameObject.SetActive(true);
                RecyclingListViewItem item = row.GetComponent<RecyclingListViewItem>() ?? row.gameObject.AddComponent<RecyclingListViewItem>();
                this.ItemCallback?.Invoke(item, i);
            }
            for (int i = this.RowCount + 1; i < this.transform.childCount; i++)
            {
                this.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>Keeps a UI panel where it is placed.</summary>
    public class UILocationComponent : MonoBehaviour
    {
    }

    /// <summary>Plays sound effects from the audio references that are loaded; there is no sound device here.</summary>
    public class AudioComponent : MonoBehaviour
    {
        public static AudioComponent Instance { get; private set; }

        private readonly List<MonoReference> references = new List<MonoReference>();

        private void Awake() => Instance = this;

        public void LoadSceneAudioReference(string assetbundleName, string assetName)
        {
            this.references.Add(ResourcesComponent.Instance.LoadGameObject(assetbundleName, assetName).GetMonoReference());
        }

        public ETTask LoadSkillAudioRefernce(string assetbundleName, string assetName)
        {
            ETTask task = new ETTask();
            this.LoadSceneAudioReference(assetbundleName, assetName);
            task.SetResult();
            return task;
        }

        public void PlaySkill(string clipName, float volumeScale) => this.Play(clipName, volumeScale, this.transform.position);

        public void PlaySG(string clipName) => this.Play(clipName, 1, this.transform.position);

        public void PlaySG(string clipName, Vector3 point) => this.Play(clipName, 1, point);

        private void Play(string clipName, float volume, Vector3 point)
        {
            MonoReference reference = this.references.FirstOrDefault();
            if (reference == null)
            {
                return;
            }
            AudioSource source = reference.GetAsset<AudioSource>(clipName);
            source.transform.position = point;
            source.clip = reference.GetAsset<AudioClip>(clipName);
            source.volume = volume;
            source.Play();
        }
    }

    /// <summary>
    /// The messages the phone SDK sends the game (a sign-in token, a payment result), queued until the hotfix
    /// reads them. The phone calls OnExternalMessage.
    /// </summary>
    public class SDKMessageCallback : MonoBehaviour
    {
        public static SDKMessageCallback Instance { get; private set; }

        private readonly Queue<string> messages = new Queue<string>();

        private void Awake() => Instance = this;

        public void OnExternalMessage(string message) => this.messages.Enqueue(message);

        public int GetExternalMesgPoolCount() => this.messages.Count;

        public string GetMessage() => this.messages.Peek();

        public void RemoveMessage() => this.messages.Dequeue();
    }

    /// <summary>The global shadow of the scene, centred on a target.</summary>
    public class MobileFastShadowComponent : MonoBehaviour
    {
        public class Shadow
        {
            public GameObject FollowTarget;
        }

        public static MobileFastShadowComponent Instance { get; private set; }

        public Shadow GlobalShadow { get; } = new Shadow();

        private void Awake() => Instance = this;
    }

    /// <summary>Who enters and leaves a trigger area (the siege throne); the area's trigger calls Enter and Leave.</summary>
    public class TriggerEvent
    {
        private Action<Transform> enterActions;
        private Action<Transform> leaveActions;

        public void AddEnteraction(Action<Transform> action) => this.enterActions += action;
        public void AddLeaveaction(Action<Transform> action) => this.leaveActions += action;
        /// <summary>Takes the action off the area, whether it was added for entering or for leaving.</summary>
        public void RenoveEnteraction(Action<Transform> action)
        {
            this.enterActions -= action;
            this.leaveActions -= action;
        }

        public void Enter(Transform who) => this.enterActions?.Invoke(who);
        public void Leave(Transform who) => this.leaveActions?.Invoke(who);
    }

    public static class GameUtility
    {
        public static bool IsPointerOverGameObject() => EventSystem.current.IsPointerOverGameObject();
    }

    public static class RaycastHelper
    {
        /// <summary>The model under the pointer (the nearest thing the main camera's ray hits above the ground), if any.</summary>
        public static bool CastRoleObj(out GameObject role)
        {
            role = null;
            Camera camera = Camera.main;
            if (camera == null)
            {
                return false;
            }
            foreach (RaycastHit hit in Physics.RaycastAll(camera.ScreenPointToRay(Input.mousePosition)))
            {
                if (!hit.collider.CompareTag("Ground"))
                {
                    role = hit.collider.gameObject;
                    return true;
                }
            }
            return false;
        }
    }
}
